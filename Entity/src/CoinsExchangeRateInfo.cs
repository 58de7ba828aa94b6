/*
 * Holds one exchange-rate record: the API code it belongs to, the rate, the original and target
 * currency names, and a creation time. All members are plain get/set pairs with no checks or
 * derived values.
 */
using System;

namespace Entity
{
	/// <summary>
	/// CoinsExchangeRateInfo 的摘要说明
	/// </summary>
	public class CoinsExchangeRateInfo
	{
        //构造函数
        public CoinsExchangeRateInfo()
		{
        }

        //虚拟货币-汇率------------------------------------------>>>>>>>>>>>>>>
        #region ========虚拟货币-汇率=====
        /// <summary>
        /// ID,ID
        /// </summary>
        private long   _ID;
        public  long   ID
		{
            set{ _ID=value;}
            get{return _ID;}
        }

        /// <summary>
        /// ApiCode,ApiCode
        /// </summary>
        private string _ApiCode;
        public  string ApiCode
        {
            set{ _ApiCode=value;}
            get{return _ApiCode;}
        }

        /// <summary>
        /// ExchangeRate,汇率(原币折合目标币数量)
        /// </summary>
        private decimal  _ExchangeRate;
        /// <summary>
        /// Stored as given, with no check for zero or negative values. The class does no conversion
        /// itself, so multiplying or dividing by the rate is left to callers.
        /// </summary>
        public decimal ExchangeRate
        {
            set{ _ExchangeRate=value;}
            get{return _ExchangeRate;}
        }

        /// <summary>
        /// OrignCurrency,原始货币
        /// </summary>
        private string _OrignCurrency;
        public  string OrignCurrency
        {
            set{ _OrignCurrency=value;}
            get{return _OrignCurrency;}
        }

        /// <summary>
        /// TargetCurrency,目标货币
        /// </summary>
        private string _TargetCurrency;
        public  string TargetCurrency
        {
            set{ _TargetCurrency=value;}
            get{return _TargetCurrency;}
        }

        /// <summary>
        /// CreateTime,创建时间
        /// </summary>
        private DateTime   _CreateTime;
        /// <summary>
        /// Never defaulted, so an unset record reads DateTime.MinValue.
        /// </summary>
        public DateTime CreateTime
        {
            set { _CreateTime = value; }
            get { return _CreateTime; }
        }

        #endregion
        //虚拟货币-汇率--------------------------------------------<<<<<<<<<<<<<
    }
}
