using System;

namespace Entity
{
    public class BaseIndicatorInfo
    {
        private string _IndicatorName;
        /// <summary>
        /// 指标
        /// 含义: RSI相对强弱;  KDJ;  MACD;  CCI顺势;  BOLL布林线
        /// </summary>
        public string IndicatorName
        {
            set { _IndicatorName = value; }
            get { return this._IndicatorName; }
        }

        /// <summary>
        /// The value is the period in minutes, e.g. 240 is 4 hours and 1440 is one day; 43200
        /// counts a month as 30 days.
        /// </summary>
        private int _KlineType;
        /// <summary>
        /// k线周期
        ///  1min，5min，30min，60min，4hour，1day，1week，1mon 最小1分钟
        /// 1-周期为1分钟的k线；5-5分钟；30-30分钟；60-60分钟；240-4小时；1440-1天；10080-1周；43200-1月
        /// </summary>
        public int KlineType
        {
            set { _KlineType = value; }
            get { return this._KlineType; }
        }

        private int _SuggestCode;
        /// <summary>
        /// "建议类
        /// 0：可以做多单 ；
        /// 1：超买可以做空单; 
        /// 2：作空单止损 ; 
        /// 3：可以做空单 ; 
        /// 4：超卖可以做多单; 
        ///  5：作多单止损（要小心哪些高位)
        /// </summary>
        public int SuggestCode
        {
            set { _SuggestCode = value; }
            get { return this._SuggestCode; }
        }

        /// <summary>
        /// With a 5-minute period, expiry is the collection time plus 5 × 20 = 100 minutes; with
        /// 1440 it is 20 days later.
        /// </summary>
        private DateTime _ExpiredTime;
        /// <summary>
        /// 过期时间 采集时间+kl周期*20
        /// </summary>
        public DateTime ExpiredTime
        {
            set { _ExpiredTime = value; }
            get { return this._ExpiredTime; }
        }

        /// <summary>
        /// Only one value is held per instance, so keeping 20 or 50 values means keeping that many
        /// instances.
        /// </summary>
        private decimal _IndicatorValue;
        /// <summary>
        /// 指标值 目前BOLL布林线留用20天即可 其他留用50
        /// </summary>
        public decimal IndicatorValue
        {
            set { _IndicatorValue = value; }
            get { return this._IndicatorValue; }
        }
    }
}
