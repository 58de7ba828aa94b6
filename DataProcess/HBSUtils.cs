/*
 * Gives the perpetual swap the same adapter interface by forwarding each call to HBCUtils's
 * internal methods with code hbs. That code switches paths to the swap API and identifies
 * contracts by contract_code instead of symbol.
 */
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 火币币本位永续合约(hbs, /swap-api/v1/swap_*, 合约代码如BTC-USD). 与hbc同属火币合约接口, 见HBCUtils;
    /// 接口地址: App.config的ApiUrl_hbs, 默认https://api.hbdm.com
    /// </summary>
    public static class HBSUtils
    {
        /// <summary>
        /// timeType is still forwarded because the contract lookup compares it with
        /// ContractHttp.Term of each swap entry's contract_type.
        /// </summary>
        public static bool PlaceContract(ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, string privateKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            return HBCUtils.Place("hbs", ref order_id, coinName, timeType, leverage, amount, price, opentype, apiKey, apiSecret, matchPrice, ref new_amount, ref new_price, ref new_tick, ref error);
        }

        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            // Balances come from the swap account_info endpoint and are summed the same way as for
            // delivery contracts.
            return HBCUtils.Balances("hbs", amount, account, ref errMsg);
        }

        public static CoinsContractInfo[] GetPositions(CoinsAccountInfo account, ref string errMsg)
        {
            return HBCUtils.Positions("hbs", account, ref errMsg);
        }

        public static ContractPreOrderInfo[] GetOpenOrders(CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            return HBCUtils.OpenOrders("hbs", account, coinName, timeType, ref errMsg);
        }

        public static bool CancelOrder(CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            return HBCUtils.Cancel("hbs", account, coinName, timeType, orderId, ref errMsg);
        }

        /// <summary>
        /// Depth ignores timeType and builds the code as coin plus -USD, e.g. eth gives ETH-USD.
        /// </summary>
        public static bool GetDepth(string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            return HBCUtils.Depth("hbs", coinName, timeType, ref bids, ref asks, ref errMsg);
        }
    }
}
