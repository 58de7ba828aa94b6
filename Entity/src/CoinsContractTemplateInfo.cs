/*
 * Holds a reusable strategy template: a name, the coin and leverage, open and close thresholds,
 * reinforcement settings, pre-placed order switches, and loop and loss rules. It has no API,
 * account, price or status fields, so it carries configuration rather than a running position.
 * Nearly every member is a plain get/set pair. LoopStopName and OpenDirectName turn numeric codes
 * into display text. CancelExpireLen defaults to 10, IndicatorName turns null into an empty
 * string, and ReinforceConfig rebuilds an array from the packed reinforcement string on each read.
 */
using System;
using System.Collections;

namespace Entity
{
	/// <summary>
	/// CoinsContractTemplateInfo 的摘要说明
	/// </summary>
	public class CoinsContractTemplateInfo
	{
        //构造函数
		public CoinsContractTemplateInfo()
		{                       
        }


        /// <summary>
        /// Initialized to an empty string, so a template whose reinforcement text was never set
        /// gives an empty ReinforceConfig array instead of failing in Split.
        /// </summary>
        private string _ReinforceConfigJson = "";

        //虚拟货币合约策略-基本信息------------------------------------------>>>>>>>>>>>>>>
        #region ========虚拟货币合约策略-基本信息=====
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
        /// TemplateName,模板名称
        /// </summary>
        private string _TemplateName;
        /// <summary>
        /// Stored as given; nothing here requires it to be non-empty or unique.
        /// </summary>
        public  string TemplateName
        {
            set{ _TemplateName=value;}
            get{return _TemplateName;}
        }

        /// <summary>
        /// CoinsName,币种名称 BTC,ETH
        /// </summary>
        private string _CoinsName;
        /// <summary>
        /// There is no EqualCoinName here, so no Symbol or period label can be built from a
        /// template.
        /// </summary>
        public  string CoinsName
        {
            set{ _CoinsName=value;}
            get{return _CoinsName;}
        }

        /// <summary>
        /// LeverageType,倍数
        /// </summary>
        private int   _LeverageType;
        /// <summary>
        /// Plain value. The template computes nothing from it, so a zero or negative leverage is
        /// stored without complaint.
        /// </summary>
        public int LeverageType
        {
            set { _LeverageType = value; }
            get { return _LeverageType; }
        }

        /// <summary>
        /// OpenTimeLimit,开仓时间限制
        /// </summary>
        private int   _OpenTimeLimit;
        public int OpenTimeLimit
        {
            set { _OpenTimeLimit = value; }
            get { return _OpenTimeLimit; }
        }

        /// <summary>
        /// OpenPercentLimit,开仓幅度限制
        /// </summary>
        private decimal _OpenPercentLimit;
        /// <summary>
        /// The open and close limits and their back values are plain decimals. Nothing here
        /// enforces a sign or an order between a limit and its back value.
        /// </summary>
        public  decimal OpenPercentLimit
        {
            set{ _OpenPercentLimit=value;}
            get{return _OpenPercentLimit;}
        }

        /// <summary>
        /// OpenPercentBack,开仓幅度回调
        /// </summary>
        private decimal _OpenPercentBack;
        public  decimal OpenPercentBack
        {
            set{ _OpenPercentBack=value;}
            get{return _OpenPercentBack;}
        }

        /// <summary>
        /// ClosePercentLimit,平仓幅度限制
        /// </summary>
        private decimal  _ClosePercentLimit;
        public  decimal ClosePercentLimit
        {
            set{ _ClosePercentLimit=value;}
            get{return _ClosePercentLimit;}
        }

        /// <summary>
        /// ClosePercentBack,平仓幅度回调
        /// </summary>
        private decimal _ClosePercentBack;
        public  decimal ClosePercentBack
        {
            set{ _ClosePercentBack=value;}
            get{return _ClosePercentBack;}
        }

        /// <summary>
        /// OpenAmt,开仓金额
        /// </summary>
        private decimal   _OpenAmt;
        /// <summary>
        /// OpenAmt and MaxReinforceAmount are independent decimals. Nothing here checks that the
        /// ceiling is at least the opening amount.
        /// </summary>
        public decimal OpenAmt
        {
            set { _OpenAmt = value; }
            get { return _OpenAmt; }
        }

        /// <summary>
        /// MaxReinforceAmount,最大补仓金额
        /// </summary>
        private decimal   _MaxReinforceAmount;
        public decimal MaxReinforceAmount
        {
            set { _MaxReinforceAmount = value; }
            get { return _MaxReinforceAmount; }
        }

        /// <summary>
        /// DropPercent,波动幅度
        /// </summary>
        private decimal  _DropPercent;
        public decimal DropPercent
        {
            set{ _DropPercent=value;}
            get{return _DropPercent;}
        }

        /// <summary>
        /// LoopStop,循环后停
        /// </summary>
        private int   _LoopStop;
        public int LoopStop
        {
            set { _LoopStop = value; }
            get { return _LoopStop; }
        }

        /// <summary>
        /// 循环后停止名称
        /// </summary>
        public string LoopStopName
        {
            // 0 gives the infinite-loop key, and every other value, including negatives, gives the
            // stop-after-loop key. Both go through BaseEntity.LocalizeString.
            get
            {
                if (_LoopStop == 0)
                {
                    return BaseEntity.LocalizeString("无限循环");
                }
                else {
                    return BaseEntity.LocalizeString("循环后停止");
                }
            }
        }

        /// <summary>
        /// ReinforceRate,补仓倍数
        /// </summary>
        private decimal   _ReinforceRate;
        /// <summary>
        /// These single-value reinforcement settings sit beside ReinforceConfig, whose entries each
        /// have their own fee type, rate, percent and back values. The template keeps both and
        /// derives neither from the other.
        /// </summary>
        public decimal ReinforceRate
        {
            set { _ReinforceRate = value; }
            get { return _ReinforceRate; }
        }

        /// <summary>
        /// ReinforcePercent,补仓幅度
        /// </summary>
        private decimal  _ReinforcePercent;
        public decimal ReinforcePercent
        {
            set{ _ReinforcePercent=value;}
            get{return _ReinforcePercent;}
        }

        /// <summary>
        /// ReinforcePercentBack,补仓回调幅度
        /// </summary>
        private decimal _ReinforcePercentBack;
        public  decimal ReinforcePercentBack
        {
            set{ _ReinforcePercentBack=value;}
            get{return _ReinforcePercentBack;}
        }

        /// <summary>
        /// ReinforceType,补仓方式
        /// </summary>
        private int   _ReinforceType;
        public int ReinforceType
        {
            set { _ReinforceType = value; }
            get { return _ReinforceType; }
        }

        /// <summary>
        /// ReinforceFeeType,补仓变动类型
        /// </summary>
        private int   _ReinforceFeeType;
        public int ReinforceFeeType
        {
            set { _ReinforceFeeType = value; }
            get { return _ReinforceFeeType; }
        }

        /// <summary>
        /// ReinforceConfig,补仓配置
        /// </summary>
        public string ReinforceConfigJson 
        {
            // Accepts null. A stored null makes the next ReinforceConfig read throw at Split,
            // while "" yields an empty array.
            set {  _ReinforceConfigJson = value; }
            get { return _ReinforceConfigJson; }
        }

        /// <summary>
        /// ReinforceConfig,补仓配置
        /// </summary>
        public CoinReinforceInfo[] ReinforceConfig
        {
            // Splits the text into comma-separated entries, then splits each entry on ':' into fee
            // type, rate, percent and percent back. Drop max, drop min and drop back are added
            // when at least seven parts are present. For example, "2:1.5:3:0.5" yields one entry
            // whose drop values stay at their defaults.
            get
            {
                string[] configArr = _ReinforceConfigJson.Split(',');
                ArrayList configList = new ArrayList();
                for (int i = 0; i < configArr.Length; i++)
                {
                    // Whitespace-only entries, such as the one a trailing comma leaves, are
                    // skipped.
                    if (configArr[i].Trim() != "")
                    {
                        string[] itemArr = configArr[i].Split(':');
                        // An entry with only three parts, like "2:1.5:3", is dropped without
                        // error. A bad number in a kept entry makes Convert throw and aborts the
                        // whole read.
                        if (itemArr.Length >= 4)
                        {
                            CoinReinforceInfo reinforceInfo = new CoinReinforceInfo();
                            reinforceInfo.ReinforceFeeType = Convert.ToInt32(itemArr[0]);
                            // The decimal parts use the invariant culture, so "1.5" means one and
                            // a half on any machine. A comma can never appear inside a part,
                            // because commas separate entries.
                            reinforceInfo.ReinforceRate = Convert.ToDecimal(itemArr[1], System.Globalization.CultureInfo.InvariantCulture);
                            reinforceInfo.ReinforcePercent = Convert.ToDecimal(itemArr[2], System.Globalization.CultureInfo.InvariantCulture);
                            reinforceInfo.ReinforcePercentBack = Convert.ToDecimal(itemArr[3], System.Globalization.CultureInfo.InvariantCulture);
                            if (itemArr.Length >= 7)
                            {
                                // Drop values are filled only when there are seven or more parts,
                                // and any parts after the seventh are ignored.
                                reinforceInfo.DropMax = Convert.ToDecimal(itemArr[4], System.Globalization.CultureInfo.InvariantCulture);
                                reinforceInfo.DropMin = Convert.ToDecimal(itemArr[5], System.Globalization.CultureInfo.InvariantCulture);
                                reinforceInfo.DropBack = Convert.ToDecimal(itemArr[6], System.Globalization.CultureInfo.InvariantCulture);
                            }
                            configList.Add(reinforceInfo);
                        }
                    }
                }
                // Returns a fresh typed array each time, empty when no entry qualifies. Editing it
                // leaves ReinforceConfigJson unchanged.
                return (CoinReinforceInfo[])(configList.ToArray(typeof(CoinReinforceInfo)));
            }
        }

        /// <summary>
        /// AmendPercentBack,修正幅度回调
        /// </summary>
        private decimal  _AmendPercentBack;
        public decimal AmendPercentBack
        {
            set{ _AmendPercentBack=value;}
            get{return _AmendPercentBack;}
        }

        /// <summary>
        /// CancelExpireLen,止损过期时间
        /// </summary>
        private int   _CancelExpireLen;
        /// <summary>
        /// The getter returns 10 for any stored value of 0 or below, so a new template with the
        /// field unset reads 10, and a stored 15 reads 15.
        /// </summary>
        public int CancelExpireLen
        {
            set { _CancelExpireLen = value; }
            get {
                if (_CancelExpireLen <= 0)
                {
                    return 10;
                }
                else
                {
                    return _CancelExpireLen;
                }
            }
        }

        /// <summary>
        /// KlineType,K线幅度类型
        /// </summary>
        private int   _KlineType;
        public int KlineType
        {
            set { _KlineType = value; }
            get { return _KlineType; }
        }

        /// <summary>
        /// StopOpen,止损后不再开仓
        /// </summary>
        private int   _StopOpen;
        /// <summary>
        /// Stored as an int flag; the template gives no meaning to its value.
        /// </summary>
        public int StopOpen
        {
            set { _StopOpen = value; }
            get { return _StopOpen; }
        }

        /// <summary>
        /// DropAmt,下跌额度
        /// </summary>
        private decimal _DropAmt;
        public  decimal DropAmt
        {
            set{ _DropAmt=value;}
            get{return _DropAmt;}
        }

        /// <summary>
        /// OpenDirect,开仓方向
        /// </summary>
        private int   _OpenDirect;
        public int OpenDirect
        {
            set { _OpenDirect = value; }
            get { return _OpenDirect; }
        }

        /// <summary>
        /// IndicatorName,指标名称
        /// </summary>
        private string _IndicatorName;
        /// <summary>
        /// Null is read back as "", so a template without an indicator still gives a usable string.
        /// </summary>
        public  string IndicatorName
        {
            set { _IndicatorName = value; }
            get {
                if (_IndicatorName == null)
                {
                    return "";
                }else
                {
                    return _IndicatorName;
                }
            }
        }

        /// <summary>
        /// IndicatorKline,指标K线
        /// </summary>
        private int   _IndicatorKline;
        public int IndicatorKline
        {
            set { _IndicatorKline = value; }
            get { return _IndicatorKline; }
        }

        /// <summary>
        /// OrderPriceFloat,下单价格浮动
        /// </summary>
        private decimal _OrderPriceFloat;
        public  decimal OrderPriceFloat
        {
            set{ _OrderPriceFloat=value;}
            get{return _OrderPriceFloat;}
        }

        /// <summary>
        /// A three-way label over OpenDirect: 0 and 1 each have their own text, and every other
        /// value, including negatives, gets the third. These strings are returned directly, without
        /// the BaseEntity.LocalizeString call that LoopStopName uses.
        /// </summary>
        public string OpenDirectName
        {
            get {
                if (_OpenDirect == 0)
                {
                    return "抢反弹";
                }else if(_OpenDirect == 1)
                {
                    return "顺势单";
                }
                else
                {
                    return "趋势单";
                }
            }
        }

        /// <summary>
        /// EnablePreOpen,启用预挂开仓
        /// </summary>
        private int      _EnablePreOpen;
        /// <summary>
        /// EnablePreOpen and EnablePreClose are int switches with their price differences beside
        /// them. The template stores no pre-order data, only these settings.
        /// </summary>
        public  int     EnablePreOpen
        {
            set{ _EnablePreOpen=value;}
            get{return _EnablePreOpen;}
        }

        /// <summary>
        /// PreOpenPriceDiff,预开价格差
        /// </summary>
        private decimal _PreOpenPriceDiff;
        public  decimal PreOpenPriceDiff
        {
            set{ _PreOpenPriceDiff=value;}
            get{return _PreOpenPriceDiff;}
        }

        /// <summary>
        /// EnablePreClose,启用预挂平仓
        /// </summary>
        private int      _EnablePreClose;
        public  int     EnablePreClose
        {
            set{ _EnablePreClose=value;}
            get{return _EnablePreClose;}
        }

        /// <summary>
        /// PreClosePriceDiff,预平价格差
        /// </summary>
        private decimal _PreClosePriceDiff;
        public  decimal PreClosePriceDiff
        {
            set{ _PreClosePriceDiff=value;}
            get{return _PreClosePriceDiff;}
        }
        
        /// <summary>
        /// PreClosePositionAmt,预平仓持仓量
        /// </summary>
        private decimal _PreClosePositionAmt;
        /// <summary>
        /// Stored on its own; nothing in the template relates it to OpenAmt or MaxReinforceAmount.
        /// </summary>
        public  decimal PreClosePositionAmt
        {
            set{ _PreClosePositionAmt=value;}
            get{return _PreClosePositionAmt;}
        }

        /// <summary>
        /// AutoChangeLever,直亏损时候改变杠杆
        /// </summary>
        private decimal   _ChangeLeverageLoss;
        /// <summary>
        /// A decimal threshold stored as given. The template does not compare it with LeverageType
        /// or act on it.
        /// </summary>
        public decimal ChangeLeverageLoss
        {
            set { _ChangeLeverageLoss = value; }
            get { return _ChangeLeverageLoss; }
        }

        /// <summary>
        /// StopLoopAfterLoss,盈亏后不再循环
        /// </summary>
        private int   _StopLoopAfterLoss;
        public int StopLoopAfterLoss
        {
            set { _StopLoopAfterLoss = value; }
            get { return _StopLoopAfterLoss; }
        }

        /// <summary>
        /// DynamicTimeEnable,动态时间间隔
        /// </summary>
        private int   _DynamicTimeEnable;
        public int DynamicTimeEnable
        {
            set { _DynamicTimeEnable = value; }
            get { return _DynamicTimeEnable; }
        }

        /// <summary>
        /// MarketOrderEnabled,市价开仓
        /// </summary>
        private int     _MarketOrderEnabled;
        public  int     MarketOrderEnabled
        {
            set{ _MarketOrderEnabled=value;}
            get{return _MarketOrderEnabled;}
        }

        /// <summary>
        /// StopOpenTimeAfterLoss,盈利多久后不再开仓
        /// </summary>
        private int _StopOpenTimeAfterLoss;
        public  int StopOpenTimeAfterLoss
        {
            set{ _StopOpenTimeAfterLoss=value;}
            get{return _StopOpenTimeAfterLoss;}
        }

        /// <summary>
        /// OpenGridPosition,网格开仓位
        /// </summary>
        private int     _OpenGridPosition;
        public  int     OpenGridPosition
        {
            set{ _OpenGridPosition=value;}
            get{return _OpenGridPosition;}
        }

        /// <summary>
        /// RevTrendAmtRate,顺势合约张数比
        /// </summary>
        private decimal _RevTrendAmtRate;
        public  decimal RevTrendAmtRate
        {
            set{ _RevTrendAmtRate=value;}
            get{return _RevTrendAmtRate;}
        }

        /// <summary>
        /// CreateTime,创建时间
        /// </summary>
        private DateTime   _CreateTime;
        /// <summary>
        /// No default is assigned, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime CreateTime
        {
            set { _CreateTime = value; }
            get { return _CreateTime; }
        }

        #endregion
        //虚拟货币合约策略-基本信息--------------------------------------------<<<<<<<<<<<<<
    }
}
