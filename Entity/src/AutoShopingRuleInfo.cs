/*
 * Holds one automatic trading rule for an account on a platform: the trade side, reference price
 * choice, limits, progress counters and status, each kept in a plain field. Several codes are
 * stored as ints and turned into display text by properties. Symbol joins the two coin names.
 * TradeTypeName, ReferencePriceName and RuleStatusName each pick a Chinese label and pass it
 * through BaseEntity.LocalizeString, which returns the translated text or the label itself.
 * Nothing is validated, so the int codes accept any value, and each name property falls back to a
 * default label for values it does not list.
 */
using LocalizeUtils;
using System;

namespace Entity
{
    /// <summary>
    /// 自动交易规则
    /// </summary>
    public class AutoShopingRuleInfo
    {
        /// <summary>
        /// Identifier of the rule; it stays zero until assigned, since the constructor sets
        /// nothing.
        /// </summary>
        private long _ID;
        /// <summary>
        /// ID
        /// </summary>
        public long ID
        {
            set { _ID = value; }
            get { return this._ID; }
        }


        private string _AccountName;
        /// <summary>
        /// 账户姓名
        /// </summary>
        public string AccountName
        {
            set { _AccountName = value; }
            get { return this._AccountName; }
        }

        private string _ApiCode;
        /// <summary>
        /// 平台编码
        /// </summary>
        public string ApiCode
        {
            set { _ApiCode = value; }
            get { return this._ApiCode; }
        }

        /// <summary>
        /// AccountID and AccountName are independent fields, and nothing keeps them consistent with
        /// each other.
        /// </summary>
        private long _AccountID;
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountID
        {
            set { _AccountID = value; }
            get { return this._AccountID; }
        }

        private string _CoinsName;
        /// <summary>
        /// 币种名称
        /// </summary>
        public string CoinsName
        {
            set { _CoinsName = value; }
            get { return this._CoinsName; }
        }

        private string _EqualCoinName;
        /// <summary>
        /// 兑币（法币）名称
        /// </summary>
        public string EqualCoinName
        {
            set { _EqualCoinName = value; }
            get { return this._EqualCoinName; }
        }

        private string _Symbol;
        /// <summary>
        /// 交易对
        /// </summary>
        public string Symbol
        {
            set { _Symbol = value; }
            // Reading always derives the pair from CoinsName and EqualCoinName, so a value
            // assigned through the setter does not come back; for example CoinsName "BTC" and
            // EqualCoinName "USDT" read as "BTC/USDT".
            get {
                // If either name is null or empty, no pair can be formed and an empty string is
                // returned rather than null.
                if (_CoinsName != null && _CoinsName != "" && _EqualCoinName != null && _EqualCoinName != "")
                {
                    return _CoinsName + "/" + _EqualCoinName;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The default 0 means a new rule reads as a buy until TradeType is set.
        /// </summary>
        private int _TradeType;
        /// <summary>
        /// 交易方式 0：买入，1：卖出
        /// </summary>
        public int TradeType
        {
            set { _TradeType = value; }
            get { return this._TradeType; }
        }

        private string _TradeTypeName;
        /// <summary>
        /// 交易方式名称
        /// </summary>
        public string TradeTypeName
        {
            set { _TradeTypeName = value; }
            get {
                // Only 0 maps to the buy label; 1 and any other value, such as 2 or -1, fall
                // through to the sell label, and the assigned _TradeTypeName is not what the
                // getter returns.
                if (_TradeType == 0)
                {
                    return BaseEntity.LocalizeString("买入");
                }
                else
                {
                    return BaseEntity.LocalizeString("卖出");
                }
            }
        }

        /// <summary>
        /// This is an int code, not a price; 0 selects the best bid label in ReferencePriceName,
        /// and any other value selects the best ask label.
        /// </summary>
        private int _ReferencePrice;
        /// <summary>
        /// 参考价格 0：买一价，1：卖一价
        /// </summary>
        public int ReferencePrice
        {
            set { _ReferencePrice = value; }
            get { return this._ReferencePrice; }
        }

        /// <summary>
        /// 参考价格
        /// </summary>
        public string ReferencePriceName
        {
            // Assignments are discarded, so the label always follows ReferencePrice.
            set { }
            get {
                if (_ReferencePrice == 0)
                {
                    return BaseEntity.LocalizeString("买一价");
                }
                else
                {
                    return BaseEntity.LocalizeString("卖一价");
                }
            }
        }

        /// <summary>
        /// Kept as a decimal with no rounding here; BaseEntity.RoundDecimal and RoundDecimalDrop
        /// offer the two rounding modes if precision must be fixed.
        /// </summary>
        private decimal _TradingLimit;
        /// <summary>
        /// 交易限价(USDT)
        /// </summary>
        public decimal TradingLimit
        {
            set { _TradingLimit = value; }
            get { return this._TradingLimit; }
        }

        private decimal _TradableNumber;
        /// <summary>
        /// 可交易数量
        /// </summary>
        public decimal TradableNumber
        {
            set { _TradableNumber = value; }
            get { return this._TradableNumber; }
        }


        /// <summary>
        /// The counter starts at zero, and nothing in this class increments it.
        /// </summary>
        private int _OrderCancelTimes;
        /// <summary>
        /// 撤单次数
        /// </summary>
        public int OrderCancelTimes
        {
            set { _OrderCancelTimes = value; }
            get { return this._OrderCancelTimes; }
        }

        /// <summary>
        /// Reads as DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _CreateTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _CreateTime = value; }
            get { return this._CreateTime; }
        }

        /// <summary>
        /// CurrentTradeVolume and CumulativePurchase are set separately; the class does not add one
        /// into the other.
        /// </summary>
        private decimal _CurrentTradeVolume;
        /// <summary>
        /// 当前交易量
        /// </summary>
        public decimal CurrentTradeVolume
        {
            set { _CurrentTradeVolume = value; }
            get { return this._CurrentTradeVolume; }
        }

        private decimal _CumulativePurchase;
        /// <summary>
        /// 累计买入数量（法币）
        /// </summary>
        public decimal CumulativePurchase
        {
            set { _CumulativePurchase = value; }
            get { return this._CumulativePurchase; }
        }

        private string _TradeRemark;
        /// <summary>
        /// 交易备注
        /// </summary>
        public string TradeRemark
        {
            set { _TradeRemark = value; }
            get { return this._TradeRemark; }
        }

        /// <summary>
        /// Any int is accepted, but only 0, 1 and 2 have labels in RuleStatusName.
        /// </summary>
        private int _RuleStatus;
        /// <summary>
        /// 规则状态 0:未开始 1：交易中 2：确认中
        /// </summary>
        public int RuleStatus
        {
            set { _RuleStatus = value; }
            get { return this._RuleStatus; }
        }

        /// <summary>
        /// 规则状态
        /// </summary>
        public string RuleStatusName
        {
            get
            {
                if (_RuleStatus == 0)
                {
                    return BaseEntity.LocalizeString("未开始");
                }
                else if (_RuleStatus == 1)
                {
                    return BaseEntity.LocalizeString("交易中");
                }
                else if (_RuleStatus == 2)
                {
                    return BaseEntity.LocalizeString("确认中");
                }
                else
                {
                    // Any other status, for example 3, reads as the localized unknown-status label
                    // instead of throwing.
                    return BaseEntity.LocalizeString("未知状态");
                }
            }
        }

        /// <summary>
        /// Null until assigned; whatever is set is returned unchanged.
        /// </summary>
        private string _CurrentRecordGID;
        /// <summary>
        /// 当前记录GID
        /// </summary>
        public string CurrentRecordGID
        {
            set { _CurrentRecordGID = value; }
            get { return this._CurrentRecordGID; }
        }


        /// <summary>
        /// Leaves every field at its default, with numeric codes at 0 and strings null, so a fresh
        /// rule reads as not started, on the buy side, with the best bid as reference.
        /// </summary>
        public AutoShopingRuleInfo()
        { }

    }
}
