/*
 * Holds the settings and live state of one hedging pairing between two API platforms, A and B,
 * each with its own account, trading the same coin pair. Most members are plain get/set
 * properties. The derived ones are ApiPair and AccountPair, display strings that join the A and B
 * names; Symbol; StatusName; and CurrentPriceDiff, which compares the current A and B prices
 * stored on the object. InitTimeLen returns 2 when the stored value is zero or negative.
 * Thresholds, order-size bounds and accumulated amounts are stored as given, with no validation or
 * cross-checks in this class.
 */
using System;

namespace Entity
{
    /// <summary>
    /// CoinsHedging 的摘要说明
    /// </summary>
    public class CoinsHedgingInfo
    {
        private long _ID;
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _ApiCodeA;
        private string _ApiNameA;
        /// <summary>
        /// API平台A编码
        /// </summary>
        public string ApiCodeA
        {
            get { return _ApiCodeA; }
            set { _ApiCodeA = value; }
        }
        /// <summary>
        /// API平台A名称
        /// </summary>
        public string ApiNameA
        {
            get { return _ApiNameA; }
            set { _ApiNameA = value; }
        }
        private string _ApiCodeB;
        private string _ApiNameB;
        /// <summary>
        /// API平台B编码
        /// </summary>
        public string ApiCodeB
        {
            get { return _ApiCodeB; }
            set { _ApiCodeB = value; }
        }
        /// <summary>
        /// API平台B名称
        /// </summary>
        public string ApiNameB
        {
            get { return _ApiNameB; }
            set { _ApiNameB = value; }
        }
        /// <summary>
        /// API平台对名称
        /// </summary>
        public string ApiPair
        {
            // Uses the names, not the codes. Names "P" and "Q" give "A:P vs B:Q", and a null name
            // leaves an empty slot, as in "A: vs B:Q".
            get {  return "A:" + _ApiNameA + " vs B:" + _ApiNameB; }
        }

        private long _AccountIDA;
        private long _AccountIDB;
        private string _AccountNameA;
        private string _AccountNameB;
        /// <summary>
        /// 账户ID A
        /// </summary>
        public long AccountIDA
        {
            get { return _AccountIDA; }
            set { _AccountIDA = value; }
        }
        /// <summary>
        /// 账户ID B
        /// </summary>
        public long AccountIDB
        {
            get { return _AccountIDB; }
            set { _AccountIDB = value; }
        }
        /// <summary>
        ///  账户A昵称
        /// </summary>
        public string AccountNameA
        {
            get { return _AccountNameA; }
            set { _AccountNameA = value; }
        }
        /// <summary>
        ///  账户B昵称
        /// </summary>
        public string AccountNameB
        {
            get { return _AccountNameB; }
            set { _AccountNameB = value; }
        }
        /// <summary>
        /// 账户对
        /// </summary>
        public string AccountPair
        {
            // Same format as ApiPair, built from the account nicknames. The IDs are not included,
            // so two accounts with the same nickname read identically.
            get { return "A:" + _AccountNameA + " vs B:" + _AccountNameB; }
        }

        private string _CoinName;
        /// <summary>
        /// 交易币种
        /// </summary>
        public string CoinName
        {
            get { return _CoinName; }
            set { _CoinName = value; }
        }
        private string _EqualCoin;
        /// <summary>
        /// 等价币种
        /// </summary>
        public string EqualCoin
        {
            get { return _EqualCoin; }
            set { _EqualCoin = value; }
        }
        /// <summary>
        /// 交易对
        /// </summary>
        public string Symbol
        {
            // Recomputed on every read and has no setter. It uses the same "coin/equal coin" shape
            // as the other entities, so "AAA" and "BBB" give "AAA/BBB".
            get { return this._CoinName + "/" + this._EqualCoin; }
        }

        private decimal _PriceDiff;
        /// <summary>
        /// 价差(%)
        /// </summary>
        public decimal PriceDiff
        {
            // Held as a percentage, the same scale CurrentPriceDiff produces from the live prices.
            get { return _PriceDiff; }
            set { _PriceDiff = value; }
        }
        /// <summary>
        /// 无差价自动对冲
        /// </summary>
        private int _AvgCoinEnbled;
        /// <summary>
        /// The name is used as it stands. It is a plain int, and nothing here limits it to 0 or 1.
        /// </summary>
        public int AvgCoinEnbled
        {
            get { return _AvgCoinEnbled; }
            set { _AvgCoinEnbled = value; }
        }
        private decimal _AvgCoinRate;
        /// <summary>
        /// 差价为0时，价差百分比
        /// </summary>
        public decimal AvgCoinRate
        {
            get { return _AvgCoinRate; }
            set { _AvgCoinRate = value; }
        }
        private int _AutoHedgingAmt;
        /// <summary>
        /// 1:按最小策略金额对冲，0:按差价币数来对冲
        /// </summary>
        public int AutoHedgingAmt
        {
            get { return _AutoHedgingAmt; }
            set { _AutoHedgingAmt = value; }
        }
        private decimal _AvgDiffAmt;
        /// <summary>
        /// 每笔差价币
        /// </summary>
        public decimal AvgDiffAmt
        {
            get { return _AvgDiffAmt; }
            set { _AvgDiffAmt = value; }
        }
        private int _AutoHedgingPrice;
        /// <summary>
        /// 1:按盘口一价，0:按行情中间价对冲
        /// </summary>
        public int AutoHedgingPrice
        {
            get { return _AutoHedgingPrice; }
            set { _AutoHedgingPrice = value; }
        }

        private decimal _CoinAmtMin;
        /// <summary>
        /// 子订单最小币数
        /// </summary>
        public decimal CoinAmtMin
        {
            // CoinAmtMin, CoinAmtMax, MinAmt and MaxAmt are independent fields; this class never
            // compares a lower bound with its upper bound.
            get { return _CoinAmtMin; }
            set { _CoinAmtMin = value; }
        }
        private decimal _CoinAmtMax;
        /// <summary>
        /// 子订单最大币数
        /// </summary>
        public decimal CoinAmtMax
        {
            get { return _CoinAmtMax; }
            set { _CoinAmtMax = value; }
        }
        private decimal _MinAmt;
        /// <summary>
        /// 挂单金额下限
        /// </summary>
        public decimal MinAmt
        {
            get { return _MinAmt; }
            set { _MinAmt = value; }
        }
        private decimal _MaxAmt;
        /// <summary>
        /// 挂单金额上限
        /// </summary>
        public decimal MaxAmt
        {
            get { return _MaxAmt; }
            set { _MaxAmt = value; }
        }

        private decimal _DepthAmt;
        /// <summary>
        /// 盘口金额验证(检查自建盘口是否有充足的流通币)
        /// </summary>
        public decimal DepthAmt
        {
            get { return _DepthAmt; }
            set { _DepthAmt = value; }
        }

        private int _Status;
        /// <summary>
        /// 状态：0-未开始 1-监视中 2-失败待重试 3-确认中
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
                // Starts from the unknown label and replaces it only for codes 0 to 3, so 4 or -1
                // returns the unknown label. For a known code, LocalizeString is called twice:
                // once for the default and once for the match.
                string ret = BaseEntity.LocalizeString("未知状态");
                if (_Status == 0) { ret = BaseEntity.LocalizeString("未开始"); }
                else if (_Status == 1) { ret = BaseEntity.LocalizeString("监视中"); }
                else if (_Status == 2) { ret = BaseEntity.LocalizeString("对冲失败"); }
                else if (_Status == 3) { ret = BaseEntity.LocalizeString("确认中"); }
                return ret;
            }
        }

        private decimal _CurrentApiAPrice;
        /// <summary>
        /// 当前平台A盘口价
        /// </summary>
        public decimal CurrentApiAPrice
        {
            // The base of CurrentPriceDiff's percentage, so it must be non-zero for that property
            // to give a gap.
            get { return _CurrentApiAPrice; }
            set { _CurrentApiAPrice = value; }
        }
        private decimal _CurrentApiBPrice;
        /// <summary>
        /// 当前平台B盘口价
        /// </summary>
        public decimal CurrentApiBPrice
        {
            get { return _CurrentApiBPrice; }
            set { _CurrentApiBPrice = value; }
        }
        /// <summary>
        /// 当前平台差价
        /// </summary>
        public decimal CurrentPriceDiff
        {
            get
            {
                // If either price is 0, for example before prices are set, the result is 0.
                // Checking A avoids dividing by zero. Checking B stops a missing B price from
                // reading as a 100% gap, since (A - 0) / A * 100 = 100.
                if (_CurrentApiAPrice != 0 && _CurrentApiBPrice != 0)
                {
                    // The percentage of A's price by which A is above B; it is positive when A is
                    // higher. A = 100 and B = 98 give (100 - 98) / 100 * 100 = 2. A = 98 and B =
                    // 100 give about -2.0408 before it is passed with 2 to
                    // BaseEntity.RoundDecimal.
                    return BaseEntity.RoundDecimal((_CurrentApiAPrice - _CurrentApiBPrice) / _CurrentApiAPrice * 100, 2);
                }
                else
                {
                    return 0;
                }
            }
        }

        private decimal _HedgingAmt;
        /// <summary>
        /// 已对冲金额
        /// </summary>
        public decimal HedgingAmt
        {
            get { return _HedgingAmt; }
            set { _HedgingAmt = value; }
        }
        private decimal _ProfitsAmt;
        /// <summary>
        /// 累计收益金额
        /// </summary>
        public decimal ProfitsAmt
        {
            get { return _ProfitsAmt; }
            set { _ProfitsAmt = value; }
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
        private string _LastMessage;
        /// <summary>
        /// 最后执行消息
        /// </summary>
        public string LastMessage
        {
            get { return _LastMessage; }
            set { _LastMessage = value; }
        }
        private int _InitTimeLen;
        /// <summary>
        /// 初始化时长(分钟)
        /// </summary>
        public int InitTimeLen
        {
            // Same fallback as CancelExpireLen in CoinsFarmingInfo: zero or negative reads as 2
            // minutes, while the field keeps what was set. Setting 0 reads 2; setting 10 reads 10.
            get { return _InitTimeLen <= 0 ? 2 : _InitTimeLen; }
            set { _InitTimeLen = value; }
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
