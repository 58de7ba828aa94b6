/*
 * Holds one coin trading task's settings and live trade state, and derives display strings and a
 * profit estimate from them on each read. Most derived getters compare the int Status against
 * TrendStatus values, so Status decides which of the BuyTime, BuyPrice and CurrentPrice values are
 * shown. CoinsTrendTemplateInfo repeats the tuning fields without the account, price and status
 * state. Both classes parse ReinforceConfigJson into CoinReinforceInfo entries with the same code.
 * Some getters supply defaults: KlineType writes 5 into its field when read at zero or below,
 * while CancelExpireLen returns 2 and leaves the field unchanged.
 */
using System;
using System.Collections;

namespace Entity
{
    /// <summary>
    /// Mutable record with fields for identity, tuning values and trade state. Setters do no
    /// validation. Every derived property below is recomputed from the current fields on each read,
    /// so nothing needs refreshing after a set.
    /// </summary>
    public class CoinsTrendInfo
    {
        private long _ID = 0;
        private string _ApiCode;
        private string _ApiName;
        private long _AccountID = 0;
        private string _AccountName;
        private string _CoinsName;
        private string _EqualCoinName;
        private decimal _BuyAmt = 0;
        private decimal _SellPercentLimit = 0;
        private decimal _ReinforceRate = 0;
        private int _ReinforceFeeType = 0;
        private decimal _ReinforcePercent = 0;
        private decimal _ReinforcePercentBack = 0;
        private decimal _LastChange = 0;
        private int _ReinforceTimes = 0;
        private int _HasReinforceTimes = 0;
        private decimal _BuyPrice = 0;
        /// <summary>
        /// The DateTime fields stay DateTime.MinValue until assigned. If Status reaches a bought
        /// state before BuyTime is set, BuyTimeName prints that minimum date.
        /// </summary>
        private DateTime _BuyTime;
        private decimal _ProfitsAmt = 0;
        private decimal _InvestAmt = 0;
        private decimal _CoinsAmt = 0;
        private decimal _CurrentPrice = 0;
        private DateTime _CurrentPriceTime;
        /// <summary>
        /// Holds a TrendStatus value as a plain int. Any other number is accepted and falls through
        /// to the final fallback branch of each status-based getter.
        /// </summary>
        private int _Status = 0;
        private string _CurrentRecordGID;
        private decimal _DropPercent = 0;
        private string _LastMessage;
        private int _DepthType = 0;
        private decimal _CheckAmt = 0;
        private int _KlineType = 0;
        private int _ReinforceType = 0;
        private int _ReinforceSale = 0;
        private int _CancelExpireLen = 0;
        private int _CancelPartialType = 0;
        private decimal _SellPercentBack = 0;
        private int _SellPercentEnabled = 0;
        private string _BuyIndicators;
        private int _BuyIndicatorAmt = 0;
        private string _SellIndicators;
        private int _SellIndicatorAmt = 0;
        private int _MarketOrderEnabled = 0;
        private DateTime _ReBuyExpireTime;
        private string _PloyID;
        private DateTime _CreateTime;

        public long ID { get { return _ID; } set { _ID = value; } }
        public string ApiCode { get { return _ApiCode; } set { _ApiCode = value; } }
        public string ApiName { get { return _ApiName; } set { _ApiName = value; } }
        public long AccountID { get { return _AccountID; } set { _AccountID = value; } }
        public string AccountName { get { return _AccountName; } set { _AccountName = value; } }
        public string CoinsName { get { return _CoinsName; } set { _CoinsName = value; } }
        public string EqualCoinName { get { return _EqualCoinName; } set { _EqualCoinName = value; } }
        /// <summary>
        /// Read-only and built on every read. CoinsName "ABC" and EqualCoinName "XYZ" give
        /// "ABC/XYZ", and a null part concatenates as empty, giving "ABC/".
        /// </summary>
        public string Symbol { get { return _CoinsName + "/" + _EqualCoinName; } }
        public decimal BuyAmt { get { return _BuyAmt; } set { _BuyAmt = value; } }
        public decimal SellPercentLimit { get { return _SellPercentLimit; } set { _SellPercentLimit = value; } }
        public decimal ReinforceRate { get { return _ReinforceRate; } set { _ReinforceRate = value; } }
        public int ReinforceFeeType { get { return _ReinforceFeeType; } set { _ReinforceFeeType = value; } }
        public decimal ReinforcePercent { get { return _ReinforcePercent; } set { _ReinforcePercent = value; } }
        public decimal ReinforcePercentBack { get { return _ReinforcePercentBack; } set { _ReinforcePercentBack = value; } }
        public decimal LastChange { get { return _LastChange; } set { _LastChange = value; } }
        public int ReinforceTimes { get { return _ReinforceTimes; } set { _ReinforceTimes = value; } }
        public int HasReinforceTimes { get { return _HasReinforceTimes; } set { _HasReinforceTimes = value; } }
        /// <summary>
        /// Shows progress as done/allowed: HasReinforceTimes 2 and ReinforceTimes 5 give "2/5".
        /// </summary>
        public string ReinforceTimesName { get { return _HasReinforceTimes.ToString() + "/" + _ReinforceTimes.ToString(); } }
        public decimal BuyPrice { get { return _BuyPrice; } set { _BuyPrice = value; } }
        public DateTime BuyTime { get { return _BuyTime; } set { _BuyTime = value; } }
        /// <summary>
        /// Returns "--" for NotStarted and for any unknown status, and a localized pending text for
        /// PendingBuy. For every status from HaveBought through HaveCompleted and HaveStoped it
        /// returns the buy time, formatted by DateTime.ToString in the current culture.
        /// </summary>
        public string BuyTimeName
        {
            get
            {
                if (_Status == (int)TrendStatus.NotStarted)
                {
                    return "--";
                }
                if (_Status == (int)TrendStatus.PendingBuy)
                {
                    return BaseEntity.LocalizeString("待机买入");
                }
                if (_Status == (int)TrendStatus.HaveBought)
                {
                    return _BuyTime.ToString();
                }
                if (_Status == (int)TrendStatus.PendingSell)
                {
                    return _BuyTime.ToString();
                }
                if (_Status == (int)TrendStatus.SoldPending)
                {
                    return _BuyTime.ToString();
                }
                if (_Status == (int)TrendStatus.HaveCompleted)
                {
                    return _BuyTime.ToString();
                }
                if (_Status == (int)TrendStatus.HaveStoped)
                {
                    return _BuyTime.ToString();
                }
                return "--";
            }
        }
        /// <summary>
        /// Unlike BuyTimeName, the price is shown only for HaveBought, PendingSell and SoldPending.
        /// HaveCompleted, HaveStoped and unknown statuses fall to the final "--". decimal.ToString
        /// keeps the stored scale, so 10.50m prints two decimals, using the current culture's
        /// separator.
        /// </summary>
        public string BuyPriceName
        {
            get
            {
                if (_Status == (int)TrendStatus.NotStarted)
                {
                    return "--";
                }
                if (_Status == (int)TrendStatus.PendingBuy)
                {
                    return BaseEntity.LocalizeString("待机买入");
                }
                if (_Status == (int)TrendStatus.HaveBought)
                {
                    return _BuyPrice.ToString();
                }
                if (_Status == (int)TrendStatus.PendingSell)
                {
                    return _BuyPrice.ToString();
                }
                if (_Status == (int)TrendStatus.SoldPending)
                {
                    return _BuyPrice.ToString();
                }
                return "--";
            }
        }
        public decimal ProfitsAmt { get { return _ProfitsAmt; } set { _ProfitsAmt = value; } }
        public decimal InvestAmt { get { return _InvestAmt; } set { _InvestAmt = value; } }
        public decimal CoinsAmt { get { return _CoinsAmt; } set { _CoinsAmt = value; } }
        public decimal CurrentPrice { get { return _CurrentPrice; } set { _CurrentPrice = value; } }
        public DateTime CurrentPriceTime { get { return _CurrentPriceTime; } set { _CurrentPriceTime = value; } }
        /// <summary>
        /// Unrealized profit, computed only while Status is PendingSell as CurrentPrice × CoinsAmt
        /// − BuyPrice × CoinsAmt. With current 12, buy 10 and coins 3 this gives 36 − 30 = 6, and a
        /// current price of 9 gives −3. Every other status returns zero.
        /// </summary>
        public decimal PreProfitsAmt
        {
            get
            {
                if (_Status == (int)TrendStatus.PendingSell)
                {

                   return _CurrentPrice * _CoinsAmt - _BuyPrice *  _CoinsAmt;
                }
                else
                {
                    return decimal.Zero;
                }
            }
        }
        public int Status { get { return _Status; } set { _Status = value; } }
        /// <summary>
        /// Maps each of the seven TrendStatus values to its own label and any other number to a
        /// final fallback label. The literal texts are the input handed to
        /// BaseEntity.LocalizeString, so editing one changes what that call receives.
        /// </summary>
        public string StatusName
        {
            get
            {
                if (_Status == (int)TrendStatus.NotStarted)
                {
                    return BaseEntity.LocalizeString("未开始");
                }
                if (_Status == (int)TrendStatus.PendingBuy)
                {
                    return BaseEntity.LocalizeString("待买入");
                }
                if (_Status == (int)TrendStatus.HaveBought)
                {
                    return BaseEntity.LocalizeString("已买入待确认");
                }
                if (_Status == (int)TrendStatus.PendingSell)
                {
                    return BaseEntity.LocalizeString("待卖出");
                }
                if (_Status == (int)TrendStatus.SoldPending)
                {
                    return BaseEntity.LocalizeString("已卖出待确认");
                }
                if (_Status == (int)TrendStatus.HaveCompleted)
                {
                    return BaseEntity.LocalizeString("交易完成");
                }
                if (_Status == (int)TrendStatus.HaveStoped)
                {
                    return BaseEntity.LocalizeString("交易撤消");
                }
                return BaseEntity.LocalizeString("未知状态");
            }
        }
        public string CurrentRecordGID { get { return _CurrentRecordGID; } set { _CurrentRecordGID = value; } }
        public decimal DropPercent { get { return _DropPercent; } set { _DropPercent = value; } }
        public string LastMessage { get { return _LastMessage; } set { _LastMessage = value; } }
        public int DepthType { get { return _DepthType; } set { _DepthType = value; } }
        public decimal CheckAmt { get { return _CheckAmt; } set { _CheckAmt = value; } }
        /// <summary>
        /// A stored value of zero or below is overwritten with 5 before it is returned, so reading
        /// changes state. A new object reports 5 and keeps it, and a later set to 0 is replaced by
        /// 5 on the next read.
        /// </summary>
        public int KlineType { get 
        {
            if (_KlineType <= 0)
            {
                _KlineType = 5;
            }
            return _KlineType; 
        } 
            set { _KlineType = value; } }
        public int ReinforceType { get { return _ReinforceType; } set { _ReinforceType = value; } }
        public int ReinforceSale { get { return _ReinforceSale; } set { _ReinforceSale = value; } }
        /// <summary>
        /// Zero or below reads as 2, but unlike KlineType the field keeps the value as set. Setting
        /// −1 and reading gives 2 while −1 stays stored.
        /// </summary>
        public int CancelExpireLen { get 
        {
            if (_CancelExpireLen <= 0)
            {
                return 2;
            }
            return _CancelExpireLen;
        }
            set { _CancelExpireLen = value; } }
        public int CancelPartialType { get { return _CancelPartialType; } set { _CancelPartialType = value; } }
        /// <summary>
        /// Returns the same pending-buy text as BuyTimeName when CoinsAmt or BuyPrice is zero or
        /// negative. Otherwise it formats quantity and total cost, each passed to
        /// BaseEntity.RoundDecimal with 8. For example, 0.5 coins at 20 give quantity 0.5 and total
        /// 10.
        /// </summary>
        public string MonetaryDetails
        {
            get
            {
                if (_CoinsAmt <= 0 || _BuyPrice <= 0)
                {
                    return BaseEntity.LocalizeString("待机买入");
                }
                return BaseEntity.LocalizeString("数量:{0}/总额:{1}", BaseEntity.RoundDecimal(_CoinsAmt, 8), BaseEntity.RoundDecimal((_CoinsAmt * _BuyPrice), 8));
            }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so ReinforceConfig can split it on a fresh
        /// object. A null assigned through the setter makes that Split call throw.
        /// </summary>
        private string _ReinforceConfigJson = "";
        public string ReinforceConfigJson { get { return _ReinforceConfigJson; } set { _ReinforceConfigJson = value; } }
        /// <summary>
        /// Parses ReinforceConfigJson, which holds comma-separated entries of
        /// FeeType:Rate:Percent:PercentBack rather than JSON. "1:0.5:2:1,0:1:3:0.5" yields two
        /// CoinReinforceInfo objects; the first has fee type 1, rate 0.5, percent 2 and back 1. A
        /// new array is built on every read, so changing its elements leaves the string unchanged.
        /// </summary>
        public CoinReinforceInfo[] ReinforceConfig
        {
            get
            {
                string[] tmpCoinReinforceInfoArray = _ReinforceConfigJson.Split(',');
                ArrayList tmpArrayList = new ArrayList();
                for (int i = 0; i < tmpCoinReinforceInfoArray.Length; i++)
                {
                    // Blank entries, such as the one a trailing comma leaves in "1:0.5:2:1,", are
                    // skipped instead of failing the parse.
                    if (tmpCoinReinforceInfoArray[i].Trim() == "")
                    {
                        continue;
                    }
                    string[] tmpArr = tmpCoinReinforceInfoArray[i].Split(':');
                    // Entries with fewer than four colon-separated parts are dropped without
                    // notice, and parts past the fourth are ignored. A part that is present but
                    // not numeric makes Convert throw a FormatException, and the whole getter
                    // fails.
                    if (tmpArr.Length < 4)
                    {
                        continue;
                    }
                    CoinReinforceInfo tmpCoinReinforceInfo = new CoinReinforceInfo();
                    tmpCoinReinforceInfo.ReinforceFeeType = Convert.ToInt32(tmpArr[0]);
                    // Decimals are read with a point in every culture, as the forms write them.
                    tmpCoinReinforceInfo.ReinforceRate = Convert.ToDecimal(tmpArr[1], System.Globalization.CultureInfo.InvariantCulture);
                    tmpCoinReinforceInfo.ReinforcePercent = Convert.ToDecimal(tmpArr[2], System.Globalization.CultureInfo.InvariantCulture);
                    tmpCoinReinforceInfo.ReinforcePercentBack = Convert.ToDecimal(tmpArr[3], System.Globalization.CultureInfo.InvariantCulture);
                    tmpArrayList.Add(tmpCoinReinforceInfo);
                }
                // ToArray with the element type gives a typed CoinReinforceInfo array. Input that
                // is empty, or in which every entry is skipped, gives a zero-length array, not
                // null.
                return (CoinReinforceInfo[])tmpArrayList.ToArray(typeof(CoinReinforceInfo));
            }
        }
        public decimal SellPercentBack { get { return _SellPercentBack; } set { _SellPercentBack = value; } }
        public int SellPercentEnabled { get { return _SellPercentEnabled; } set { _SellPercentEnabled = value; } }
        public string BuyIndicators { get { return _BuyIndicators; } set { _BuyIndicators = value; } }
        public int BuyIndicatorAmt { get { return _BuyIndicatorAmt; } set { _BuyIndicatorAmt = value; } }
        public string SellIndicators { get { return _SellIndicators; } set { _SellIndicators = value; } }
        public int SellIndicatorAmt { get { return _SellIndicatorAmt; } set { _SellIndicatorAmt = value; } }
        public int MarketOrderEnabled { get { return _MarketOrderEnabled; } set { _MarketOrderEnabled = value; } }
        public DateTime ReBuyExpireTime { get { return _ReBuyExpireTime; } set { _ReBuyExpireTime = value; } }
        public string PloyID { get { return _PloyID; } set { _PloyID = value; } }
        public DateTime CreateTime { get { return _CreateTime; } set { _CreateTime = value; } }
    }

    /// <summary>
    /// Reusable settings preset: the tuning fields of CoinsTrendInfo plus a TemplateName. It has no
    /// account, exchange, price, amount or status fields, and so none of the status-based display
    /// properties.
    /// </summary>
    public class CoinsTrendTemplateInfo
    {
        private long _ID = 0;
        private string _TemplateName;
        private string _CoinsName;
        private decimal _BuyAmt = 0;
        private decimal _SellPercentLimit = 0;
        private decimal _ReinforceRate = 0;
        private int _ReinforceFeeType = 0;
        private decimal _ReinforcePercent = 0;
        private decimal _ReinforcePercentBack = 0;
        private int _ReinforceTimes = 0;
        private decimal _DropPercent = 0;
        private int _DepthType = 0;
        private decimal _CheckAmt = 0;
        private int _KlineType = 0;
        private int _ReinforceType = 0;
        private int _ReinforceSale = 0;
        private int _CancelExpireLen = 0;
        private int _CancelPartialType = 0;
        private decimal _SellPercentBack = 0;
        private int _SellPercentEnabled = 0;
        private string _BuyIndicators;
        private int _BuyIndicatorAmt = 0;
        private string _SellIndicators;
        private int _SellIndicatorAmt = 0;
        private int _MarketOrderEnabled = 0;
        private DateTime _CreateTime;
        private string _ReinforceConfigJson = "";

        public long ID { get { return _ID; } set { _ID = value; } }
        public string TemplateName { get { return _TemplateName; } set { _TemplateName = value; } }
        public string CoinsName { get { return _CoinsName; } set { _CoinsName = value; } }
        public decimal BuyAmt { get { return _BuyAmt; } set { _BuyAmt = value; } }
        public decimal SellPercentLimit { get { return _SellPercentLimit; } set { _SellPercentLimit = value; } }
        public decimal ReinforceRate { get { return _ReinforceRate; } set { _ReinforceRate = value; } }
        public int ReinforceFeeType { get { return _ReinforceFeeType; } set { _ReinforceFeeType = value; } }
        public decimal ReinforcePercent { get { return _ReinforcePercent; } set { _ReinforcePercent = value; } }
        public decimal ReinforcePercentBack { get { return _ReinforcePercentBack; } set { _ReinforcePercentBack = value; } }
        public int ReinforceTimes { get { return _ReinforceTimes; } set { _ReinforceTimes = value; } }
        public decimal DropPercent { get { return _DropPercent; } set { _DropPercent = value; } }
        public int DepthType { get { return _DepthType; } set { _DepthType = value; } }
        public decimal CheckAmt { get { return _CheckAmt; } set { _CheckAmt = value; } }
        /// <summary>
        /// Same read-time default as CoinsTrendInfo.KlineType: a value of zero or below is
        /// overwritten in the field with 5 when read.
        /// </summary>
        public int KlineType { get
        {
            if (_KlineType <= 0)
            {
                _KlineType = 5;
            }
            return _KlineType; 
        } 
            set { _KlineType = value; } }
        public int ReinforceType { get { return _ReinforceType; } set { _ReinforceType = value; } }
        public int ReinforceSale { get { return _ReinforceSale; } set { _ReinforceSale = value; } }
        /// <summary>
        /// Reads 2 for zero or below without changing the stored value.
        /// </summary>
        public int CancelExpireLen { get
        {
            if (_CancelExpireLen <= 0)
            {
                return 2;
            }
            return _CancelExpireLen;
        }
            set { _CancelExpireLen = value; } }
        public int CancelPartialType { get { return _CancelPartialType; } set { _CancelPartialType = value; } }
        public string ReinforceConfigJson { get { return _ReinforceConfigJson; } set { _ReinforceConfigJson = value; } }
        /// <summary>
        /// Same parser as CoinsTrendInfo.ReinforceConfig: it skips blank or short entries and reads
        /// decimals with the invariant culture. The two copies accept the same string format only
        /// while they are kept identical.
        /// </summary>
        public CoinReinforceInfo[] ReinforceConfig
        {
            get
            {
                string[] tmpCoinReinforceInfoArray = _ReinforceConfigJson.Split(',');
                ArrayList tmpArrayList = new ArrayList();
                for (int i = 0; i < tmpCoinReinforceInfoArray.Length; i++)
                {
                    if (tmpCoinReinforceInfoArray[i].Trim() == "")
                    {
                        continue;
                    }
                    string[] tmpArr = tmpCoinReinforceInfoArray[i].Split(':');
                    if (tmpArr.Length < 4)
                    {
                        continue;
                    }
                    CoinReinforceInfo tmpCoinReinforceInfo = new CoinReinforceInfo();
                    tmpCoinReinforceInfo.ReinforceFeeType = Convert.ToInt32(tmpArr[0]);
                    tmpCoinReinforceInfo.ReinforceRate = Convert.ToDecimal(tmpArr[1], System.Globalization.CultureInfo.InvariantCulture);
                    tmpCoinReinforceInfo.ReinforcePercent = Convert.ToDecimal(tmpArr[2], System.Globalization.CultureInfo.InvariantCulture);
                    tmpCoinReinforceInfo.ReinforcePercentBack = Convert.ToDecimal(tmpArr[3], System.Globalization.CultureInfo.InvariantCulture);
                    tmpArrayList.Add(tmpCoinReinforceInfo);
                }
                return (CoinReinforceInfo[])tmpArrayList.ToArray(typeof(CoinReinforceInfo));
            }
        }
        public decimal SellPercentBack { get { return _SellPercentBack; } set { _SellPercentBack = value; } }
        public int SellPercentEnabled { get { return _SellPercentEnabled; } set { _SellPercentEnabled = value; } }
        public string BuyIndicators { get { return _BuyIndicators; } set { _BuyIndicators = value; } }
        public int BuyIndicatorAmt { get { return _BuyIndicatorAmt; } set { _BuyIndicatorAmt = value; } }
        public string SellIndicators { get { return _SellIndicators; } set { _SellIndicators = value; } }
        public int SellIndicatorAmt { get { return _SellIndicatorAmt; } set { _SellIndicatorAmt = value; } }
        public int MarketOrderEnabled { get { return _MarketOrderEnabled; } set { _MarketOrderEnabled = value; } }
        public DateTime CreateTime { get { return _CreateTime; } set { _CreateTime = value; } }
    }
}
