/*
 * Holds one coin balance for an account on a platform: the free and locked amounts, plus the
 * coin's equivalent value in USDT, ETH and BTC. The equivalents are stored fields filled by the
 * caller, not computed here from the balances or from prices, so they stay at zero until set.
 */
namespace Entity
{
    public class CoinsBalanceInfo
    {
        private string _ApiCode;
        /// <summary>
        /// 平台编码
        /// </summary>
        public string ApiCode
        {
            set { _ApiCode = value; }
            get { return this._ApiCode; }
        }
        private long _AccountID;
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountID
        {
            set { _AccountID = value; }
            get { return this._AccountID; }
        }
        private string _CoinName;
        /// <summary>
        /// 币种名称
        /// </summary>
        public string CoinName
        {
            set { _CoinName = value; }
            get { return this._CoinName; }
        }
        /// <summary>
        /// FreeBalance and LockedBalance are separate, and there is no total property; the full
        /// holding is their sum, so 1.5 free plus 0.5 locked makes 2.
        /// </summary>
        private decimal _FreeBalance;
        /// <summary>
        /// 币的可用余额
        /// </summary>
        public decimal FreeBalance
        {
            set { _FreeBalance = value; }
            get { return this._FreeBalance; }
        }
        private decimal _LockedBalance;
        /// <summary>
        /// 币的冻结余额
        /// </summary>
        public decimal LockedBalance
        {
            set { _LockedBalance = value; }
            get { return this._LockedBalance; }
        }
        /// <summary>
        /// Not kept in sync with the other equivalents, and changing a balance does not update it.
        /// </summary>
        private decimal _USDTBalance;
        /// <summary>
        /// 等值的USDT余额
        /// </summary>
        public decimal USDTBalance
        {
            set { _USDTBalance = value; }
            get { return this._USDTBalance; }
        }

        private decimal _ETHBalance;
        /// <summary>
        /// 等值的ETH余额
        /// </summary>
        public decimal ETHBalance
        {
            set { _ETHBalance = value; }
            get { return this._ETHBalance; }
        }
        private decimal _BTCBalance;
        /// <summary>
        /// 等值的BTC余额
        /// </summary>
        public decimal BTCBalance
        {
            set { _BTCBalance = value; }
            get { return this._BTCBalance; }
        }
    }

}
