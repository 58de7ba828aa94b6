/*
 * Forwards each public entry point to the matching internal method of BGUUtils with platform code
 * "bgs". That code selects the dmcbl product type, the bgs address setting and the coin-margined
 * sizing flag in Place.
 */
using Entity;

namespace DataProcess
{
    /// <summary>
    /// BitGet币本位永续合约(bgs, mix v1的dmcbl, 合约如BTCUSD_DMCBL, 保证金为该币). 与bgu同一套接口, 见BGUUtils;
    /// 接口地址: App.config的ApiUrl_bgs, 默认https://api.bitget.com
    /// </summary>
    public static class BGSUtils
    {
        public static CoinsPriceInfo[] GetSymbols()
        {
            return BGUUtils.Symbols("bgs");
        }

        /// <summary>
        /// This is not a broker rebate check: for this platform it only confirms through
        /// BGUUtils.CanTrade that the key works and has trade permission.
        /// </summary>
        public static bool IsCanRebate(CoinsAccountInfo account, ref string info)
        {
            return BGUUtils.CanTrade("bgs", account, ref info);
        }

        /// <summary>
        /// publicKey is passed on as the API passphrase, which BGUUtils puts in the
        /// ACCESS-PASSPHRASE header.
        /// </summary>
        public static bool PlaceContract(ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            return BGUUtils.Place("bgs", ref order_id, coinName, timeType, leverage, amount, price, opentype, apiKey, apiSecret, publicKey, matchPrice, ref new_amount, ref new_price, ref new_tick, ref error);
        }

        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            return BGUUtils.Balances("bgs", amount, account, ref errMsg);
        }

        public static CoinsContractInfo[] GetPositions(CoinsAccountInfo account, ref string errMsg)
        {
            return BGUUtils.Positions("bgs", account, ref errMsg);
        }

        public static ContractPreOrderInfo[] GetOpenOrders(CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            return BGUUtils.OpenOrders("bgs", account, coinName, timeType, ref errMsg);
        }

        public static bool CancelOrder(CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            return BGUUtils.Cancel("bgs", account, coinName, timeType, orderId, ref errMsg);
        }

        public static bool GetDepth(string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            return BGUUtils.Depth("bgs", coinName, timeType, ref bids, ref asks, ref errMsg);
        }
    }
}
