/*
 * Describes one trading rule for an account and coin pair: user settings, the current trade's
 * prices and amounts, and a Status code from 0 to 6. StatusName, BuyTimeName, BuyPriceName and
 * PreProfitsAmt all branch on that same Status field, so setting Status changes what each of them
 * reports. Symbol, ReinforceTimesName and MonetaryDetails combine fields on each read.
 * ReinforceConfig parses ReinforceConfigJson into CoinReinforceInfo objects every time it is read.
 * Nothing is cached, so derived values always follow the fields as last set.
 */
using System;
namespace Entity
{
    public class CoinsRuleInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        private long _ID;
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// 交易所标识
        /// </summary>
        private string _ApiCode;
        public string ApiCode
        {
            get { return _ApiCode; }
            set { _ApiCode = value; }
        }

        /// <summary>
        /// 交易所名称
        /// </summary>
        private string _ApiName;
        public string ApiName
        {
            get { return _ApiName; }
            set { _ApiName = value; }
        }
        /// <summary>
        /// 规则类别(0高频，1常规买入，2常规卖出)
        /// </summary>
        private int _RuleType;
        /// <summary>
        /// Codes read by RuleTypeName: 0 is high-frequency, 1 is regular buy and 2 is regular sell.
        /// </summary>
        public int RuleType
        {
            get { return _RuleType; }
            set { _RuleType = value; }
        }
        /// <summary>
        /// 规则类别名称
        /// </summary>
        public string RuleTypeName
        {
            get {
                // Codes 0, 1 and 2 map to their own localized labels. Any other value, negatives
                // included, gets the unknown-type label instead of throwing.
                if (_RuleType == 0)
                    return BaseEntity.LocalizeString("高频交易");
                else if (_RuleType == 1)
                    return BaseEntity.LocalizeString("常规买入");
                else if (_RuleType == 2)
                    return BaseEntity.LocalizeString("常规卖出");
                else
                    return BaseEntity.LocalizeString("未知类型"); }
        }
        /// <summary>
        /// 账户ID
        /// </summary>
        private long _AccountID;
        public long AccountID
        {
            get { return _AccountID; }
            set { _AccountID = value; }
        }

        /// <summary>
        /// 账户名称
        /// </summary>
        private string _AccountName;
        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }

        /// <summary>
        /// 币种名称
        /// </summary>
        private string _CoinsName;
        public string CoinsName
        {
            get { return _CoinsName; }
            set { _CoinsName = value; }
        }

        /// <summary>
        /// 等价币种
        /// </summary>
        private string _EqualCoinName;
        public string EqualCoinName
        {
            get { return _EqualCoinName; }
            set { _EqualCoinName = value; }
        }

        /// <summary>
        /// 币对
        /// </summary>
        public string Symbol
        {
            // Built on every read as coin "/" equal-coin, e.g. ABC and XYZ give "ABC/XYZ". A null
            // part concatenates as empty, giving "ABC/".
            get { return _CoinsName + "/" + _EqualCoinName; }
        }

        /// <summary>
        /// 买入时限
        /// </summary>
        private int _BuyTimeLimit;
        public int BuyTimeLimit
        {
            get { return _BuyTimeLimit; }
            set { _BuyTimeLimit = value; }
        }

        /// <summary>
        /// 买入跌幅限制
        /// </summary>
        private decimal _BuyPercentLimit;
        public decimal BuyPercentLimit
        {
            get { return _BuyPercentLimit; }
            set { _BuyPercentLimit = value; }
        }

        /// <summary>
        /// 卖出跌幅限制
        /// </summary>
        private decimal _SellPercentLimit;
        public decimal SellPercentLimit
        {
            get { return _SellPercentLimit; }
            set { _SellPercentLimit = value; }
        }

        /// <summary>
        /// 卖出涨幅百分比
        /// </summary>
        private decimal _ExceptPercent;
        public decimal ExceptPercent
        {
            get { return 1000; }
            set { _ExceptPercent = value; }
        }

        /// <summary>
        /// 买入下跌百分比
        /// </summary>
        private decimal _DropPercent;
        public decimal DropPercent
        {
            get { return _DropPercent; }
            set { _DropPercent = value; }
        }

        /// <summary>
        /// 买入额
        /// </summary>
        private decimal _BuyAmt;
        public decimal BuyAmt
        {
            get { return _BuyAmt; }
            set { _BuyAmt = value; }
        }

        /// <summary>
        /// 最大补仓次数
        /// </summary>
        private int _ReinforceTimes;
        public int ReinforceTimes
        {
            get { return _ReinforceTimes; }
            set { _ReinforceTimes = value; }
        }

        /// <summary>
        /// 补仓次数
        /// </summary>
        private int _HasReinforceTimes;
        /// <summary>
        /// Count of top-ups done so far, shown against ReinforceTimes by ReinforceTimesName.
        /// </summary>
        public int HasReinforceTimes
        {
            get { return _HasReinforceTimes; }
            set { _HasReinforceTimes = value; }
        }

        /// <summary>
        /// 补仓次数（次数/最大次数)
        /// </summary>
        public string ReinforceTimesName
        {
            // E.g. HasReinforceTimes 2 and ReinforceTimes 5 read "2/5".
            get { return _HasReinforceTimes.ToString()+"/"+ _ReinforceTimes.ToString(); }
        }

        /// <summary>
        /// 最后卖出信息
        /// </summary>
        private string _LastMessage;
        public string LastMessage
        {
            get { return _LastMessage; }
            set { _LastMessage = value; }
        }

        /// <summary>
        /// 获利额
        /// </summary>
        private decimal _ProfitsAmt;
        public decimal ProfitsAmt
        {
            get { return _ProfitsAmt; }
            set { _ProfitsAmt = value; }
        }

        /// <summary>
        /// 本金额
        /// </summary>
        private decimal _InvestAmt;
        public decimal InvestAmt
        {
            get { return _InvestAmt; }
            set { _InvestAmt = value; }
        }

        /// <summary>
        /// 买入后币数量
        /// </summary>
        private decimal _CoinsAmt;
        public decimal CoinsAmt
        {
            get { return _CoinsAmt; }
            set { _CoinsAmt = value; }
        }

        /// <summary>
        /// 当前价格实时盈利
        /// </summary>
        public decimal PreProfitsAmt
        {
            // Unrealized profit is counted only while Status is 3 (holding, waiting to sell), and
            // every other status reads 0. It equals (CurrentPrice - BuyPrice) x CoinsAmt: current
            // 1.2, buy 1.0 and amount 50 give 10. It turns negative when the current price is
            // below the buy price.
            get { if (_Status == 3) {
                    return _CurrentPrice * _CoinsAmt - _BuyPrice * _CoinsAmt;
                }
            return 0;}
        }

        /// <summary>
        /// 状态
        /// </summary>
        private int _Status;
        /// <summary>
        /// Lifecycle code shared by StatusName, BuyTimeName, BuyPriceName and PreProfitsAmt: 0 not
        /// started, 1 waiting to buy, 2 bought pending confirmation, 3 waiting to sell, 4 sold
        /// pending confirmation, 5 finished, 6 cancelled.
        /// </summary>
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string StatusName
        {
            get {
                // Values outside 0 to 6 fall through to the unknown-status label.
                if (_Status == 0)
                    return BaseEntity.LocalizeString("未开始" );
                else if (_Status == 1)
                    return BaseEntity.LocalizeString("待买入" );
                else if (_Status == 2)
                    return BaseEntity.LocalizeString("已买入待确认" );
                else if (_Status == 3)
                    return BaseEntity.LocalizeString("待卖出" );
                else if (_Status == 4)
                    return BaseEntity.LocalizeString("已卖出待确认" );
                else if (_Status == 5)
                    return BaseEntity.LocalizeString("交易完成" );
                else if (_Status == 6)
                    return BaseEntity.LocalizeString("交易撤消" );
                else
                    return BaseEntity.LocalizeString("未知状态" ); }
        }

        /// <summary>
        /// 买入时间
        /// </summary>
        private DateTime _BuyTime;
        /// <summary>
        /// Shown by BuyTimeName only once Status reaches 2; for statuses 0 and 1 its value is not
        /// displayed.
        /// </summary>
        public DateTime BuyTime
        {
            get { return _BuyTime; }
            set { _BuyTime = value; }
        }

        /// <summary>
        /// 买入时间，状态为1时为待机买入
        /// </summary>
        public string BuyTimeName
        {
            get {
                // Status 0 and unknown codes show "--", and waiting to buy (1) shows a localized
                // placeholder. Statuses 2 through 6 all print BuyTime with ToString(), so the text
                // follows the current culture's date format.
                if (_Status == 0)
                    return "--";
                else if (_Status == 1)
                    return BaseEntity.LocalizeString("待机买入");
                else if (_Status == 2)
                    return _BuyTime.ToString();
                else if (_Status == 3)
                    return _BuyTime.ToString();
                else if (_Status == 4)
                    return _BuyTime.ToString();
                else if (_Status == 5)
                    return _BuyTime.ToString();
                else if (_Status == 6)
                    return _BuyTime.ToString();
                else
                    return "--"; }
        }

        /// <summary>
        /// 买入价格
        /// </summary>
        private decimal _BuyPrice;
        /// <summary>
        /// Read by PreProfitsAmt, BuyPriceName and MonetaryDetails. A value of 0 or below makes
        /// MonetaryDetails show the waiting label.
        /// </summary>
        public decimal BuyPrice
        {
            get { return _BuyPrice; }
            set { _BuyPrice = value; }
        }
        /// <summary>
        /// 买入价格，状态为1时为待机买入
        /// </summary>
        public string BuyPriceName
        {
            get {
                // Only statuses 2 to 4 print the price, with up to twelve decimals and trailing
                // zeros dropped, e.g. 0.00012300 prints "0.000123". Finished (5), cancelled (6)
                // and unknown codes print "--", unlike BuyTimeName, which still shows the time for
                // 5 and 6.
                if (_Status == 0)
                    return "--";
                else if (_Status == 1)
                    return BaseEntity.LocalizeString("待机买入");
                else if (_Status == 2)
                    return _BuyPrice.ToString("0.############");
                else if (_Status == 3)
                    return _BuyPrice.ToString("0.############");
                else if (_Status == 4)
                    return _BuyPrice.ToString("0.############");
                else
                    return "--"; }
        }

        /// <summary>
        /// 当前价格
        /// </summary>
        private decimal _CurrentPrice;
        /// <summary>
        /// Market price used by PreProfitsAmt; CurrentPriceTime holds when it was sampled.
        /// </summary>
        public decimal CurrentPrice
        {
            get { return _CurrentPrice; }
            set { _CurrentPrice = value; }
        }

        /// <summary>
        /// 当前等价价格
        /// </summary>
        private decimal _EQCurrentPrice;
        public decimal EQCurrentPrice
        {
            get { return _EQCurrentPrice; }
            set { _EQCurrentPrice = value; }
        }

        /// <summary>
        /// 等价基准价格
        /// </summary>
        private decimal _EQCheckPointPrice;
        public decimal EQCheckPointPrice
        {
            get { return _EQCheckPointPrice; }
            set { _EQCheckPointPrice = value; }
        }

        /// <summary>
        /// 买入卖出差价候选增加(backup3启动盈利补差开关0不1启用如果启动后面配置生效)
        /// </summary>
        private decimal _EnableEQPriceCheck;
        public decimal EnableEQPriceCheck
        {
            get { return _EnableEQPriceCheck; }
            set { _EnableEQPriceCheck = value; }
        }

        /// <summary>
        /// 当前价格采集时间
        /// </summary>
        private DateTime _CurrentPriceTime;
        public DateTime CurrentPriceTime
        {
            get { return _CurrentPriceTime; }
            set { _CurrentPriceTime = value; }
        }

        /// <summary>
        /// 基准价格
        /// </summary>
        private decimal _CheckPointPrice;
        public decimal CheckPointPrice
        {
            get { return _CheckPointPrice; }
            set { _CheckPointPrice = value; }
        }

        /// <summary>
        /// 基准价格采集时间
        /// </summary>
        private DateTime _CheckPointTime;
        public DateTime CheckPointTime
        {
            get { return _CheckPointTime; }
            set { _CheckPointTime = value; }
        }

        /// <summary>
        /// 拉升检查时间
        /// </summary>
        private int _PullTime;
        /// <summary>
        /// Pull-up window, read together with PullUpRate and PullAddBuyRate by PullDesc. All three
        /// must be positive for the check to be described.
        /// </summary>
        public int PullTime
        {
            get { return _PullTime; }
            set { _PullTime = value; }
        }

        /// <summary>
        /// 拉升涨幅
        /// </summary>
        private int _PullUpRate;
        public int PullUpRate
        {
            get { return _PullUpRate; }
            set { _PullUpRate = value; }
        }

        /// <summary>
        /// 拉涨买入
        /// </summary>
        private int _PullAddBuyRate;
        public int PullAddBuyRate
        {
            get { return _PullAddBuyRate; }
            set { _PullAddBuyRate = value; }
        }

        /// <summary>
        /// 拉升检查描述
        /// </summary>
        public string PullDesc
        {
            // The description appears only when PullTime, PullUpRate and PullAddBuyRate are all
            // above zero; if any one is 0 or negative, the rule reads as not set. The three values
            // fill the {0}, {1} and {2} slots of the localized template, e.g. 5, 3 and 2 read as a
            // 3% rise within 5 minutes multiplying the buy drop by 2.
            get { if (_PullTime > 0 && _PullUpRate > 0 &&  _PullAddBuyRate > 0)
                    return BaseEntity.LocalizeString("{0}分钟内发生涨{1}%时，买入跌幅X{2}倍", _PullTime, _PullUpRate, _PullAddBuyRate);
                else
                    return BaseEntity.LocalizeString("未设置" ); }
        }


        /// <summary>
        /// 当前统计明细GID
        /// </summary>
        private string _CurrentRecordGID;
        public string CurrentRecordGID
        {
            get { return _CurrentRecordGID; }
            set { _CurrentRecordGID = value; }
        }

        /// <summary>
        /// 是否循环(否,次数后停止)
        /// </summary>
        private int _LoopStop;
        public int LoopStop
        {
            get { return _LoopStop; }
            set { _LoopStop = value; }
        }

        /// <summary>
        /// 是否循环(否,次数后停止)
        /// </summary>
        public string LoopStopName
        {
            // Only 0 means endless looping; any other value, not just 1, shows the
            // stop-after-looping label.
            get { if (_LoopStop == 0)
                    return BaseEntity.LocalizeString("无限循环" );
                else
                    return BaseEntity.LocalizeString("循环后停止" ); }
        }

        /// <summary>
        /// 对应买卖盘信息低于
        /// </summary>
        private int _DepthType;
        public int DepthType
        {
            get { return _DepthType; }
            set { _DepthType = value; }
        }

        /// <summary>
        /// 买卖盘信息判断
        /// </summary>
        private decimal _CheckAmt;
        public decimal CheckAmt
        {
            get { return _CheckAmt; }
            set { _CheckAmt = value; }
        }

        /// <summary>
        /// 补仓降价幅度
        /// </summary>
        private decimal _ReinforceRate;
        /// <summary>
        /// Like ReinforceFeeType, ReinforcePercent and ReinforcePercentBack, this single value has
        /// a per-entry counterpart in ReinforceConfig. The two are stored separately, so setting
        /// one does not change the other.
        /// </summary>
        public decimal ReinforceRate
        {
            get { return _ReinforceRate; }
            set { _ReinforceRate = value; }
        }

        /// <summary>
        /// 买入转折点价格
        /// </summary>
        private decimal _TurnPrice;
        public decimal TurnPrice
        {
            get { return _TurnPrice; }
            set { _TurnPrice = value; }
        }

        /// <summary>
        /// 买入转折点价格后跌幅
        /// </summary>
        private decimal _LastChange;
        public decimal LastChange
        {
            get { return _LastChange; }
            set { _LastChange = value; }
        }

        /// <summary>
        /// 买入卖出补差价格(xx%)
        /// </summary>
        private decimal _BuyPercentBack;
        public decimal BuyPercentBack
        {
            get { return _BuyPercentBack; }
            set { _BuyPercentBack = value; }
        }

        /// <summary>
        /// 卖出补差价格(xx%)
        /// </summary>
        private decimal _SellPercentBack;
        public decimal SellPercentBack
        {
            get { return _SellPercentBack; }
            set { _SellPercentBack = value; }
        }

        /// <summary>
        /// 会补仓下限-涨幅,以买入价格为基础
        /// </summary>
        private decimal _ReinforcePercent;
        public decimal ReinforcePercent
        {
            get { return _ReinforcePercent; }
            set { _ReinforcePercent = value; }
        }

        /// <summary>
        /// 多单跌幅自动转入平衡单百分比
        /// </summary>
        private decimal _ReinforcePercentBack;
        public decimal ReinforcePercentBack
        {
            get { return _ReinforcePercentBack; }
            set { _ReinforcePercentBack = value; }
        }

        /// <summary>
        /// 补仓方式(1计划补仓2回补仓)
        /// </summary>
        private int _ReinforceType;
        public int ReinforceType
        {
            get { return _ReinforceType; }
            set { _ReinforceType = value; }
        }
        /// <summary>
        /// 补仓，手续费类型(0币种1等价币)
        /// </summary>
        private int _ReinforceFeeType;
        public int ReinforceFeeType
        {
            get { return _ReinforceFeeType; }
            set { _ReinforceFeeType = value; }
        }

        /// <summary>
        /// 补仓收益方式(1实时收益,2点对点收益)
        /// </summary>
        private int _ReinforceSale;
        public int ReinforceSale
        {
            get { return _ReinforceSale; }
            set { _ReinforceSale = value; }
        }

        /// <summary>
        /// 买入或者卖出单改价时间
        /// </summary>
        private int _CancelExpireLen;
        public int CancelExpireLen
        {
            get
            {
                // A stored value of zero or below reads as 2, so a rule with no timeout set still
                // gets one. The unit comes from CancelExpireLenUnit, e.g. unit 1 with a stored 0
                // means 2 minutes.
                if (_CancelExpireLen <= 0)
                {
                    return 2;
                }
                return _CancelExpireLen;
            }
            set { _CancelExpireLen = value; }
        }

        /// <summary>
        /// 部分持仓处理(0取消1市价买入卖出)
        /// </summary>
        private int _CancelPartialType;
        public int CancelPartialType
        {
            get { return _CancelPartialType; }
            set { _CancelPartialType = value; }
        }

        /// <summary>
        /// 是否为规则后补仓（二维码的订单补仓)
        /// </summary>
        private string _RuleTag;
        public string RuleTag
        {
            get { return _RuleTag; }
            set { _RuleTag = value; }
        }

        /// <summary>
        /// 拉升暂停时间(分钟)
        /// </summary>
        private int _PullStopLen;
        public int PullStopLen
        {
            get { return _PullStopLen; }
            set { _PullStopLen = value; }
        }

        /// <summary>
        /// 拉升暂停方式(0买入价1买入平衡价)
        /// </summary>
        private int _PullType;
        public int PullType
        {
            get { return _PullType; }
            set { _PullType = value; }
        }

        /// <summary>
        /// 拉升检查暂停时间
        /// </summary>
        private DateTime _PullStopTime;
        public DateTime PullStopTime
        {
            get { return _PullStopTime; }
            set { _PullStopTime = value; }
        }

        /// <summary>
        /// 订单调整条件(0跟随盘口,1买入卖出价格基础)
        /// </summary>
        private decimal _AmendPercentBack;
        public decimal AmendPercentBack
        {
            get { return _AmendPercentBack; }
            set { _AmendPercentBack = value; }
        }
        /// <summary>
        /// 网格交易仓位
        /// </summary>
        private int _CloseGridPosition;
        public int CloseGridPosition
        {
            get { return _CloseGridPosition; }
            set { _CloseGridPosition = value; }
        }
        /// <summary>
        /// 网格交易盈利
        /// </summary>
        private int _CloseGridProfit;
        public int CloseGridProfit
        {
            get { return _CloseGridProfit; }
            set { _CloseGridProfit = value; }
        }

        /// <summary>
        /// 关联计划别ID
        /// </summary>
        private string _PloyID;
        public string PloyID
        {
            get { return _PloyID; }
            set { _PloyID = value; }
        }

        /// <summary>
        /// 监控方案跟单描述
        /// </summary>
        public string PloyFollowDesc
        {
            // Null or empty gives an empty string; otherwise the ID is prefixed, e.g. "17" reads
            // "No.17".
            get { if (_PloyID == null || _PloyID == "")
                {
                    return "";
                }
                return "No."+ _PloyID; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        private DateTime _CreateTime;
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        /// <summary>
        /// 金额明细，待机买入/数量:0.123/总额:0.000000
        /// </summary>
        public string MonetaryDetails
        {
            get {
                // If either the coin amount or the buy price is zero or below, the rule counts as
                // not yet bought and shows the waiting label.
                if (_CoinsAmt <= 0 || _BuyPrice <= 0)
                {
                    return BaseEntity.LocalizeString("待机买入" );
                }
                // Quantity and total (amount x buy price) both pass through
                // BaseEntity.RoundDecimal with 8 and print without trailing zeros. E.g. amount 0.5
                // at price 2.4 shows quantity 0.5 and total 1.2.
                return BaseEntity.LocalizeString("数量:{0}/总额:{1}" , BaseEntity.RoundDecimal(_CoinsAmt, 8).ToString("0.############"), BaseEntity.RoundDecimal(_CoinsAmt * _BuyPrice, 8).ToString("0.############"));}
        }

        /// <summary>
        /// 最小交易额(交易所开启限制使用，默认0)
        /// </summary>
        private decimal _MinTradeAmt;
        public decimal MinTradeAmt
        {
            get { return _MinTradeAmt; }
            set { _MinTradeAmt = value; }
        }

        /// <summary>
        /// 交易超时改价时限单位(0秒1分钟)
        /// </summary>
        private int _CancelExpireLenUnit;
        public int CancelExpireLenUnit
        {
            get
            {
                // Only 0 (seconds) and 1 (minutes) are kept. Any other stored value reads as 0, so
                // an out-of-range unit falls back to seconds.
                if (_CancelExpireLenUnit < 0 || _CancelExpireLenUnit > 1)
                {
                    return 0;
                }
                return _CancelExpireLenUnit;
            }
            set { _CancelExpireLenUnit = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so ReinforceConfig can split it before any
        /// value is assigned and returns an empty array.
        /// </summary>
        private string _ReinforceConfigJson = "";

        /// <summary>
        /// 补仓配置，手续费类型:补仓率:补仓价带入比:损价带入比
        /// </summary>
        public string ReinforceConfigJson
        {
            get { return _ReinforceConfigJson; }
            set { _ReinforceConfigJson = value; }
        }

        /// <summary>
        /// Each read splits ReinforceConfigJson on commas into entries of fee
        /// type:rate:percent:back. It builds one CoinReinforceInfo per valid entry, keeping the
        /// entries in order.
        /// </summary>
        public CoinReinforceInfo[] ReinforceConfig
        {
            get
            {
                // Split runs on the field directly, so reading requires ReinforceConfigJson to be
                // non-null. The empty default yields a single blank entry, which the check below
                // skips.
                string[] strArr = _ReinforceConfigJson.Split(',');
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                for (int i = 0; i < strArr.Length; i++)
                {
                    // Blank or whitespace-only entries are skipped, so trailing commas do no harm.
                    if (strArr[i].Trim() != "")
                    {
                        string[] configStr = strArr[i].Split(':');
                        // Entries with fewer than four colon parts are dropped, and any parts
                        // after the fourth are ignored. E.g. "0:1.5:2:3,1:2,1:2:4:5:9" yields two
                        // items, the second taking 1, 2, 4 and 5.
                        if (configStr.Length >= 4)
                        {
                            CoinReinforceInfo info = new CoinReinforceInfo();
                            info.ReinforceFeeType = System.Convert.ToInt32(configStr[0]);
                            // Decimals are read with the invariant culture, so a point is the
                            // separator whatever the machine locale. A non-numeric part throws,
                            // and the whole read fails.
                            info.ReinforceRate = System.Convert.ToDecimal(configStr[1], System.Globalization.CultureInfo.InvariantCulture);
                            info.ReinforcePercent = System.Convert.ToDecimal(configStr[2], System.Globalization.CultureInfo.InvariantCulture);
                            info.ReinforcePercentBack = System.Convert.ToDecimal(configStr[3], System.Globalization.CultureInfo.InvariantCulture);

                            list.Add(info);
                        }
                    }
                }
                // Returns an empty array, never null, when no entry qualifies.
                return (CoinReinforceInfo[])list.ToArray(typeof(CoinReinforceInfo));
            }
        }
    }
}
