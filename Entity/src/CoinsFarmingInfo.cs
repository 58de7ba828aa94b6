/*
 * Holds the settings and running state of one farming job: a symbol on one API platform, traded
 * between an account and a second, other account. Almost every member is a plain get/set property
 * over a private field. The derived, read-only members are Symbol and HashKey, which are built
 * from the stored names and IDs, and the *Name properties, which turn integer codes into labels
 * through BaseEntity.LocalizeString. CancelExpireLen returns 2 when the stored value is zero or
 * negative. Nothing here validates input or keeps the counts and sums consistent with each other;
 * callers set each value.
 */
using System;

namespace Entity
{
    /// <summary>
    /// CoinsFarmingInfo 的摘要说明
    /// </summary>
    public class CoinsFarmingInfo
    {
        private long _ID;
        /// <summary>
        /// Numeric row identifier. HashKey does not include it, so two objects with different IDs
        /// but the same platform, accounts and symbol share a HashKey.
        /// </summary>
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _ApiCode;
        private string _ApiName;
        /// <summary>
        /// API平台编码
        /// </summary>
        public string ApiCode
        {
            get { return _ApiCode; }
            set { _ApiCode = value; }
        }
        /// <summary>
        /// API平台名称
        /// </summary>
        public string ApiName
        {
            get { return _ApiName; }
            set { _ApiName = value; }
        }

        private long _AccountID;
        private long _AccountIDOther;
        private string _AccountName;
        private string _AccountOtherName;
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountID
        {
            get { return _AccountID; }
            set { _AccountID = value; }
        }
        /// <summary>
        /// 对家账户ID
        /// </summary>
        public long AccountIDOther
        {
            get { return _AccountIDOther; }
            set { _AccountIDOther = value; }
        }
        /// <summary>
        /// 账户昵称
        /// </summary>
        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }
        /// <summary>
        /// 对家账户昵称
        /// </summary>
        public string AccountOtherName
        {
            get { return _AccountOtherName; }
            set { _AccountOtherName = value; }
        }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string HashKey
        {
            // Joins platform code, account ID, other account ID and symbol with underscores. Only
            // the symbol is lower-cased. ApiCode "Px", IDs 5 and 9, and coins "AAA"/"BBB" give
            // "Px_5_9_aaa/bbb", while swapping the IDs gives a different key. Symbol always
            // concatenates, so it is never null and ToLower can always be called; a null coin name
            // just leaves an empty part.
            get { return _ApiCode + "_" + _AccountID + "_" + _AccountIDOther + "_" + Symbol.ToLower(); }
        }
        private string _CoinsName;
        /// <summary>
        /// 币种名称
        /// </summary>
        public string CoinsName
        {
            get { return _CoinsName; }
            set { _CoinsName = value; }
        }
        private string _EqualCoinName;
        /// <summary>
        /// 等价币种名称
        /// </summary>
        public string EqualCoinName
        {
            get { return _EqualCoinName; }
            set { _EqualCoinName = value; }
        }
        /// <summary>
        /// 交易对
        /// </summary>
        public string Symbol
        {
            // Recomputed on every read and has no setter. A null coin name contributes nothing, so
            // with only EqualCoinName "BBB" set the result is "/BBB".
            get { return this._CoinsName + "/" + this._EqualCoinName; }
        }
        private int _SleepTime;
        /// <summary>
        /// 延时交易(分钟)
        /// </summary>
        public int SleepTime
        {
            get { return _SleepTime; }
            set { _SleepTime = value; }
        }
        private int _BillType;
        /// <summary>
        /// 挂单规则
        /// </summary>
        public int BillType
        {
            get { return _BillType; }
            set { _BillType = value; }
        }
        /// <summary>
        /// 挂单规则描述
        /// </summary>
        public string BillTypeName
        {
            get
            {
                // Only 0 is tested. Every other value, negative ones included, gets the second
                // label.
                if (_BillType == 0) { return BaseEntity.LocalizeString("中间价"); }
                else { return BaseEntity.LocalizeString("盘口一价"); }
            }
        }
        private int _UpRequired;
        /// <summary>
        /// 是否需要走势上涨
        /// </summary>
        public int UpRequired
        {
            get { return _UpRequired; }
            set { _UpRequired = value; }
        }
        /// <summary>
        /// 是否需要走势上涨描述
        /// </summary>
        public string UpRequiredName
        {
            get
            {
                // Same two-way split as BillTypeName: 0 gives the first label and any other value
                // gives the second.
                if (_UpRequired == 0) { return BaseEntity.LocalizeString("不判断"); }
                else { return BaseEntity.LocalizeString("上涨趋势"); }
            }
        }

        private decimal _FarmingAmt;
        /// <summary>
        /// 刷单金额
        /// </summary>
        public decimal FarmingAmt
        {
            get { return _FarmingAmt; }
            set { _FarmingAmt = value; }
        }
        private decimal _BuyedAmt;
        /// <summary>
        /// 已买入金额
        /// </summary>
        public decimal BuyedAmt
        {
            get { return _BuyedAmt; }
            set { _BuyedAmt = value; }
        }

        private decimal _BuyedPrice;
        /// <summary>
        /// 买入报价
        /// </summary>
        public decimal BuyedPrice
        {
            get { return _BuyedPrice; }
            set { _BuyedPrice = value; }
        }
        private int _BuyCount;
        /// <summary>
        /// 购买次数
        /// </summary>
        public int BuyCount
        {
            get { return _BuyCount; }
            set { _BuyCount = value; }
        }
        private int _SellCount;
        /// <summary>
        /// 卖出次数
        /// </summary>
        public int SellCount
        {
            get { return _SellCount; }
            set { _SellCount = value; }
        }
        private decimal _BuyAmtSum;
        /// <summary>
        /// 总购买金额
        /// </summary>
        public decimal BuyAmtSum
        {
            get { return _BuyAmtSum; }
            set { _BuyAmtSum = value; }
        }
        private decimal _SellAmtSum;
        /// <summary>
        /// 总卖出金额
        /// </summary>
        public decimal SellAmtSum
        {
            get { return _SellAmtSum; }
            set { _SellAmtSum = value; }
        }
        private int _Status;
        /// <summary>
        /// 状态：0-未开始 1-待开单 2-已卖待确认 3-待买入 4-已买待确认 5-已完成 6-已撤消
        /// </summary>
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        /// <summary>
        /// 状态名称
        /// </summary>
        public string StatusName
        {
            get
            {
                // Follows the codes listed on Status. Any value outside 0 to 6 returns the
                // unknown-status label instead of throwing.
                if (_Status == 0) { return BaseEntity.LocalizeString("未开始"); }
                else if (_Status == 1) { return BaseEntity.LocalizeString("待开单"); }
                else if (_Status == 2) { return BaseEntity.LocalizeString("已卖出待确认"); }
                else if (_Status == 3) { return BaseEntity.LocalizeString("待买入"); }
                else if (_Status == 4) { return BaseEntity.LocalizeString("已买入待确认"); }
                else if (_Status == 5) { return BaseEntity.LocalizeString("交易完成"); }
                else if (_Status == 6) { return BaseEntity.LocalizeString("交易撤消"); }
                else { return BaseEntity.LocalizeString("未知状态"); }
            }
        }
        private string _LastMessage;
        /// <summary>
        /// 最后执行消息
        /// </summary>
        public string LastMessage
        {
            get { return _LastMessage; }
            set { _LastMessage = value; }
        }
        private string _CurrentRecordGID;
        /// <summary>
        /// 当前正在处理的订单GID
        /// </summary>
        public string CurrentRecordGID
        {
            get { return _CurrentRecordGID; }
            set { _CurrentRecordGID = value; }
        }
        private int _CancelExpireLen;
        /// <summary>
        /// 撤单过期时长(分钟)
        /// </summary>
        public int CancelExpireLen
        {
            // An unset field (0) or a negative one reads back as 2 minutes, but the setter stores
            // the raw value. Setting -5 leaves -5 in the field while the getter returns 2; setting
            // 7 returns 7.
            get { return _CancelExpireLen <= 0 ? 2 : _CancelExpireLen; }
            set { _CancelExpireLen = value; }
        }
        private DateTime _CreateTime;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }
    }
}
