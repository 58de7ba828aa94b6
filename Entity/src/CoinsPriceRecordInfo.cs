/*
 * Holds one stored price record for a coin pair on one platform: platform code and nickname, the
 * two coin names, the platform's own identifier for the record, 24-hour amount, count and volume,
 * low and high prices, open and close prices, and a creation time. Every member is a plain get/set
 * property over a private field, with no derived values and no checks. Unlike CoinsPriceInfo, it
 * has no Symbol, order-book or limit members, so this class offers no ready-made pair string.
 */
using System;

namespace Entity
{
    /// <summary>
    /// CoinsPriceRecordInfo 的摘要说明
    /// </summary>
    public class CoinsPriceRecordInfo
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

        private string _ApiKID;
        /// <summary>
        /// API平台原始标识
        /// </summary>
        public string ApiKID
        {
            // Held as a string, so the platform's identifier is kept as given and not parsed into
            // a number.
            get { return _ApiKID; }
            set { _ApiKID = value; }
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

        private decimal _LowPrice;
        /// <summary>
        /// 24H最低价
        /// </summary>
        public decimal LowPrice
        {
            // LowPrice, HighPrice, OpenPrice and ClosePrice are independent; no check keeps
            // LowPrice at or below HighPrice or the open and close inside that range.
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
        private DateTime _CreateTime;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateTime
        {
            // Not filled in automatically; a record built without it keeps DateTime's default
            // value, DateTime.MinValue.
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }
    }
}
