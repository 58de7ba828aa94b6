/*
 * Carries the summary figures of one backtest report row: a title, the extremes of average hold
 * price, hold amount and hold size, unrealized loss and profit as amounts and as percents, and
 * realized loss and profit. Every property is a plain get/set over its own field, with no derived
 * values and no checks between fields.
 */
namespace Entity
{
    /// <summary>
    /// No constructor is declared, so a new item has a null TitleName and every figure at zero; a
    /// report that is only partly filled shows zero for the rest rather than an absent value.
    /// </summary>
    public class BackTestReportItemInfo
    {
        private string _TitleName;
        /// <summary>
        /// 标题名称
        /// </summary>
        public string TitleName
        {
            set { _TitleName = value; }
            get { return this._TitleName; }
        }

        /// <summary>
        /// MinHoldPrice and MaxHoldPrice are stored independently, and nothing ensures the minimum
        /// is not above the maximum.
        /// </summary>
        private decimal _MinHoldPrice;
        /// <summary>
        /// 最小持仓均价
        /// </summary>
        public decimal MinHoldPrice
        {
            set { _MinHoldPrice = value; }
            get { return this._MinHoldPrice; }
        }

        private decimal _MaxHoldPrice;
        /// <summary>
        /// 最大持仓均价
        /// </summary>
        public decimal MaxHoldPrice
        {
            set { _MaxHoldPrice = value; }
            get { return this._MaxHoldPrice; }
        }


        private decimal _MaxHoldAmt;
        /// <summary>
        /// 最大持仓额
        /// </summary>
        public decimal MaxHoldAmt
        {
            set { _MaxHoldAmt = value; }
            get { return this._MaxHoldAmt; }
        }

        private decimal _MaxHoldSize;
        /// <summary>
        /// 最大持仓量
        /// </summary>
        public decimal MaxHoldSize
        {
            set { _MaxHoldSize = value; }
            get { return this._MaxHoldSize; }
        }

        /// <summary>
        /// Amounts and percents are separate fields, and no percent is computed from its amount
        /// here, so the caller must fill both.
        /// </summary>
        private decimal _MaxUnrealizedLoss;
        /// <summary>
        /// 最大未实现亏损额
        /// </summary>
        public decimal MaxUnrealizedLoss
        {
            set { _MaxUnrealizedLoss = value; }
            get { return this._MaxUnrealizedLoss; }
        }

        private decimal _MaxUnrealizedProfit;
        /// <summary>
        /// 最大未实现盈利额
        /// </summary>
        public decimal MaxUnrealizedProfit
        {
            set { _MaxUnrealizedProfit = value; }
            get { return this._MaxUnrealizedProfit; }
        }

        private decimal _MaxUnrealizedLossPercent;
        /// <summary>
        /// 最大未实现亏损比例
        /// </summary>
        public decimal MaxUnrealizedLossPercent
        {
            set { _MaxUnrealizedLossPercent = value; }
            get { return this._MaxUnrealizedLossPercent; }
        }

        private decimal _MaxUnrealizedProfitPercent;
        /// <summary>
        /// 最大未实现盈利比例
        /// </summary>
        public decimal MaxUnrealizedProfitPercent
        {
            set { _MaxUnrealizedProfitPercent = value; }
            get { return this._MaxUnrealizedProfitPercent; }
        }

        /// <summary>
        /// No sign convention for losses is applied here; the value is returned exactly as stored.
        /// </summary>
        private decimal _MaxLoss;
        /// <summary>
        /// 最大亏损
        /// </summary>
        public decimal MaxLoss
        {
            set { _MaxLoss = value; }
            get { return this._MaxLoss; }
        }

        private decimal _MaxProfit;
        /// <summary>
        /// 最大盈利
        /// </summary>
        public decimal MaxProfit
        {
            set { _MaxProfit = value; }
            get { return this._MaxProfit; }
        }

    }

}
