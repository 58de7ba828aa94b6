/*
 * Exposes the OKEx contract operations for platform code oks, forwarding each call to OKCUtils
 * with oks first. The shared code then uses the swap path and the USD quote.
 */
using Entity;

namespace DataProcess
{
    /// <summary>
    /// OKEx币本位永续合约(oks, BTC-USD-SWAP). 与okc同一套OKEx v3合约接口, 见OKCUtils; 接口地址: App.config的ApiUrl_oks, 默认https://www.okex.com
    /// </summary>
    public static class OKSUtils
    {
        /// <summary>
        /// Because oks is a swap code, opening orders post leverage to the instrument's own
        /// accounts path with side 3.
        /// </summary>
        public static bool PlaceContract(ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            return OKCUtils.Place("oks", ref order_id, coinName, timeType, leverage, amount, price, opentype, apiKey, apiSecret, publicKey, matchPrice, ref new_amount, ref new_price, ref new_tick, ref error);
        }

        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            // For this USD-quoted code, the balance list skips the USDT account and keeps every
            // other currency.
            return OKCUtils.Balances("oks", amount, account, ref errMsg);
        }

        public static CoinsContractInfo[] GetPositions(CoinsAccountInfo account, ref string errMsg)
        {
            return OKCUtils.Positions("oks", account, ref errMsg);
        }

        public static ContractPreOrderInfo[] GetOpenOrders(CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            return OKCUtils.OpenOrders("oks", account, coinName, timeType, ref errMsg);
        }

        public static bool CancelOrder(CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            return OKCUtils.Cancel("oks", account, coinName, timeType, orderId, ref errMsg);
        }

        /// <summary>
        /// Depth for a swap code is read from the /depth endpoint of the matched instrument.
        /// </summary>
        public static bool GetDepth(string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            return OKCUtils.Depth("oks", coinName, timeType, ref bids, ref asks, ref errMsg);
        }
    }
}
