/*
 * Holds one cancellation entry for an order. It records the platform and account, the order's GID
 * and title, its rule-type and order-type codes, the total and filled coin amounts, the price, and
 * a 0/1 processing status. RuleTypeName, RecordTypeName and StatusName map the integer codes to
 * labels through BaseEntity.LocalizeString, and UnFilledAmt derives the remaining amount from the
 * two coin amounts. All other members are plain get/set properties.
 */
using System;

namespace Entity
{
    /// <summary>
    /// CoinsRecordCancelInfo 的摘要说明
    /// </summary>
    public class CoinsRecordCancelInfo
    {
        private long _ID;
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
        private string _AccountName;
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountID
        {
            get { return _AccountID; }
            set { _AccountID = value; }
        }
        /// <summary>
        /// 账户昵称
        /// </summary>
        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }

        private string _RecordTitle;
        /// <summary>
        /// 订单标题
        /// </summary>
        public string RecordTitle
        {
            get { return _RecordTitle; }
            set { _RecordTitle = value; }
        }

        private string _RecordGID;
        /// <summary>
        /// A string key kept separate from the numeric ID; nothing in this class links it to a
        /// record object.
        /// </summary>
        public string RecordGID
        {
            get { return _RecordGID; }
            set { _RecordGID = value; }
        }
        private int _RuleType;
        /// <summary>
        /// 规则类型
        /// </summary>
        public int RuleType
        {
            // Stored as a bare int; RuleTypeName is the only member here that interprets it.
            get { return _RuleType; }
            set { _RuleType = value; }
        }
        /// <summary>
        /// 策略描述
        /// </summary>
        public string RuleTypeName
        {
            get
            {
                // Codes 0 to 8 have labels, as in CoinsRecordInfo.RuleTypeName.
                if (_RuleType == 0) { return BaseEntity.LocalizeString("高频交易"); }
                else if (_RuleType == 1) { return BaseEntity.LocalizeString("常规买入"); }
                else if (_RuleType == 2) { return BaseEntity.LocalizeString("常规卖出"); }
                else if (_RuleType == 3) { return BaseEntity.LocalizeString("对冲卖出"); }
                else if (_RuleType == 4) { return BaseEntity.LocalizeString("对冲买入"); }
                else if (_RuleType == 5) { return BaseEntity.LocalizeString("趋势交易"); }
                else if (_RuleType == 6) { return BaseEntity.LocalizeString("挖矿刷单"); }
                else if (_RuleType == 7) { return BaseEntity.LocalizeString("自动抛扫货"); }
                else if (_RuleType == 8) { return BaseEntity.LocalizeString("高频合约"); }
                // Reached for any code outside 0 to 8, negative values included.
                return BaseEntity.LocalizeString("未知类型");
            }
        }

        private int _RecordType;
        /// <summary>
        /// 订单类型
        /// </summary>
        public int RecordType
        {
            get { return _RecordType; }
            set { _RecordType = value; }
        }
        /// <summary>
        /// 订单类型描述
        /// </summary>
        public string RecordTypeName
        {
            get
            {
                // 2 and 3 are contract open and close, as in CoinsRecordInfo.RecordTypeName.
                if (_RecordType == 0) { return BaseEntity.LocalizeString("买入"); }
                else if (_RecordType == 1) { return BaseEntity.LocalizeString("卖出"); }
                else if (_RecordType == 2) { return BaseEntity.LocalizeString("合约开仓"); }
                else if (_RecordType == 3) { return BaseEntity.LocalizeString("合约平仓"); }
                // Codes outside 0 to 3 fall through to this label instead of throwing.
                return BaseEntity.LocalizeString("未知");
            }
        }
        private decimal _TotalCoinAmt;
        /// <summary>
        /// 总币数
        /// </summary>
        public decimal TotalCoinAmt
        {
            get { return _TotalCoinAmt; }
            set { _TotalCoinAmt = value; }
        }
        private decimal _TradeCoinAmt;
        /// <summary>
        /// 已成交币数
        /// </summary>
        public decimal TradeCoinAmt
        {
            get { return _TradeCoinAmt; }
            set { _TradeCoinAmt = value; }
        }
        /// <summary>
        /// 未成交币数
        /// </summary>
        public decimal UnFilledAmt
        {
            // Computed on every read from the two stored amounts, with no floor at zero. Total 10
            // and traded 4 give 6. Traded 12 against total 10 gives -2, and an unset total with a
            // set traded amount is also negative.
            get { return this._TotalCoinAmt - this._TradeCoinAmt; }
        }
        private decimal _TradePrice;
        /// <summary>
        /// 交易价
        /// </summary>
        public decimal TradePrice
        {
            // Not used by UnFilledAmt, which counts coins and is not weighted by price.
            get { return _TradePrice; }
            set { _TradePrice = value; }
        }

        private int _Status;
        /// <summary>
        /// 状态：0-待处理 1-已处理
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
                // Only the two documented codes have labels; any other value returns the generic
                // unknown label.
                if (_Status == 0) { return BaseEntity.LocalizeString("待处理"); }
                else if (_Status == 1) { return BaseEntity.LocalizeString("已处理"); }
                return BaseEntity.LocalizeString("未知");
            }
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
