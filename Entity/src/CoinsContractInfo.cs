/*
 * Holds the settings and live state of one trading robot on a contract: account and API identity,
 * open and close thresholds, reinforcement rules, pre-placed order data, time windows, the latest
 * prices and a numeric status. Most members are plain get/set pairs. The rest are read-only
 * properties computed from those fields on every read. Status decides what the display properties
 * show, and only Status 3 gives nonzero estimated profit. Two packed strings are split into fresh
 * objects on each access by ReinforceConfig, PreOpenInfo and PreCloseInfo, so edits to the
 * returned objects never reach the stored text.
 */
using System;
using System.Collections;

namespace Entity
{
	/// <summary>
	/// CoinsContractInfo 的摘要说明
	/// </summary>
	public class CoinsContractInfo
	{
        //构造函数
        public CoinsContractInfo()
		{
        }


        /// <summary>
        /// Starts as an empty string rather than null so ReinforceConfig can split it before
        /// anything is assigned. "".Split(',') gives one blank entry, the loop skips it, and the
        /// result is an empty array.
        /// </summary>
        private string _ReinforceConfigJson = "";

        //机器人策略信息---------------------------------------------------------->>>>>>>>>>>>>>
        #region ========机器人策略信息=====
        /// <summary>
        /// ID,ID
        /// </summary>
        private long   _ID;
        /// <summary>
        /// Plain value holder. No member of this class reads ID, and nothing here checks that it is
        /// positive or unique.
        /// </summary>
        public  long   ID
		{
            set{ _ID=value;}
            get{return _ID;}
        }

        /// <summary>
        /// ApiCode,ApiCode
        /// </summary>
        private string _ApiCode;
        public  string ApiCode
        {
            set { _ApiCode = value; }
            get { return _ApiCode; }
        }

        /// <summary>
        /// ApiName,ApiName
        /// </summary>
        private string _ApiName;
        /// <summary>
        /// ApiName is appended after "@" in both CoinDisplayName and CoinDisplayNameSimple. A null
        /// value adds nothing to the concatenation.
        /// </summary>
        public  string ApiName
        {
            set { _ApiName = value; }
            get { return _ApiName; }
        }

        /// <summary>
        /// AccountID,AccountID
        /// </summary>
        private long  _AccountID;
        public long AccountID
        {
            set { _AccountID = value; }
            get { return _AccountID; }
        }

        /// <summary>
        /// AccountName,AccountName
        /// </summary>
        private string _AccountName;
        public  string AccountName
        {
            set { _AccountName = value; }
            get { return _AccountName; }
        }
        
        /// <summary>
        /// CoinsName,CoinsName
        /// </summary>
        private string _CoinsName;
        public  string CoinsName
        {
            set{ _CoinsName=value;}
            get{return _CoinsName;}
        }

        /// <summary>
        /// EqualCoinName,EqualCoinName
        /// </summary>
        private string _EqualCoinName;
        /// <summary>
        /// EqualCoinName has two readers. Symbol puts it after the slash, and TimeTypeName compares
        /// it against period codes such as "CW" or "PC". The same value therefore names the second
        /// half of the pair and also selects the period label.
        /// </summary>
        public  string EqualCoinName
        {
            set { _EqualCoinName = value; }
            get { return _EqualCoinName; }
        }

        /// <summary>
        /// Built by concatenation on each read, with no separator checks. CoinsName "BTC" and
        /// EqualCoinName "PC" give "BTC/PC". If both are null the result is just "/", because C#
        /// treats null strings as empty when concatenating.
        /// </summary>
        public string Symbol
        {
            get { return _CoinsName + "/" + _EqualCoinName; }
        }
        
        /// <summary>
        /// OpenType,OpenType
        /// </summary>
        private int   _OpenType;
        /// <summary>
        /// Only 0 is treated specially. OpenTypeName and PreProfitsPercent take one branch for 0
        /// and the other branch for every other value, including negatives or 2.
        /// </summary>
        public int OpenType
        {
            set { _OpenType = value; }
            get { return _OpenType; }
        }

        /// <summary>
        /// A two-way label: 0 selects one localized key and any other OpenType selects the second.
        /// An out-of-range value still displays as the second label, not as unknown.
        /// </summary>
        public string OpenTypeName
        {
            get {
                if (_OpenType==0)
                {
                    return BaseEntity.LocalizeString("开多");
                }else
                {
                    return BaseEntity.LocalizeString("开空");
                }
            }
        }

        /// <summary>
        /// LeverageType,LeverageType
        /// </summary>
        private int   _LeverageType;
        /// <summary>
        /// LeverageType is the multiplier in PreProfitsPercent, the divisor in PreProfitsAmt and
        /// the "X" figure in the display names. Any value of 0 or below makes both profit
        /// properties return 0.
        /// </summary>
        public int LeverageType
        {
            set { _LeverageType = value; }
            get { return _LeverageType; }
        }

        /// <summary>
        /// Maps the period code held in EqualCoinName to a localized label by exact, case-sensitive
        /// comparison. "CW", "NW", "CQ", "NQ" and "PC" each have a key. Anything else, including
        /// null or lowercase "cw", falls through to the unknown key.
        /// </summary>
        public string TimeTypeName
        {
            get
            {
                if (_EqualCoinName == "CW")
                {
                    return BaseEntity.LocalizeString("当周");
                }
                else if(_EqualCoinName == "NW")
                {
                    return BaseEntity.LocalizeString("次周");
                }
                else if (_EqualCoinName == "CQ")
                {
                    return BaseEntity.LocalizeString("当季");
                }
                else if (_EqualCoinName == "NQ")
                {
                    return BaseEntity.LocalizeString("次季");
                }
                else if (_EqualCoinName == "PC")
                {
                    return BaseEntity.LocalizeString("永续");
                }
                else
                {
                    return BaseEntity.LocalizeString("未知");
                }
            }
        }

        /// <summary>
        /// Joins the period label, open-type label, leverage, coin and API name with "|"
        /// separators. For example, EqualCoinName "PC", OpenType 0, LeverageType 20, CoinsName
        /// "BTC" and ApiName "Demo" give "&lt;PC label&gt;|&lt;type-0 label&gt;|X20|BTC@Demo".
        /// </summary>
        public string CoinDisplayName
        {
            get
            {
                return TimeTypeName + "|" + OpenTypeName + "|X" +this._LeverageType + "|" + _CoinsName + "@" + _ApiName;
            }
        }

        /// <summary>
        /// Same tail as CoinDisplayName without the two localized labels, so it makes no
        /// LocalizeString calls. With the same example it gives "X20|BTC@Demo".
        /// </summary>
        public string CoinDisplayNameSimple
        {
            get
            {
                return "X" + this._LeverageType + "|" + _CoinsName + "@" + _ApiName;
            }
        }

        /// <summary>
        /// OpenTimeLimit,开仓时间限制
        /// </summary>
        private int   _OpenTimeLimit;
        public int OpenTimeLimit
        {
            set { _OpenTimeLimit = value; }
            get { return _OpenTimeLimit; }
        }

        /// <summary>
        /// OpenPercentLimit,开仓幅度限制
        /// </summary>
        private decimal _OpenPercentLimit;
        public  decimal OpenPercentLimit
        {
            set{ _OpenPercentLimit=value;}
            get{return _OpenPercentLimit;}
        }

        /// <summary>
        /// OpenPercentBack,开仓幅度回调
        /// </summary>
        private decimal _OpenPercentBack;
        public  decimal OpenPercentBack
        {
            set{ _OpenPercentBack=value;}
            get{return _OpenPercentBack;}
        }

        /// <summary>
        /// ClosePercentLimit,平仓幅度限制
        /// </summary>
        private decimal  _ClosePercentLimit;
        public  decimal ClosePercentLimit
        {
            set{ _ClosePercentLimit=value;}
            get{return _ClosePercentLimit;}
        }

        /// <summary>
        /// ClosePercentBack,平仓幅度回调
        /// </summary>
        private decimal _ClosePercentBack;
        public  decimal ClosePercentBack
        {
            set{ _ClosePercentBack=value;}
            get{return _ClosePercentBack;}
        }

        /// <summary>
        /// OpenAmt,开仓金额
        /// </summary>
        private decimal   _OpenAmt;
        public decimal OpenAmt
        {
            set { _OpenAmt = value; }
            get { return _OpenAmt; }
        }

        /// <summary>
        /// OpenAmtLimit,开仓金额陷阱
        /// </summary>
        private string _OpenAmtLimit;
        public  string OpenAmtLimit
        {
            set{ _OpenAmtLimit=value;}
            get{return _OpenAmtLimit;}
        }

        /// <summary>
        /// PositionPrice,开仓价
        /// </summary>
        private decimal   _PositionPrice;
        /// <summary>
        /// Read by PreProfitsPercent and PreProfitsAmt, which both return 0 while it is 0 or below.
        /// PositionPriceName shows it once Status is neither 0 nor 1.
        /// </summary>
        public decimal PositionPrice
        {
            set { _PositionPrice = value; }
            get { return _PositionPrice; }
        }

        /// <summary>
        /// PositionPrice,开仓价
        /// </summary>
        public string PositionPriceName
        {
            // Status 0 shows "--" and Status 1 shows the pending-open label. Every other Status,
            // including negatives and values above 4, shows the stored price, which reads "0" if
            // it was never set.
            get {
                if (_Status==0)
                {
                    return "--";
                }else if(_Status==1)
                {
                    return BaseEntity.LocalizeString("待开仓");
                }else
                {
                    // The custom format keeps up to twelve decimals and drops trailing zeros, so
                    // 123.4500 prints as "123.45". It uses the current culture's decimal
                    // separator.
                    return _PositionPrice.ToString("0.############");
                }
            }
        }

        /// <summary>
        /// PositionTime,开仓时间
        /// </summary>
        private DateTime   _PositionTime;
        public DateTime PositionTime
        {
            set { _PositionTime = value; }
            get { return _PositionTime; }
        }

        /// <summary>
        /// Follows the same Status split as PositionPriceName. For other statuses the time is
        /// printed with DateTime.ToString(), whose format depends on the current culture, and an
        /// unset value prints as DateTime.MinValue.
        /// </summary>
        public string PositionTimeName
        {
            get {
                if (_Status == 0)
                {
                    return "--";
                }
                else if(_Status == 1)
                {
                    return BaseEntity.LocalizeString("待开仓");
                }else
                {
                    return _PositionTime.ToString();
                }
            }
        }

        /// <summary>
        /// MaxReinforceAmount,最大补仓金额
        /// </summary>
        private decimal   _MaxReinforceAmount;
        public decimal MaxReinforceAmount
        {
            set { _MaxReinforceAmount = value; }
            get { return _MaxReinforceAmount; }
        }

        /// <summary>
        /// ProfitsAmt,盈亏金额
        /// </summary>
        private decimal  _ProfitsAmt;
        public decimal ProfitsAmt
        {
            set{ _ProfitsAmt=value;}
            get{return _ProfitsAmt;}
        }

        /// <summary>
        /// InvestAmt,投入金额
        /// </summary>
        private decimal  _InvestAmt;
        public decimal InvestAmt
        {
            set{ _InvestAmt=value;}
            get{return _InvestAmt;}
        }

        /// <summary>
        /// CoinsAmt,持仓量
        /// </summary>
        private decimal _CoinsAmt;
        public decimal  CoinsAmt
        {
            set{ _CoinsAmt=value;}
            get{return _CoinsAmt;}
        }
        
        /// <summary>
        /// Packs the invested amount, the reinforcement ceiling and the reinforcement count.
        /// InvestAmt 30, MaxReinforceAmount 100.50 and HasReinforceTimes 2 give "30/100.5/No.2".
        /// </summary>
        public string PositionDetails
        {
            get {                
                return _InvestAmt.ToString("0.############") + "/" + _MaxReinforceAmount.ToString("0.############") + "/No." + this._HasReinforceTimes;
            }
        }

        /// <summary>
        /// CurrentPrice,当前价格
        /// </summary>
        private decimal   _CurrentPrice;
        /// <summary>
        /// Also guards PreProfitsPercent: at 0 or below the percentage is 0, which avoids dividing
        /// by CurrentPrice there.
        /// </summary>
        public decimal CurrentPrice
        {
            set { _CurrentPrice = value; }
            get { return _CurrentPrice; }
        }

        /// <summary>
        /// Estimated leveraged return in percent, computed only while Status is 3. Every other
        /// status, and any non-positive price or leverage, returns 0.
        /// </summary>
        public decimal PreProfitsPercent
        {
            get {
                // CurrentPrice is the divisor below, so this check keeps the formula from dividing
                // by zero.
                if (_PositionPrice <= 0 || _CurrentPrice<=0 || _LeverageType <=0)
                {
                    return 0;
                }else if(_Status==3)
                {
                    if (_OpenType == 0)
                    {
                        // Type-0 case: (CurrentPrice - PositionPrice) / CurrentPrice × leverage ×
                        // 100, then BaseEntity.RoundDecimalDrop to 2 decimals. PositionPrice 100,
                        // CurrentPrice 110 and LeverageType 10 give 10/110×10×100 ≈ 90.909 before
                        // that call.
                        return BaseEntity.RoundDecimalDrop((_CurrentPrice - _PositionPrice) / _CurrentPrice * this._LeverageType * 100, 2);
                    }
                    else
                    {
                        // Other open types invert the difference, so a falling price gives a
                        // positive value. PositionPrice 110, CurrentPrice 100 and LeverageType 10
                        // give 10/100×10×100 = 100 before rounding.
                        return BaseEntity.RoundDecimalDrop((_PositionPrice - _CurrentPrice) / _CurrentPrice * this._LeverageType * 100, 2);
                    }
                }else
                {
                    return 0;
                }
              
            }
        }

        /// <summary>
        /// Turns PreProfitsPercent into an amount of InvestAmt, again only at Status 3. It does not
        /// test CurrentPrice itself, but PreProfitsPercent returns 0 when CurrentPrice is 0 or
        /// below, which makes this 0 too.
        /// </summary>
        public decimal PreProfitsAmt
        {
            get {
                if (_PositionPrice <= 0 || _LeverageType <= 0 || _InvestAmt <=0)
                {
                    return 0;
                }
                else if (_Status == 3)
                { 
                    // Computes InvestAmt × percent / 100 / leverage and passes it to
                    // RoundDecimalDrop with 8 decimals. InvestAmt 50, percent 90.9 and
                    // LeverageType 10 give 50×0.909/10 = 4.545. The leverage guard above keeps the
                    // divisor nonzero.
                    return BaseEntity.RoundDecimalDrop(_InvestAmt *( PreProfitsPercent / 100) / _LeverageType, 8);
                }
                else
                {
                    return 0;
                }
            }
        }
        
        /// <summary>
        /// CurrentPriceTime,当前价格时间
        /// </summary>
        private DateTime   _CurrentPriceTime;
        /// <summary>
        /// Nothing in this class compares this time with the present, so PreProfitsPercent uses
        /// CurrentPrice however old it is.
        /// </summary>
        public DateTime CurrentPriceTime
        {
            set { _CurrentPriceTime = value; }
            get { return _CurrentPriceTime; }
        }

        /// <summary>
        /// CheckPointPrice,检查点价格
        /// </summary>
        private decimal   _CheckPointPrice;
        public decimal CheckPointPrice
        {
            set { _CheckPointPrice = value; }
            get { return _CheckPointPrice; }
        }

        /// <summary>
        /// CheckPointTime,检查点时间
        /// </summary>
        private DateTime   _CheckPointTime;
        public DateTime CheckPointTime
        {
            set { _CheckPointTime = value; }
            get { return _CheckPointTime; }
        }

        /// <summary>
        /// DropPercent,波动幅度
        /// </summary>
        private decimal  _DropPercent;
        public decimal DropPercent
        {
            set{ _DropPercent=value;}
            get{return _DropPercent;}
        }

        /// <summary>
        /// CurrentRecordGID,当前记录的GID
        /// </summary>
        private string _CurrentRecordGID;
        public  string CurrentRecordGID
        {
            set { _CurrentRecordGID = value; }
            get { return _CurrentRecordGID; }
        }

        /// <summary>
        /// LoopStop,循环后停
        /// </summary>
        private int   _LoopStop;
        public int LoopStop
        {
            set { _LoopStop = value; }
            get { return _LoopStop; }
        }

        /// <summary>
        /// Only 0 is special: it shows the infinite-loop key, and any other LoopStop value,
        /// including negatives, shows the stop-after-loop key.
        /// </summary>
        public string LoopStopName
        {
            get
            {
                if (_LoopStop==0)
                {
                    return BaseEntity.LocalizeString("无限循环");
                }else
                {
                    return BaseEntity.LocalizeString("循环后停止");
                }
            }
        }

        /// <summary>
        /// ReinforceRate,补仓倍数
        /// </summary>
        private decimal   _ReinforceRate;
        /// <summary>
        /// Each entry parsed by ReinforceConfig carries its own fee type, rate, percent and percent
        /// back. These single-value properties and the packed list are therefore separate copies,
        /// and no code in this class keeps them in agreement.
        /// </summary>
        public decimal ReinforceRate
        {
            set { _ReinforceRate = value; }
            get { return _ReinforceRate; }
        }

        /// <summary>
        /// ReinforcePercent,补仓幅度
        /// </summary>
        private decimal  _ReinforcePercent;
        public decimal ReinforcePercent
        {
            set{ _ReinforcePercent=value;}
            get{return _ReinforcePercent;}
        }

        /// <summary>
        /// ReinforcePercentBack,补仓回调幅度
        /// </summary>
        private decimal _ReinforcePercentBack;
        public decimal  ReinforcePercentBack
        {
            set{ _ReinforcePercentBack=value;}
            get{return _ReinforcePercentBack;}
        }

        /// <summary>
        /// ReinforceType,补仓方式
        /// </summary>
        private int   _ReinforceType;
        public int ReinforceType
        {
            set { _ReinforceType = value; }
            get { return _ReinforceType; }
        }

        /// <summary>
        /// ReinforceFeeType,补仓变动类型
        /// </summary>
        private int   _ReinforceFeeType;
        public int ReinforceFeeType
        {
            set { _ReinforceFeeType = value; }
            get { return _ReinforceFeeType; }
        }

        /// <summary>
        /// ReinforceConfig,补仓配置
        /// </summary>
        public string ReinforceConfigJson 
        {
            // The setter stores whatever it is given. If null is stored, the next read of
            // ReinforceConfig throws NullReferenceException at Split, while an empty string yields
            // an empty array.
            set {  _ReinforceConfigJson = value; }
            get { return _ReinforceConfigJson; }
        }

        /// <summary>
        /// ReinforceConfig,补仓配置
        /// </summary>
        public CoinReinforceInfo[] ReinforceConfig
        {
            // Parses ReinforceConfigJson as comma-separated entries of colon-separated fields: fee
            // type, rate, percent, percent back, and optionally drop max, drop min and drop back.
            // For example, "1:2:3.5:0.5,0:1.5:2:0.3:5:1:0.2" yields two entries, and only the
            // second has its three drop values set.
            get
            {
                // A new array and new objects are built on every read, so changing an element of
                // the result does not change ReinforceConfigJson.
                string[] configArr = _ReinforceConfigJson.Split(',');
                ArrayList configList = new ArrayList();
                for (int i = 0; i < configArr.Length; i++)
                {
                    // Blank or whitespace-only entries, such as the one after a trailing comma in
                    // "1:2:3:0.5,", are skipped.
                    if (configArr[i].Trim() != "")
                    {
                        string[] itemArr = configArr[i].Split(':');
                        // Entries with fewer than four colon-separated parts are dropped without
                        // error, so "1:2:3" contributes nothing. Entries with five or six parts
                        // fill only the first four fields.
                        if (itemArr.Length >= 4)
                        {
                            CoinReinforceInfo reinforceInfo = new CoinReinforceInfo();
                            // Convert throws FormatException on a non-numeric part, so one
                            // malformed entry makes the whole property throw rather than being
                            // skipped. Decimals are read with a point, whatever the culture.
                            reinforceInfo.ReinforceFeeType = Convert.ToInt32(itemArr[0]);
                            reinforceInfo.ReinforceRate = Convert.ToDecimal(itemArr[1], System.Globalization.CultureInfo.InvariantCulture);
                            reinforceInfo.ReinforcePercent = Convert.ToDecimal(itemArr[2], System.Globalization.CultureInfo.InvariantCulture);
                            reinforceInfo.ReinforcePercentBack = Convert.ToDecimal(itemArr[3], System.Globalization.CultureInfo.InvariantCulture);
                            // The drop fields are read only when there are at least seven parts.
                            // Otherwise they keep whatever a new CoinReinforceInfo holds, and
                            // parts beyond the seventh are ignored.
                            if (itemArr.Length >= 7)
                            {
                                reinforceInfo.DropMax = Convert.ToDecimal(itemArr[4], System.Globalization.CultureInfo.InvariantCulture);
                                reinforceInfo.DropMin = Convert.ToDecimal(itemArr[5], System.Globalization.CultureInfo.InvariantCulture);
                                reinforceInfo.DropBack = Convert.ToDecimal(itemArr[6], System.Globalization.CultureInfo.InvariantCulture);
                            }
                            configList.Add(reinforceInfo);
                        }
                    }
                }
                // ArrayList.ToArray(Type) builds a typed CoinReinforceInfo[] in entry order. When
                // no entry passes the checks the array is empty, never null.
                return (CoinReinforceInfo[])(configList.ToArray(typeof(CoinReinforceInfo)));               
            }
        }

        /// <summary>
        /// AmendPercentBack,修正幅度回调
        /// </summary>
        private decimal  _AmendPercentBack;
        public decimal AmendPercentBack
        {
            set{ _AmendPercentBack=value;}
            get{return _AmendPercentBack;}
        }

        /// <summary>
        /// LastChange,上次变动
        /// </summary>
        private decimal   _LastChange;
        public decimal LastChange
        {
            set { _LastChange = value; }
            get { return _LastChange; }
        }

        /// <summary>
        /// CancelExpireLen,止损过期时间
        /// </summary>
        private int   _CancelExpireLen;
        /// <summary>
        /// The getter substitutes 10 for any stored value of 0 or below, so setting 0 or -5 reads
        /// back as 10 while 1 reads back as 1. The field itself keeps the raw value.
        /// </summary>
        public int CancelExpireLen
        {
            set { _CancelExpireLen = value; }
            get {
                if (_CancelExpireLen<=0)
                {
                    return 10;
                }else
                {
                    return _CancelExpireLen;                
                }
            }
        }

        /// <summary>
        /// Status,状态
        /// </summary>
        private int   _Status;
        /// <summary>
        /// Numeric state read by StatusName, the two position display properties and the profit
        /// estimates. Values 0 to 4 have labels, and only 3 enables profit figures.
        /// </summary>
        public int Status
        {
            set { _Status = value; }
            get { return _Status; }
        }

        /// <summary>
        /// The five known values map to localized keys in order from 0 to 4. Any other number,
        /// including negatives, gets the unknown-status key rather than throwing.
        /// </summary>
        public string StatusName
        {
            get
            {
                if (_Status==0)
                {
                    return BaseEntity.LocalizeString("未开始");
                }
                else if (_Status == 1)
                {
                    return BaseEntity.LocalizeString("待开仓");
                }
                else if (_Status == 2)
                {
                    return BaseEntity.LocalizeString("开仓待确认");
                }
                else if (_Status == 3)
                {
                    return BaseEntity.LocalizeString("待平仓");
                }
                else if (_Status == 4)
                {
                    return BaseEntity.LocalizeString("平仓待确认");
                }else
                {
                    return BaseEntity.LocalizeString("未知状态");
                }
            }
        }

        /// <summary>
        /// LastMessage,最后一条消息
        /// </summary>
        private string _LastMessage;
        public  string LastMessage
        {
            set{ _LastMessage=value;}
            get{return _LastMessage;}
        }

        /// <summary>
        /// InstrumentID,合约ID
        /// </summary>
        private string _InstrumentID;
        public  string InstrumentID
        {
            set{ _InstrumentID=value;}
            get{return _InstrumentID;}
        }

        /// <summary>
        /// HasReinforceTimes,已补仓次
        /// </summary>
        private int   _HasReinforceTimes;
        /// <summary>
        /// Shown after "No." in PositionDetails. Nothing in this class increments it or compares it
        /// with the number of ReinforceConfig entries.
        /// </summary>
        public int HasReinforceTimes
        {
            set { _HasReinforceTimes = value; }
            get { return _HasReinforceTimes; }
        }

        /// <summary>
        /// KlineType,K线幅度类型
        /// </summary>
        private int   _KlineType;
        public int KlineType
        {
            set { _KlineType = value; }
            get { return _KlineType; }
        }

        /// <summary>
        /// StopOpen,止损后不再开仓
        /// </summary>
        private int   _StopOpen;
        public int StopOpen
        {
            set { _StopOpen = value; }
            get { return _StopOpen; }
        }

        /// <summary>
        /// DropAmt,下跌额度
        /// </summary>
        private decimal _DropAmt;
        public decimal  DropAmt
        {
            set{ _DropAmt=value;}
            get{return _DropAmt;}
        }

        /// <summary>
        /// OpenDirect,开仓方向
        /// </summary>
        private int   _OpenDirect;
        public int OpenDirect
        {
            set { _OpenDirect = value; }
            get { return _OpenDirect; }
        }

        /// <summary>
        /// IndicatorName,指标名称
        /// </summary>
        private string _IndicatorName;
        /// <summary>
        /// The getter turns null into an empty string, so readers can call string methods on it
        /// without a null check. An explicitly stored empty string is returned as is.
        /// </summary>
        public  string IndicatorName
        {
            set { _IndicatorName = value; }
            get {
                if (_IndicatorName == null)
                {
                    return "";
                }else
                {
                    return _IndicatorName;
                }
            }
        }

        /// <summary>
        /// IndicatorKline,指标K线
        /// </summary>
        private int   _IndicatorKline;
        public int IndicatorKline
        {
            set { _IndicatorKline = value; }
            get { return _IndicatorKline; }
        }

        /// <summary>
        /// OrderPriceFloat,下单价格浮动
        /// </summary>
        private decimal _OrderPriceFloat;
        public decimal  OrderPriceFloat
        {
            set{ _OrderPriceFloat=value;}
            get{return _OrderPriceFloat;}
        }

        /// <summary>
        /// EnablePreOpen,启用预挂开仓
        /// </summary>
        private int      _EnablePreOpen;
        public  int     EnablePreOpen
        {
            set{ _EnablePreOpen=value;}
            get{return _EnablePreOpen;}
        }

        /// <summary>
        /// PreOpenPriceDiff,预开价格差
        /// </summary>
        private decimal _PreOpenPriceDiff;
        public  decimal PreOpenPriceDiff
        {
            set{ _PreOpenPriceDiff=value;}
            get{return _PreOpenPriceDiff;}
        }
        
        /// <summary>
        /// EnablePreClose,启用预挂平仓
        /// </summary>
        private int      _EnablePreClose;
        public  int     EnablePreClose
        {
            set{ _EnablePreClose=value;}
            get{return _EnablePreClose;}
        }

        /// <summary>
        /// PreClosePriceDiff,预平价格差
        /// </summary>
        private decimal _PreClosePriceDiff;
        public  decimal PreClosePriceDiff
        {
            set{ _PreClosePriceDiff=value;}
            get{return _PreClosePriceDiff;}
        }
        
        /// <summary>
        /// PreOpenData,预开仓 单,价格,状态
        /// </summary>
        private string _PreOpenData;
        public  string PreOpenData
        {
            set{ _PreOpenData=value;}
            get{return _PreOpenData;}
        }

        /// <summary>
        /// Parses PreOpenData into a new ContractPreOrderInfo on each read. The field order is
        /// price, amount, order id, order type, so "105.5,3,A1,1" gives OrderPrice 105.5, TicketAmt
        /// 3, OrderID "A1" and OrderType 1.
        /// </summary>
        public ContractPreOrderInfo PreOpenInfo
        {
            get
            {

                ContractPreOrderInfo tempInfo = new ContractPreOrderInfo();

                // Null, empty, or shorter than three characters counts as no order: OrderID
                // becomes "" and the other fields keep the new object's defaults.
                if (_PreOpenData == null || _PreOpenData == "" || _PreOpenData.Length<3)
                {
                    tempInfo.OrderID = "";
                    return tempInfo;
                }
                string[] tempArr = _PreOpenData.Split(',');
                // Fewer than four comma-separated parts also means no order. More than four are
                // accepted, and the extras are ignored.
                if (tempArr.Length >= 4)
                {
                    // Convert.ToDecimal and Convert.ToInt32 without a format provider use the
                    // current culture. A non-numeric price, amount or type makes the property
                    // throw FormatException instead of returning an empty order.
                    tempInfo.OrderPrice = Convert.ToDecimal(tempArr[0]);
                    tempInfo.TicketAmt = Convert.ToInt32(tempArr[1]);
                    tempInfo.OrderID = tempArr[2];
                    tempInfo.OrderType = Convert.ToInt32(tempArr[3]);
                }
                else {

                    tempInfo.OrderID = "";
                }

                return tempInfo;
                
            }
        }

        /// <summary>
        /// PreCloseData,预平仓 单,价格,状态
        /// </summary>
        private string _PreCloseData;
        /// <summary>
        /// Uses the same comma format as PreOpenData and is parsed by PreCloseInfo.
        /// </summary>
        public  string PreCloseData
        {
            set{ _PreCloseData=value;}
            get{return _PreCloseData;}
        }

        /// <summary>
        /// PreClosePositionAmt,预平仓持仓量
        /// </summary>
        private decimal _PreClosePositionAmt;
        /// <summary>
        /// Stored separately from PreCloseData; PreCloseInfo neither reads nor fills it.
        /// </summary>
        public  decimal PreClosePositionAmt
        {
            set{ _PreClosePositionAmt=value;}
            get{return _PreClosePositionAmt;}
        }

        /// <summary>
        /// Mirror of PreOpenInfo over PreCloseData, with the same length and part-count checks,
        /// field order, culture-dependent parsing and exceptions. An OrderID of "" means no
        /// pre-close order is recorded.
        /// </summary>
        public ContractPreOrderInfo PreCloseInfo
        {
            get
            {

                ContractPreOrderInfo tempInfo = new ContractPreOrderInfo();

                if (_PreCloseData == null || _PreCloseData == "" || _PreCloseData.Length<3)
                {
                    tempInfo.OrderID = "";
                    return tempInfo;
                }
                string[] tempArr = _PreCloseData.Split(',');
                if (tempArr.Length >= 4)
                {
                    tempInfo.OrderPrice = Convert.ToDecimal(tempArr[0]);
                    tempInfo.TicketAmt = Convert.ToInt32(tempArr[1]);
                    tempInfo.OrderID = tempArr[2];
                    tempInfo.OrderType=Convert.ToInt32(tempArr[3]);
                }
                else
                {
                    tempInfo.OrderID = "";
                }

                return tempInfo;

            }
        }

        /// <summary>
        /// EnableTimeForbidden,启用时间屏蔽
        /// </summary>
        private int     _EnableTimeForbidden;
        public  int     EnableTimeForbidden
        {
            set{ _EnableTimeForbidden=value;}
            get{return _EnableTimeForbidden;}
        }

        /// <summary>
        /// ForbiddenStartTime,屏蔽时间-开始
        /// </summary>
        private DateTime   _ForbiddenStartTime;
        /// <summary>
        /// ForbiddenStartTime and ForbiddenEndTime are stored as given. No member here checks that
        /// start comes before end, or uses them together with EnableTimeForbidden.
        /// </summary>
        public DateTime ForbiddenStartTime
        {
            set { _ForbiddenStartTime = value; }
            get { return _ForbiddenStartTime; }
        }

        /// <summary>
        /// ForbiddenEndTime,屏蔽时间-结束
        /// </summary>
        private DateTime   _ForbiddenEndTime;
        public DateTime ForbiddenEndTime
        {
            set { _ForbiddenEndTime = value; }
            get { return _ForbiddenEndTime; }
        }

        /// <summary>
        /// OrignLeverageType,初始杠杆倍数
        /// </summary>
        private int   _OrignLeverageType;
        public int OrignLeverageType
        {
            set { _OrignLeverageType = value; }
            get { return _OrignLeverageType; }
        }

        /// <summary>
        /// AutoChangeLever,直亏损时候改变杠杆
        /// </summary>
        private decimal   _ChangeLeverageLoss;
        public decimal ChangeLeverageLoss
        {
            set { _ChangeLeverageLoss = value; }
            get { return _ChangeLeverageLoss; }
        }

        /// <summary>
        /// StopLoopAfterLoss,盈亏后不再循环
        /// </summary>
        private int   _StopLoopAfterLoss;
        public int StopLoopAfterLoss
        {
            set { _StopLoopAfterLoss = value; }
            get { return _StopLoopAfterLoss; }
        }

        /// <summary>
        /// DynamicTimeEnable,动态时间间隔
        /// </summary>
        private int   _DynamicTimeEnable;
        public int DynamicTimeEnable
        {
            set { _DynamicTimeEnable = value; }
            get { return _DynamicTimeEnable; }
        }

        /// <summary>
        /// RobotID,策略ID
        /// </summary>
        private string     _PloyID;
        public  string     PloyID
        {
            set{ _PloyID=value;}
            get{return _PloyID;}
        }

        /// <summary>
        /// Returns "" for a null or empty PloyID and otherwise adds a prefix, so PloyID "12" shows
        /// as "No.12". Whitespace-only IDs are not treated as empty.
        /// </summary>
        public string   PloyFollowDesc
        {
            get {
                if (_PloyID == null || _PloyID == "")
                {
                    return "";
                }
                else {
                    return "No." + _PloyID;
                }
            }
        }

        /// <summary>
        /// MaxLossProfitsPercent,统计止盈率
        /// </summary>
        private decimal _MaxLossProfitsPercent;
        public  decimal MaxLossProfitsPercent
        {
            set{ _MaxLossProfitsPercent=value;}
            get{return _MaxLossProfitsPercent;}
        }

        /// <summary>
        /// MinLossProfitsPercent,统计止损率
        /// </summary>
        private decimal _MinLossProfitsPercent;
        public  decimal MinLossProfitsPercent
        {
            set{ _MinLossProfitsPercent=value;}
            get{return _MinLossProfitsPercent;}
        }

        /// <summary>
        /// MarketOrderEnabled,市价开仓
        /// </summary>
        private int     _MarketOrderEnabled;
        public  int     MarketOrderEnabled
        {
            set{ _MarketOrderEnabled=value;}
            get{return _MarketOrderEnabled;}
        }

        /// <summary>
        /// StopOpenTimeAfterLoss,盈利多久后不再开仓
        /// </summary>
        private int _StopOpenTimeAfterLoss;
        public  int StopOpenTimeAfterLoss
        {
            set{ _StopOpenTimeAfterLoss=value;}
            get{return _StopOpenTimeAfterLoss;}
        }

        /// <summary>
        /// OpenGridPosition,网格开仓位
        /// </summary>
        private int     _OpenGridPosition;
        public  int     OpenGridPosition
        {
            set{ _OpenGridPosition=value;}
            get{return _OpenGridPosition;}
        }

        /// <summary>
        /// RevTrendAmtRate,顺势合约张数比
        /// </summary>
        private decimal _RevTrendAmtRate;
        public  decimal RevTrendAmtRate
        {
            set{ _RevTrendAmtRate=value;}
            get{return _RevTrendAmtRate;}
        }

        /// <summary>
        /// CreateTime,创建时间
        /// </summary>
        private DateTime   _CreateTime;
        /// <summary>
        /// Plain timestamp with no default, so an unassigned value is DateTime.MinValue.
        /// </summary>
        public DateTime CreateTime
        {
            set { _CreateTime = value; }
            get { return _CreateTime; }
        }

        #endregion
        //机器人策略信息-----------------------------------------------------------<<<<<<<<<<<<<

    }
}
