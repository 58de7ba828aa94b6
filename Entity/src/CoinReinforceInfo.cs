/*
 * Holds the coin reinforcement settings of a strategy: how extra funds are sized, what share of
 * principal to add normally and on a pullback, and the drop range with its return value.
 */
namespace Entity
{
    /// <summary>
    /// 策略配置参数-币种增强配置
    /// </summary>
    public class CoinReinforceInfo
    {
        /// <summary>
        /// 0 means equal amount and 1 means equal ratio; other values are accepted without checks.
        /// </summary>
        private int _ReinforceFeeType;
        /// <summary>
        /// 增强资金类型 0：等金额，1：等比例
        /// </summary>
        public int ReinforceFeeType
        {
            set { _ReinforceFeeType = value; }
            get { return this._ReinforceFeeType; }
        }

        private decimal _ReinforceRate;
        /// <summary>
        /// 等比例调整时的比例
        /// </summary>
        public decimal ReinforceRate
        {
            set { _ReinforceRate = value; }
            get { return this._ReinforceRate; }
        }

        private decimal _ReinforcePercent;
        /// <summary>
        /// 增强投入本金的比例
        /// </summary>
        public decimal ReinforcePercent
        {
            set {
                _ReinforcePercent = value;
            }
            get {
                // A stored zero, including the default before any assignment, reads as 0.1, so
                // zero cannot be expressed; setting 0.25 reads back as 0.25.
                if (_ReinforcePercent == 0.0m)
                {
                    return 0.1m;
                }
                return _ReinforcePercent; 
            }
        }

        private decimal _ReinforcePercentBack;
        /// <summary>
        /// 回调时的增强投入本金的比例
        /// </summary>
        public decimal ReinforcePercentBack
        {
            set { _ReinforcePercentBack = value; }
            // Unlike ReinforcePercent, this has no fallback, so it reads 0 until set.
            get { return _ReinforcePercentBack; }
        }

        private decimal _DropMax;
        /// <summary>
        /// 下跌增强比例 最大值
        /// </summary>
        public decimal DropMax
        {
            set { _DropMax = value; }
            get { return this._DropMax; }
        }

        /// <summary>
        /// DropMin, DropMax and DropBack are independent, and no check keeps DropMin at or below
        /// DropMax.
        /// </summary>
        private decimal _DropMin;
        /// <summary>
        /// 下跌增强比例 最小值
        /// </summary>
        public decimal DropMin
        {
            set { _DropMin = value; }
            get { return this._DropMin; }
        }

        private decimal _DropBack;
        /// <summary>
        /// 下跌增强比例回归值
        /// </summary>
        public decimal DropBack
        {
            set { _DropBack = value; }
            get { return this._DropBack; }
        }
    }

}
