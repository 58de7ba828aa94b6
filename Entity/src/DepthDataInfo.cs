/*
 * Defines plain data holders for order-book snapshots, price levels, name–value pairs, report
 * rows, rule settings and binding details. It also defines non-generic IComparer classes that
 * order price levels and switch items. Each comparer casts both arguments to its item type and
 * compares one decimal field; the descending ones swap the arguments. Apart from the
 * CancelExpireLen fallback in RuleProposeInfo and two constructors, every member stores or returns
 * its field unchanged.
 */
using System;
using System.Collections;

namespace Entity
{
    /// <summary>
    /// Market snapshot for one ApiCode and Symbol. The book sides and prices are kept as unparsed
    /// strings, and DataTime and CurrentTime as long values with no unit enforced.
    /// </summary>
    public class DepthDataInfo
    {
        private string _ApiCode;
        private string _Symbol;
        private long _DataTime = 0;
        private long _CurrentTime = 0;
        private string _Asks;
        private string _Bids;
        private string _ClosePrice;
        private string _HistoryPrice;
        private string _MaxPrice;
        private string _MinPrice;
        private string _PullData;

        public string ApiCode { set { _ApiCode = value; } get { return _ApiCode; } }
        public string Symbol { set { _Symbol = value; } get { return _Symbol; } }
        public long DataTime { set { _DataTime = value; } get { return _DataTime; } }
        public long CurrentTime { set { _CurrentTime = value; } get { return _CurrentTime; } }
        public string Asks { set { _Asks = value; } get { return _Asks; } }
        public string Bids { set { _Bids = value; } get { return _Bids; } }
        public string ClosePrice { set { _ClosePrice = value; } get { return _ClosePrice; } }
        public string HistoryPrice { set { _HistoryPrice = value; } get { return _HistoryPrice; } }
        public string MaxPrice { set { _MaxPrice = value; } get { return _MaxPrice; } }
        public string MinPrice { set { _MinPrice = value; } get { return _MinPrice; } }
        public string PullData { set { _PullData = value; } get { return _PullData; } }
    }

    /// <summary>
    /// Orders DepthInfo items by Price from lowest to highest, for the IComparer overloads of
    /// ArrayList.Sort or Array.Sort; prices 3, 1, 2 sort to 1, 2, 3. An item that is not a
    /// DepthInfo makes the cast throw InvalidCastException, and a null item throws
    /// NullReferenceException on Price.
    /// </summary>
    public class DepthInfoAscent : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((DepthInfo)x).Price.CompareTo(((DepthInfo)y).Price);
        }
    }

    /// <summary>
    /// Swaps x and y relative to DepthInfoAscent so the highest Price comes first: 3, 1, 2 sort to
    /// 3, 2, 1. Equal prices compare as 0, and those sorts are unstable, so tied levels can come
    /// out in any order.
    /// </summary>
    public class DepthInfoDescent : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((DepthInfo)y).Price.CompareTo(((DepthInfo)x).Price);
        }
    }

    /// <summary>
    /// One price level: a price and the amount at it. The two-argument constructor sets both, and
    /// the empty one leaves both zero.
    /// </summary>
    public class DepthInfo
    {
        private decimal _Price = 0;
        private decimal _Amt = 0;

        public DepthInfo()
        { 
        }
        public DepthInfo(decimal price, decimal amt)
        {
            _Price = price;
            _Amt = amt;
        }

        public decimal Price { get { return _Price; } set { _Price = value; } }
        public decimal Amt { get { return _Amt; } set { _Amt = value; } }
    }

    /// <summary>
    /// DepthTypeInfo, KeyvalueInfo, KLineTypeInfo, ReinforceFeeTypeInfo, ReinforceSaleInfo and
    /// ReinforceTypeInfo share one shape, an int TypeValue with a TypeName label, and differ only
    /// in type name.
    /// </summary>
    public class DepthTypeInfo
    {
        private int _TypeValue = 0;
        private string _TypeName;

        public int TypeValue { get { return _TypeValue; } set { _TypeValue = value; } }
        public string TypeName { get { return _TypeName; } set { _TypeName = value; } }
    }

    /// <summary>
    /// Pairs a price with a DateTime; time stays DateTime.MinValue until set.
    /// </summary>
    public class FarmingPriceInfo
    {
        private decimal _price = 0;
        private DateTime _time;

        public decimal price { get { return _price; } set { _price = value; } }
        public DateTime time { get { return _time; } set { _time = value; } }
    }

    public class KeyvalueInfo
    {
        private int _TypeValue = 0;
        private string _TypeName;

        public int TypeValue { get { return _TypeValue; } set { _TypeValue = value; } }
        public string TypeName { get { return _TypeName; } set { _TypeName = value; } }
    }

    public class KLineTypeInfo
    {
        private int _TypeValue = 0;
        private string _TypeName;

        public int TypeValue { get { return _TypeValue; } set { _TypeValue = value; } }
        public string TypeName { get { return _TypeName; } set { _TypeName = value; } }
    }

    /// <summary>
    /// Same pair as KeyvalueInfo but with a long TypeValue, matching the long ID fields used
    /// elsewhere.
    /// </summary>
    public class LongKeyValueInfo
    {
        private long _TypeValue = 0;
        private string _TypeName;

        public long TypeValue { get { return _TypeValue; } set { _TypeValue = value; } }
        public string TypeName { get { return _TypeName; } set { _TypeName = value; } }
    }

    /// <summary>
    /// Orders OneKeySwitchItemInfo items by StartNum ascending. EndNum and TemplateID play no part,
    /// so ranges with equal starts tie.
    /// </summary>
    public class OneKeySwitchItemInfoAscent : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((OneKeySwitchItemInfo)x).StartNum.CompareTo(((OneKeySwitchItemInfo)y).StartNum);
        }
    }

    /// <summary>
    /// Maps a numeric range from StartNum to EndNum to a TemplateID. The setters do not enforce
    /// that StartNum stays below EndNum or that ranges stay apart.
    /// </summary>
    public class OneKeySwitchItemInfo
    {
        private decimal _StartNum = 0;
        private decimal _EndNum = 0;
        private long _TemplateID = 0;

        public decimal StartNum { get { return _StartNum; } set { _StartNum = value; } }
        public decimal EndNum { get { return _EndNum; } set { _EndNum = value; } }
        public long TemplateID { get { return _TemplateID; } set { _TemplateID = value; } }
    }

    /// <summary>
    /// Same ordering as DepthInfoAscent, applied to PriceItemInfo.Price. The two item classes are
    /// separate types, so a DepthInfo passed here fails the cast.
    /// </summary>
    public class PriceItemInfoAscent : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((PriceItemInfo)x).Price.CompareTo(((PriceItemInfo)y).Price);
        }
    }

    /// <summary>
    /// Descending counterpart of PriceItemInfoAscent, obtained by swapping the arguments.
    /// </summary>
    public class PriceItemInfoDescent : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((PriceItemInfo)y).Price.CompareTo(((PriceItemInfo)x).Price);
        }
    }

    public class PriceItemInfo
    {
        private decimal _Price = 0;
        private decimal _Amt = 0;

        public decimal Price { get { return _Price; } set { _Price = value; } }
        public decimal Amt { get { return _Amt; } set { _Amt = value; } }
    }

    /// <summary>
    /// Per-coin report row; the Postion property reads and writes _Position.
    /// </summary>
    public class ProfitReportInfo
    {
        private string _CoinName;
        private decimal _Profit = 0;
        private decimal _Position = 0;
        private decimal _PreProfit = 0;

        public string CoinName { get { return _CoinName; } set { _CoinName = value; } }
        public decimal Profit { get { return _Profit; } set { _Profit = value; } }
        public decimal Postion { get { return _Position; } set { _Position = value; } }
        public decimal PreProfit { get { return _PreProfit; } set { _PreProfit = value; } }
    }

    /// <summary>
    /// Report row for one EqualCoinName and period. DateIndex is backed by _DataIndex, and
    /// DateString holds a label kept beside it as given.
    /// </summary>
    public class ProfitsReportItemInfo
    {
        private string _EqualCoinName;
        private int _DataIndex = 0;
        private string _DateString;
        private decimal _ProfitsAmt = 0;
        private int _BillCount = 0;

        public string EqualCoinName { get { return _EqualCoinName; } set { _EqualCoinName = value; } }
        public int DateIndex { get { return _DataIndex; } set { _DataIndex = value; } }
        public string DateString { get { return _DateString; } set { _DateString = value; } }
        public decimal ProfitsAmt { get { return _ProfitsAmt; } set { _ProfitsAmt = value; } }
        public int BillCount { get { return _BillCount; } set { _BillCount = value; } }
    }

    public class ReinforceFeeTypeInfo
    {
        private int _TypeValue = 0;
        private string _TypeName;

        public int TypeValue { get { return _TypeValue; } set { _TypeValue = value; } }
        public string TypeName { get { return _TypeName; } set { _TypeName = value; } }
    }

    public class ReinforceSaleInfo
    {
        private int _TypeValue = 0;
        private string _TypeName;

        public int TypeValue { get { return _TypeValue; } set { _TypeValue = value; } }
        public string TypeName { get { return _TypeName; } set { _TypeName = value; } }
    }

    public class ReinforceTypeInfo
    {
        private int _TypeValue = 0;
        private string _TypeName;

        public int TypeValue { get { return _TypeValue; } set { _TypeValue = value; } }
        public string TypeName { get { return _TypeName; } set { _TypeName = value; } }
    }

    /// <summary>
    /// Settings for one named rule, with bounds UpPrecentMin and UpPrecentMax and the same
    /// reinforce, depth and cancel fields as the trend classes. The setters do not enforce Min at
    /// or below Max.
    /// </summary>
    public class RuleProposeInfo
    {
        private long _ID = 0;
        private string _RuleName;
        private decimal _UpPrecentMin = 0;
        private decimal _UpPrecentMax = 0;
        private int _BuyTimeLimit = 0;
        private decimal _BuyPercentLimit = 0;
        private decimal _SellPercentLimit = 0;
        private decimal _ExceptPercent = 0;
        private int _PullUpRate = 0;
        private int _ReinforceTimes = 0;
        private decimal _BuyPercentBack = 0;
        private decimal _SellPercentBack = 0;
        private int _DepthType = 0;
        private decimal _CheckAmt = 0;
        private int _CancelExpireLen = 0;
        private int _CancelPartialType = 0;
        private decimal _ReinforceRate = 0;
        private int _ReinforceType = 0;
        private int _ReinforceFeeType = 0;
        private int _ReinforceSale = 0;
        private decimal _ReinforcePercent = 0;
        private decimal _ReinforcePercentBack = 0;
        private DateTime _CreateTime;

        public long ID { get { return _ID; } set { _ID = value; } }
        public string RuleName { get { return _RuleName; } set { _RuleName = value; } }
        public decimal UpPrecentMin { get { return _UpPrecentMin; } set { _UpPrecentMin = value; } }
        public decimal UpPrecentMax { get { return _UpPrecentMax; } set { _UpPrecentMax = value; } }
        public int BuyTimeLimit { get { return _BuyTimeLimit; } set { _BuyTimeLimit = value; } }
        public decimal BuyPercentLimit { get { return _BuyPercentLimit; } set { _BuyPercentLimit = value; } }
        public decimal SellPercentLimit { get { return _SellPercentLimit; } set { _SellPercentLimit = value; } }
        public decimal ExceptPercent { get { return _ExceptPercent; } set { _ExceptPercent = value; } }
        public int PullUpRate { get { return _PullUpRate; } set { _PullUpRate = value; } }
        public int ReinforceTimes { get { return _ReinforceTimes; } set { _ReinforceTimes = value; } }
        public decimal BuyPercentBack { get { return _BuyPercentBack; } set { _BuyPercentBack = value; } }
        public decimal SellPercentBack { get { return _SellPercentBack; } set { _SellPercentBack = value; } }
        public int DepthType { get { return _DepthType; } set { _DepthType = value; } }
        public decimal CheckAmt { get { return _CheckAmt; } set { _CheckAmt = value; } }
        /// <summary>
        /// Reads 2 for zero or below without storing it, matching CancelExpireLen in both trend
        /// classes.
        /// </summary>
        public int CancelExpireLen
        {
            get
            {
                if (_CancelExpireLen <= 0)
                {
                    return 2;
                }
                return _CancelExpireLen;
            }
            set { _CancelExpireLen = value; }
        }
        public int CancelPartialType { get { return _CancelPartialType; } set { _CancelPartialType = value; } }
        public decimal ReinforceRate { get { return _ReinforceRate; } set { _ReinforceRate = value; } }
        public int ReinforceType { get { return _ReinforceType; } set { _ReinforceType = value; } }
        public int ReinforceFeeType { get { return _ReinforceFeeType; } set { _ReinforceFeeType = value; } }
        public int ReinforceSale { get { return _ReinforceSale; } set { _ReinforceSale = value; } }
        public decimal ReinforcePercent { get { return _ReinforcePercent; } set { _ReinforcePercent = value; } }
        public decimal ReinforcePercentBack { get { return _ReinforcePercentBack; } set { _ReinforcePercentBack = value; } }

        public DateTime CreateTime { get { return _CreateTime; } set { _CreateTime = value; } }
    }

    /// <summary>
    /// Holds a machine code, a token string and a VIP level. The three-argument constructor stores
    /// them as passed, and the empty one leaves the strings null and the level 0.
    /// </summary>
    public class SoftBindInfo
    {
        private string _MachineCode;
        private string _TokenString;
        private int _VIPLevel = 0;
      
        public SoftBindInfo()
        { 
        }

        public SoftBindInfo(string tmpMachineCode, string tmpTokenString, int tmpVIPLevel)
        { 
            _MachineCode = tmpMachineCode;
            _TokenString = tmpTokenString;
            _VIPLevel = tmpVIPLevel;
        }

        public string MachineCode { get { return _MachineCode; } set { _MachineCode = value; } }
        public string TokenString { get { return _TokenString; } set { _TokenString = value; } }
        public int VIPLevel { get { return _VIPLevel; } set { _VIPLevel = value; } }
    }

    /// <summary>
    /// String-to-string pair. Unlike the int-keyed pairs, Value is declared first, and both start
    /// null.
    /// </summary>
    public class StrKeyValueInfo
    {
        private string _Value;
        private string _Name;

        public string Value { get { return _Value; } set { _Value = value; } }
        public string Name { get { return _Name; } set { _Name = value; } }
    }
}
