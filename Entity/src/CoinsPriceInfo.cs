/*
 * Holds one symbol's market snapshot on one platform: 24-hour amount, count, volume and price
 * range, open and close prices, both sides of the order book as text, price limits and precision,
 * and counts of successful and failed fetches. Nearly every member is a plain get/set property
 * over a private field. The exceptions are the Symbol getter, which builds the pair from the two
 * coin names; Asks and Bids, which read back as "[]" when empty; and TradeVolStr, which formats
 * TradeVol. This class enforces no ranges, such as MinPrice below MaxPrice or a non-negative
 * PricePrecision.
 */
using System;

namespace Entity
{
	/// <summary>
	/// CoinsPrice 的摘要说明
	/// </summary>
	public class CoinsPriceInfo
	{
        private long _ID;
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _ApiCode;
        /// <summary>
        /// API平台编码
        /// </summary>
        public string ApiCode
        {
            get { return _ApiCode; }
            set { _ApiCode = value; }
        }
        private string _NickName;
        /// <summary>
        /// 交易平台昵称
        /// </summary>
        public string NickName
        {
            get { return _NickName; }
            set { _NickName = value; }
        }
        private string _CoinName;
        /// <summary>
        /// 币种名称
        /// </summary>
        public string CoinName
        {
            get { return _CoinName; }
            set { _CoinName = value; }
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
        private string _Symbol;
        /// <summary>
        /// 交易对
        /// </summary>
        public string Symbol
        {
            get {
                // Returns "" unless both coin names are non-null and non-empty. A half-filled
                // object therefore gives "" rather than the "AAA/" that CoinsRecordInfo.Symbol
                // would produce; "AAA" and "BBB" give "AAA/BBB".
                if (_CoinName != null && _CoinName != "" && _EqualCoinName != null && _EqualCoinName != "")
                {
                    return _CoinName + "/" + _EqualCoinName;
                }
                return "";
            }
            set { _Symbol = value; }
        }
        private string _TradePair;
        /// <summary>
        /// 交易货币对
        /// </summary>
        public string TradePair
        {
            // Stored on its own, not derived from the coin names, unlike
            // CoinsRecordInfo.TradePair.
            get { return _TradePair; }
            set { _TradePair = value; }
        }

        private int _SortOrder;
        /// <summary>
        /// 排序
        /// </summary>
        public int SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }


        private decimal _TradeAmount;
        /// <summary>
        /// 24H交易额
        /// </summary>
        public decimal TradeAmount
        {
            get { return _TradeAmount; }
            set { _TradeAmount = value; }
        }

        private decimal _TradeCount;
        /// <summary>
        /// 24H交易笔数
        /// </summary>
        public decimal TradeCount
        {
            get { return _TradeCount; }
            set { _TradeCount = value; }
        }
        private decimal _TradeVol;
        /// <summary>
        /// 24H交易量
        /// </summary>
        public decimal TradeVol
        {
            get { return _TradeVol; }
            set { _TradeVol = value; }
        }

        public string TradeVolStr
        { 
            // Uses decimal.ToString() with the current culture. The decimal separator follows the
            // thread's culture, and the value's own scale is kept, so 12.50 stored with two
            // decimals prints as "12.50".
            get{ return this.TradeVol.ToString(); }
        }
        private decimal _LowPrice;
        /// <summary>
        /// 24H最低价
        /// </summary>
        public decimal LowPrice
        {
            get { return _LowPrice; }
            set { _LowPrice = value; }
        }
        private decimal _HighPrice;
        /// <summary>
        /// 24H最高价
        /// </summary>
        public decimal HighPrice
        {
            get { return _HighPrice; }
            set { _HighPrice = value; }
        }
        private decimal _OpenPrice;
        /// <summary>
        /// 开盘价
        /// </summary>
        public decimal OpenPrice
        {
            get { return _OpenPrice; }
            set { _OpenPrice = value; }
        }
        private decimal _ClosePrice;
        /// <summary>
        /// 收盘价
        /// </summary>
        public decimal ClosePrice
        {
            get { return _ClosePrice; }
            set { _ClosePrice = value; }
        }
        
        private decimal _CNYPrice;
        /// <summary>
        /// 人民币价格
        /// </summary>
        public decimal CNYPrice
        {
            get { return _CNYPrice; }
            set { _CNYPrice = value; }
        }
        private long _SuccessCount;
        /// <summary>
        /// 抓取成功次数
        /// </summary>
        public long SuccessCount
        {
            // SuccessCount and FailCount change only through their setters; this class never
            // increments them.
            get { return _SuccessCount; }
            set { _SuccessCount = value; }
        }
        private long _FailCount;
        /// <summary>
        /// 抓取失败次数
        /// </summary>
        public long FailCount
        {
            get { return _FailCount; }
            set { _FailCount = value; }
        }
        private decimal _MinAmt;
        /// <summary>
        /// 最小挂单单位
        /// </summary>
        public decimal MinAmt
        {
            get { return _MinAmt; }
            set { _MinAmt = value; }
        }
        private int _PricePrecision;
        /// <summary>
        /// 价格精度
        /// </summary>
        public int PricePrecision
        {
            get { return _PricePrecision; }
            set { _PricePrecision = value; }
        }

        private DateTime _UpdateTime;
        /// <summary>
        /// 更新日期
        /// </summary>
        public DateTime UpdateTime
        {
            get { return _UpdateTime; }
            set { _UpdateTime = value; }
        }
        private string _Asks;
        /// <summary>
        /// 卖盘
        /// </summary>
        public string Asks
        {
            // Null and "" both read back as "[]", the text of an empty JSON array, so a reader
            // never gets null from this property. Any other text is returned unchanged whatever
            // its format, and the field itself may still hold null.
            get { if (_Asks == null || _Asks == "") { return "[]"; } else { return _Asks; } }
            set { _Asks = value; }
        }
        private string _Bids;
        /// <summary>
        /// 买盘
        /// </summary>
        public string Bids
        {
            // Same fallback as Asks.
            get { if (_Bids == null || _Bids == "") { return "[]"; } else { return _Bids; } }
            set { _Bids = value; }
        }

        private decimal _MaxPrice;
        /// <summary>
        /// 价格上限
        /// </summary>
        public decimal MaxPrice
        {
            get { return _MaxPrice; }
            set { _MaxPrice = value; }
        }
        private decimal _MinPrice;
        /// <summary>
        /// 价格下限
        /// </summary>
        public decimal MinPrice
        {
            get { return _MinPrice; }
            set { _MinPrice = value; }
        }
        private DateTime _PriceUpdateTime;
        /// <summary>
        /// 价格更新时间
        /// </summary>
        public DateTime PriceUpdateTime
        {
            // A timestamp separate from UpdateTime; this class sets neither one automatically.
            get { return _PriceUpdateTime; }
            set { _PriceUpdateTime = value; }
        }
        private int _PriceStep;
        /// <summary>
        /// 价格上下限价差
        /// </summary>
        public int PriceStep
        {
            get { return _PriceStep; }
            set { _PriceStep = value; }
        }

        private string _SettleCoin;
        /// <summary>
        /// 保证金币种
        /// </summary>
        public string SettleCoin
        {
            get { return _SettleCoin; }
            set { _SettleCoin = value; }
        }
        private int _IndicatorsEnabled;
        /// <summary>
        /// 是否启用指标
        /// </summary>
        public int IndicatorsEnabled
        {
            get { return _IndicatorsEnabled; }
            set { _IndicatorsEnabled = value; }
        }
        private string _QuoteDataID;
        /// <summary>
        /// 交易平台行情K线数据标识
        /// </summary>
        public string QuoteDataID
        {
            get { return _QuoteDataID; }
            set { _QuoteDataID = value; }
        }
        private decimal _BoardLotSize;
        /// <summary>
        /// 整手买入单位
        /// </summary>
        public decimal BoardLotSize
        {
            get { return _BoardLotSize; }
            set { _BoardLotSize = value; }
        }
        private object _tmpobj;
        /// <summary>
        /// Untyped holder with no meaning fixed here. Whatever is stored comes back as is, so
        /// callers must cast it to the type they expect.
        /// </summary>
        public object tmpobj
        {
            get { return _tmpobj; }
            set { _tmpobj = value; }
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
