/*
 * Holds one order record: the rule that produced it, the platform and account, the coin pair, the
 * order type and status, the traded amount and price, profit, fee and settlement flags, and links
 * to related records by ID. Most members are plain get/set properties. The derived ones are Symbol
 * and TradePair (the two coin names with and without a slash), the *Name label properties,
 * InstrumentID (read out of TradeRemark) and ProfitsPercent. ProfitsPercent turns ProfitsAmt into
 * a percentage string in one of two ways, depending on LeverageType. No setter validates or
 * cross-checks its value.
 */
using System;

namespace Entity
{
	/// <summary>
	/// CoinsRecord 的摘要说明
	/// </summary>
	public class CoinsRecordInfo
	{
        private long _ID;
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _RuleType;
        /// <summary>
        /// 规则类型
        /// </summary>
        public int RuleType
        {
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
                // Codes 0 to 8 each have a label; any other value, such as 9 or -1, gets the
                // unknown-type label.
                if (_RuleType == 0) { return BaseEntity.LocalizeString("高频交易"); }
                else if (_RuleType == 1) { return BaseEntity.LocalizeString("常规买入"); }
                else if (_RuleType == 2) { return BaseEntity.LocalizeString("常规卖出"); }
                else if (_RuleType == 3) { return BaseEntity.LocalizeString("对冲卖出"); }
                else if (_RuleType == 4) { return BaseEntity.LocalizeString("对冲买入"); }
                else if (_RuleType == 5) { return BaseEntity.LocalizeString("趋势交易"); }
                else if (_RuleType == 6) { return BaseEntity.LocalizeString("挖矿刷单"); }
                else if (_RuleType == 7) { return BaseEntity.LocalizeString("自动抛扫货"); }
                else if (_RuleType == 8) { return BaseEntity.LocalizeString("高频合约"); }

                return BaseEntity.LocalizeString("未知类型");
            }
        }

        private string _RecordGID;
        public string RecordGID
        {
            get { return _RecordGID; }
            set { _RecordGID = value; }
        }

        private string _ApiBillID;
        /// <summary>
        /// 平台订单ID
        /// </summary>
        public string ApiBillID
        {
            get { return _ApiBillID; }
            set { _ApiBillID = value; }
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
            // Unlike CoinsPriceInfo.Symbol, this joins the names even when one is null or empty,
            // so with only "AAA" set it gives "AAA/".
            get { return this._CoinsName + "/" + this._EqualCoinName; }
        }
        /// <summary>
        /// 交易对
        /// </summary>
        public string TradePair
        {
            // The same names with no separator, so "AAA" and "BBB" give "AAABBB". The boundary
            // between the two names cannot be recovered from this string.
            get { return this._CoinsName + this._EqualCoinName; }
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
                // 0 and 1 are buy and sell, and 2 and 3 are contract open and close, which
                // InstrumentID also treats specially. Any other code gets the unknown label.
                if (_RecordType == 0) { return BaseEntity.LocalizeString("买入"); }
                else if (_RecordType == 1) { return BaseEntity.LocalizeString("卖出"); }
                else if (_RecordType == 2) { return BaseEntity.LocalizeString("合约开仓"); }
                else if (_RecordType == 3) { return BaseEntity.LocalizeString("合约平仓"); }
                return BaseEntity.LocalizeString("未知");
            }
        }

        private decimal _TradeCoinAmt;
        /// <summary>
        /// 交易币数
        /// </summary>
        public decimal TradeCoinAmt
        {
            get { return _TradeCoinAmt; }
            set { _TradeCoinAmt = value; }
        }
        private decimal _TradePrice;
        /// <summary>
        /// 交易价
        /// </summary>
        public decimal TradePrice
        {
            get { return _TradePrice; }
            set { _TradePrice = value; }
        }
        private int _Status;
        /// <summary>
        /// 状态：0-待确定 1-部分完成 2-全部完成 3-撤销订单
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
                // Any value outside 0 to 3 gets the unknown label.
                if (_Status == 0) { return BaseEntity.LocalizeString("待确定"); }
                else if (_Status == 1) { return BaseEntity.LocalizeString("部分完成"); }
                else if (_Status == 2) { return BaseEntity.LocalizeString("全部完成"); }
                else if (_Status == 3) { return BaseEntity.LocalizeString("撤消订单"); }
                return BaseEntity.LocalizeString("未知");
            }
        }

        private string _TradeRemark;
        /// <summary>
        /// 交易备注
        /// </summary>
        public string TradeRemark
        {
            get { return _TradeRemark; }
            set { _TradeRemark = value; }
        }
        /// <summary>
        /// 合约标识
        /// </summary>
        public string InstrumentID
        {
            get
            {
                // A null remark gives "". A remark containing '|' yields the text before the first
                // '|': "X1|note" gives "X1", and "|note" gives "".
                if (_TradeRemark != null)
                {
                    if (_TradeRemark.IndexOf("|") > -1)
                    {
                        string[] splitRemark = _TradeRemark.Split('|');
                        // Always true once a '|' has been found, because Split then returns at
                        // least two parts; the first part may be empty.
                        if (splitRemark.Length >= 2)
                        {
                            return splitRemark[0];
                        }
                    }
                    else
                    {
                        // With no separator, the whole remark counts as the instrument only for
                        // contract open (2) and close (3); other types give "".
                        if (_RecordType == 2 || _RecordType == 3) {
                            return _TradeRemark;
                        }
                    }
                }
                return "";
            }
        }

        private decimal _ProfitsAmt;
        /// <summary>
        /// 订单收益
        /// </summary>
        public decimal ProfitsAmt
        {
            get { return _ProfitsAmt; }
            set { _ProfitsAmt = value; }
        }
        public string ProfitsPercent
        {
            get {
                // Returns a string ending in "%". Either branch returns "0%" when the profit is 0
                // or when the coin amount or price is not positive.
                if (_LeverageType > 0)
                {
                    if (_ProfitsAmt != 0 && _TradeCoinAmt > 0 && _TradePrice > 0)
                    {
                        // Profit per coin, scaled to percent and multiplied by the leverage.
                        // ProfitsAmt 3, TradeCoinAmt 100 and LeverageType 10 give 3 / 100 * 100 *
                        // 10 = 30 before BaseEntity.RoundDecimal with 2 and the "%" suffix.
                        // TradePrice is checked before this line but is not part of the formula.
                        return BaseEntity.RoundDecimal(_ProfitsAmt / _TradeCoinAmt * 100 * _LeverageType, 2) + "%";
                    }
                    else
                    {
                        return "0%";
                    }
                }
                else
                {
                    if (_ProfitsAmt != 0 && _TradeCoinAmt > 0 && _TradePrice > 0)
                    {
                        // Capital is the traded value minus the profit. Amount 2, price 55 and
                        // profit 10 give 2 * 55 - 10 = 100, so the result is 10 / 100 * 100 = 10
                        // before rounding.
                        decimal tmpCapital = _TradeCoinAmt * _TradePrice - _ProfitsAmt;
                        // Avoids dividing by zero when the profit exactly equals the traded value,
                        // as with amount 1, price 10 and profit 10. A profit larger than the
                        // traded value makes the capital negative, so a profit of 20 on a value of
                        // 10 reads as -200%.
                        if (tmpCapital != 0)
                        {
                            return BaseEntity.RoundDecimal(_ProfitsAmt / tmpCapital * 100, 2) + "%";
                        }
                        else
                        {
                            return "0%";
                        }
                    }
                    else
                    {
                        return "0%";
                    }
                }
            }
        }


        private int _CancelConfirmed;
        /// <summary>
        /// 撤销确认：0-否 1-是
        /// </summary>
        public int CancelConfirmed
        {
            get { return _CancelConfirmed; }
            set { _CancelConfirmed = value; }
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
        private int _SaleStatus;
        /// <summary>
        /// 卖出状态：0-未卖出 1-已卖出(挖矿刷单赎回状态)
        /// </summary>
        public int SaleStatus
        {
            get { return _SaleStatus; }
            set { _SaleStatus = value; }
        }
        private long _SaleRecordID;
        /// <summary>
        /// 卖出的订单ID(挖矿刷单赎回状态)
        /// </summary>
        public long SaleRecordID
        {
            // SaleRecordID and ReverseID are plain long IDs that are 0 when unset; nothing here
            // looks up the records they refer to.
            get { return _SaleRecordID; }
            set { _SaleRecordID = value; }
        }
        private long _ReverseID;
        /// <summary>
        /// 对冲订单ID
        /// </summary>
        public long ReverseID
        {
            get { return _ReverseID; }
            set { _ReverseID = value; }
        }

        /// <summary>
        /// Decimal, and its sign selects ProfitsPercent's formula. Any value above 0, fractional
        /// ones included, takes the leveraged branch; 0 or below uses the capital-based one.
        /// </summary>
        private decimal _LeverageType;
        /// <summary>
        /// 杠杆倍数
        /// </summary>
        public decimal LeverageType
        {
            get { return _LeverageType; }
            set { _LeverageType = value; }
        }

        private int _TradeFeeUnCheckout;
        /// <summary>
        /// 手续费结算状态: 0-未结算 1-已结算
        /// </summary>
        public int TradeFeeUnCheckout
        {
            get { return _TradeFeeUnCheckout; }
            set { _TradeFeeUnCheckout = value; }
        }

        private int _PloyFeeUnCheckout;
        /// <summary>
        /// 策略费结算状态: 0-未结算 1-已结算
        /// </summary>
        public int PloyFeeUnCheckout
        {
            get { return _PloyFeeUnCheckout; }
            set { _PloyFeeUnCheckout = value; }
        }

        private string _PloyID;
        /// <summary>
        /// 订单策略(存储策略订单ID)
        /// </summary>
        public string PloyID
        {
            get { return _PloyID; }
            set { _PloyID = value; }
        }

        private int _IsConfirmed;
        /// <summary>
        /// 处理确认：0-未知 1-已确认 -1-去两端确认
        /// </summary>
        public int IsConfirmed
        {
            get { return _IsConfirmed; }
            set { _IsConfirmed = value; }
        }

        private int _PositionOrder;
        /// <summary>
        /// 合约平仓标识：0-未知 1-平多 2-平空
        /// </summary>
        public int PositionOrder
        {
            get { return _PositionOrder; }
            set { _PositionOrder = value; }
        }

        private decimal _TradeFee;
        /// <summary>
        /// 交易手续费
        /// </summary>
        public decimal TradeFee
        {
            // Not subtracted by this class; ProfitsPercent uses ProfitsAmt exactly as set.
            get { return _TradeFee; }
            set { _TradeFee = value; }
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
