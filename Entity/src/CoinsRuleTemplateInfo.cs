/*
 * Stores a reusable set of rule settings as get/set properties: buy and sell limits, top-up
 * settings, pull-up checks, order timeouts and grid options. Many of them match CoinsRuleInfo, but
 * the class holds no prices, amounts, buy time or profit. Only a few getters add logic:
 * LoopStopName turns the loop flag into a label, and CancelExpireLen and CancelExpireLenUnit
 * replace out-of-range stored values with defaults. ReinforceConfig parses ReinforceConfigJson
 * into CoinReinforceInfo objects on every read. Apart from those derived getters, no property
 * depends on another, so settings can be assigned in any order.
 */
using System;
namespace Entity
{
    public class CoinsRuleTemplateInfo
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
        /// 交易规则名称
        /// </summary>
        private string _CoinsTemplateName;
        public string CoinsTemplateName
        {
            get { return _CoinsTemplateName; }
            set { _CoinsTemplateName = value; }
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
            get { return _ExceptPercent; }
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
        /// 状态
        /// </summary>
        private int _Status;
        /// <summary>
        /// Unlike in CoinsRuleInfo, no getter in this class reads this code.
        /// </summary>
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// 拉升检查时间
        /// </summary>
        private int _PullTime;
        /// <summary>
        /// Together with PullUpRate and PullAddBuyRate, this describes the pull-up check; this
        /// class holds the three values without validating them.
        /// </summary>
        public int PullTime
        {
            get { return _PullTime; }
            set { _PullTime = value; }
        }

        /// <summary>
        /// 拉升涨幅(影响监控)
        /// </summary>
        private int _PullUpRate;
        public int PullUpRate
        {
            get { return _PullUpRate; }
            set { _PullUpRate = value; }
        }

        /// <summary>
        /// 拉涨买入(影响买入)
        /// </summary>
        private int _PullAddBuyRate;
        public int PullAddBuyRate
        {
            get { return _PullAddBuyRate; }
            set { _PullAddBuyRate = value; }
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
        /// 循环后停止名称
        /// </summary>
        public string LoopStopName
        {
            get
            {
                // Only 0 means loop forever; every other value, negatives included, gives the
                // stop-after-looping label.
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
        /// 对应买卖盘信息低于
        /// </summary>
        private int _DepthType;
        /// <summary>
        /// Read together with CheckAmt, the order-book amount it is compared against; this class
        /// only stores the pair.
        /// </summary>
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
        /// 补仓价格较上次成交价
        /// </summary>
        private decimal _ReinforceRate;
        /// <summary>
        /// Single top-up setting. ReinforceConfig carries per-entry values for the same quantities,
        /// and the two are stored independently.
        /// </summary>
        public decimal ReinforceRate
        {
            get { return _ReinforceRate; }
            set { _ReinforceRate = value; }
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
        /// <summary>
        /// Single limit based on the buy price, per its summary. The third field of each
        /// ReinforceConfig entry carries the same quantity per entry.
        /// </summary>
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
            // Zero or negative stored values read as 2, e.g. a template saved with 0 reports 2 in
            // whatever unit CancelExpireLenUnit gives. The setter stores the raw value, so the
            // field and the property can differ.
            get { if (_CancelExpireLen <= 0)
            {
                return 2;
            }
            return _CancelExpireLen; }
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
        /// 补仓，手续费类型(0币种1等价币)
        /// </summary>
        private int _ReinforceFeeType;
        public int ReinforceFeeType
        {
            get { return _ReinforceFeeType; }
            set { _ReinforceFeeType = value; }
        }

        /// <summary>
        /// 拉升暂停时间(分钟)
        /// </summary>
        private int _PullStopLen;
        /// <summary>
        /// Pause length in minutes after a pull-up, with PullType choosing the buy price or the
        /// balanced buy price as the basis; it is only stored here.
        /// </summary>
        public int PullStopLen
        {
            get { return _PullStopLen; }
            set { _PullStopLen = value; }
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
        /// 拉升暂停方式(0买入价1买入平衡价)
        /// </summary>
        private int _PullType;
        public int PullType
        {
            get { return _PullType; }
            set { _PullType = value; }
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
        /// 买入卖出差价候选增加(backup3启动盈利补差开关0不1启用如果启动后面配置生效)
        /// </summary>
        private decimal _EnableEQPriceCheck;
        public decimal EnableEQPriceCheck
        {
            get { return _EnableEQPriceCheck; }
            set { _EnableEQPriceCheck = value; }
        }

        /// <summary>
        /// 交易超时改价时限单位(0秒1分钟)
        /// </summary>
        private int _CancelExpireLenUnit;
        public int CancelExpireLenUnit
        {
            // Anything but 0 or 1 reads as 0, e.g. a stored 5 reports 0, which by the field's
            // summary means seconds.
            get { if (_CancelExpireLenUnit < 0 || _CancelExpireLenUnit>1)
                    {
                        return 0;
                    }
                return _CancelExpireLenUnit; }
            set { _CancelExpireLenUnit = value; }
        }

        /// <summary>
        /// 最小交易额(交易所开启限制使用，默认0)
        /// </summary>
        private decimal _MinTradeAmt;
        /// <summary>
        /// Defaults to 0; per its summary, it matters only where the exchange enforces a minimum.
        /// </summary>
        public decimal MinTradeAmt
        {
            get { return _MinTradeAmt; }
            set { _MinTradeAmt = value; }
        }

        /// <summary>
        /// Empty by default, so ReinforceConfig can be read before any value is set and returns an
        /// empty array.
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
        /// Reparses ReinforceConfigJson on each read into CoinReinforceInfo objects in entry order,
        /// with the same rules as CoinsRuleInfo.ReinforceConfig.
        /// </summary>
        public CoinReinforceInfo[] ReinforceConfig
        {
            get {
                // Split is applied to the field directly, so reading requires a non-null
                // ReinforceConfigJson; the empty default yields one blank entry.
                string[] strArr = _ReinforceConfigJson.Split(',');
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                for (int i = 0; i < strArr.Length; i++)
                {
                    // Whitespace-only pieces are skipped, so "0:1:2:3, ," still gives one item.
                    if (strArr[i].Trim() != "")
                    {
                        string[] configStr = strArr[i].Split(':');
                        // At least four colon parts are needed. Extra parts are ignored and
                        // shorter entries vanish without error, e.g. "1:0.5:2:3:x,1:2" gives one
                        // item with fee type 1, rate 0.5, percent 2 and back 3.
                        if (configStr.Length >= 4)
                        {
                            CoinReinforceInfo info = new CoinReinforceInfo();
                            // Decimals are read with a point in every culture, as the forms write
                            // them; a malformed number throws and fails the whole getter.
                            info.ReinforceFeeType = System.Convert.ToInt32(configStr[0]);
                            info.ReinforceRate = System.Convert.ToDecimal(configStr[1], System.Globalization.CultureInfo.InvariantCulture);
                            info.ReinforcePercent = System.Convert.ToDecimal(configStr[2], System.Globalization.CultureInfo.InvariantCulture);
                            info.ReinforcePercentBack = System.Convert.ToDecimal(configStr[3], System.Globalization.CultureInfo.InvariantCulture);

                            list.Add(info);
                        }
                    }
                }
                // With no qualifying entry the result is an empty array, never null, so callers
                // can loop over it directly.
                return (CoinReinforceInfo[])list.ToArray(typeof(CoinReinforceInfo));
            }
        }
    }
}
