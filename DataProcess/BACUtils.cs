/*
 * Wraps the exchange's USDT-margined futures REST API behind the same static entry points the
 * other contract classes expose: symbol list, balances, rebate check, order placement, positions,
 * open orders, cancel and depth. Every request goes through Call, which delegates to the signing
 * helper in BAUtils with the platform code "bac". Methods that take a coin and term first load the
 * trading contracts from exchangeInfo and pick one with Find, then use its symbol and LOT_SIZE
 * step. Quantities move between lots and coins through that step: orders multiply lots by it and
 * positions and open orders divide by it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;
using FuncUtility;
using Newtonsoft.Json.Linq;

namespace DataProcess
{
    /// <summary>
    /// 币安U本位合约(bac, fapi). 签名与现货相同: 参数带timestamp, 以ApiSecret对参数串做HMAC-SHA256(signature),
    /// ApiKey放在X-MBX-APIKEY头. 双向持仓: positionSide为LONG/SHORT, 数量以币计, 一张为交易对的数量步长(LOT_SIZE).
    /// 接口地址: App.config的ApiUrl_bac, 默认https://fapi.binance.com
    /// </summary>
    public static class BACUtils
    {
        /// <summary>
        /// 请求; apiKey不为null时签名. 失败返回null并写errMsg(币安的code:msg)
        /// </summary>
        private static JToken Call(string method, string path, string query, string apiKey, string apiSecret, ref string errMsg)
        {
            // Only the platform code and fallback address differ from the spot wrapper, so
            // signing, the timestamp window and error handling are shared with BAUtils.
            return BAUtils.Call("bac", "https://fapi.binance.com", method, path, query, apiKey, apiSecret, ref errMsg);
        }

        /// <summary>
        /// 交易中的合约(exchangeInfo), 按交易所的合约名; 失败返回null
        /// </summary>
        private static Dictionary<string, JToken> Contracts(ref string errMsg)
        {
            // Unsigned public call; a failure leaves errMsg as written by Call and the method
            // returns null.
            JToken info = Call("GET", "/fapi/v1/exchangeInfo", "", null, null, ref errMsg);
            // Non-TRADING contracts are dropped here, so every caller that looks symbols up in
            // this map ignores them as well.
            return info == null ? null : info["symbols"].Where(s => (string)s["status"] == "TRADING").ToDictionary(s => (string)s["symbol"]);
        }

        /// <summary>
        /// Reads one field of the named filter from a contract's filters array, giving 0 when the
        /// contract has no filter of that type.
        /// </summary>
        private static decimal Filter(JToken s, string type, string field)
        {
            // FirstOrDefault takes the first filter whose filterType matches, for example
            // PRICE_FILTER for tickSize or LOT_SIZE for stepSize.
            JToken f = s["filters"].FirstOrDefault(x => (string)x["filterType"] == type);
            return f == null ? 0 : Utils.GetDecimal(f[field]);
        }

        /// <summary>
        /// 币种与期限对应的合约; 没有时返回null并写errMsg
        /// </summary>
        private static JToken Find(string coinName, string timeType, ref string errMsg)
        {
            Dictionary<string, JToken> all = Contracts(ref errMsg);
            // A contract matches when its baseAsset equals the upper-cased coin and
            // ContractHttp.Term of its contractType equals timeType; a failed Contracts call
            // passes null on to ContractHttp.Find.
            return ContractHttp.Find(all == null ? null : all.Values, x => (string)x["baseAsset"] == coinName.ToUpper() && ContractHttp.Term((string)x["contractType"]) == timeType,
                coinName, timeType, ref errMsg);
        }

        /// <summary>
        /// 合约列表: EqualCoinName为期限代码(永续PC), TradePair为合约名, MinAmt为数量步长, SettleCoin为保证金币种,
        /// PriceStep为价格步长对应PricePrecision的倍数; 失败返回null
        /// </summary>
        public static CoinsPriceInfo[] GetSymbols()
        {
            string err = "";
            try
            {
                Dictionary<string, JToken> all = Contracts(ref err);
                // Tickers are only requested when the contract list loaded, so one null check
                // covers both failures and err holds whichever message came first.
                JToken tickers = all == null ? null : Call("GET", "/fapi/v1/ticker/24hr", "", null, null, ref err);
                if (tickers == null)
                {
                    BaseProcess.DebugLog("bac GetSymbols:" + err);
                    return null;
                }
                // Keyed by symbol for the lookup below; a duplicate symbol would make ToDictionary
                // throw, and the catch then turns that into null.
                Dictionary<string, JToken> last = tickers.ToDictionary(t => (string)t["symbol"]);
                List<CoinsPriceInfo> list = new List<CoinsPriceInfo>();
                foreach (JToken s in all.Values)
                {
                    JToken t;
                    // A contract with no ticker leaves t null, and null last price and volume are
                    // passed to ExchangeHttp.Pair.
                    last.TryGetValue((string)s["symbol"], out t);
                    decimal tick = Filter(s, "PRICE_FILTER", "tickSize");
                    // The term from ContractHttp.Term takes the place of the quote coin, and the
                    // tick size gives the price decimals.
                    CoinsPriceInfo p = ExchangeHttp.Pair("bac", (string)s["baseAsset"], ContractHttp.Term((string)s["contractType"]), (string)s["symbol"],
                        ExchangeHttp.Decimals(tick), Filter(s, "LOT_SIZE", "stepSize"), t == null ? null : t["lastPrice"], t == null ? null : t["volume"]);
                    // The (int) cast truncates toward zero whatever fraction the tick leaves
                    // against ExchangeHttp.Step of the price precision.
                    p.PriceStep = (int)(tick / ExchangeHttp.Step(p.PricePrecision));
                    p.SettleCoin = (string)s["marginAsset"];
                    list.Add(p);
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                BaseProcess.DebugLog("bac GetSymbols:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 合约账户的保证金资产: 可用为availableBalance, 冻结为余额中占用的部分(持仓与挂单保证金); 失败返回null并写errMsg
        /// </summary>
        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            // Signed request; a null reply means errMsg was already filled by Call.
            JToken ret = Call("GET", "/fapi/v2/balance", "", account.ApiKey, account.ApiSecret, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            foreach (JToken b in ret)
            {
                decimal free = Utils.GetDecimal(b["availableBalance"]);
                // Frozen is balance minus availableBalance, clamped at zero; for example balance
                // 100 and available 70 give frozen 30, while available 110 gives 0.
                ExchangeHttp.AddBalance(sums, (string)b["asset"], free, Math.Max(0, Utils.GetDecimal(b["balance"]) - free));
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 账户能否给本软件的合约经纪商(BaseProcess.BacBrokerID)带来API返佣: 返佣有效且为该经纪商的新用户
        /// </summary>
        public static bool IsCanRebate(CoinsAccountInfo account, ref string info)
        {
            // The broker ID and type=1 are sent as query parameters, and a failed call reaches
            // Rebate as null, which returns false and keeps the error that Call put into info.
            return BAUtils.Rebate(Call("GET", "/fapi/v1/apiReferral/ifNewUser", "brokerId=" + BaseProcess.BacBrokerID + "&type=1", account.ApiKey, account.ApiSecret, ref info),
                "合约账户", ref info);
        }

        /// <summary>
        /// 合约下单(见ContractHttp.Size): opentype 1开多 2开空 3平多 4平空, leverage为杠杆倍数(开仓前设置),
        /// matchPrice为1时以市价成交, 否则为限价单. 成功时order_id为订单号; publicKey不用
        /// </summary>
        public static bool PlaceContract(ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            // Looking the contract up first supplies both the lot step and the tick size that
            // ContractHttp.Size needs to round the amount and price.
            JToken s = Find(coinName, timeType, ref error);
            decimal step = s == null ? 0 : Filter(s, "LOT_SIZE", "stepSize");
            // The flag passed as false is the one BGUUtils.Place sets only for bgs; when Size
            // fails, error holds its message and no request is sent.
            if (s == null || !ContractHttp.Size(amount, price, step, false, Filter(s, "PRICE_FILTER", "tickSize"), 1, ref new_amount, ref new_price, ref new_tick, ref error))
            {
                return false;
            }
            string symbol = (string)s["symbol"];
            // Leverage is set only for opening types, and if that call fails the order is not
            // placed.
            if (ContractHttp.IsOpen(opentype) && Call("POST", "/fapi/v1/leverage", "symbol=" + symbol + "&leverage=" + leverage, apiKey, apiSecret, ref error) == null)
            {
                return false;
            }
            bool isLong = ContractHttp.IsLong(opentype);
            // Side comes from comparing direction with open/close: opening a long or closing a
            // short gives BUY, and opening a short or closing a long gives SELL. The quantity is
            // new_tick lots times the step, for example 3 × 0.001 = 0.003.
            string q = "symbol=" + symbol + "&side=" + (isLong == ContractHttp.IsOpen(opentype) ? "BUY" : "SELL") + "&positionSide=" + (isLong ? "LONG" : "SHORT")
                + "&quantity=" + ExchangeHttp.Num(new_tick * step) + (matchPrice == 1 ? "&type=MARKET" : "&type=LIMIT&timeInForce=GTC&price=" + ExchangeHttp.Num(new_price));
            if (!string.IsNullOrEmpty(BaseProcess.BacBrokerID))
            {
                // The client order ID is "x-", the broker ID and the first 12 characters of
                // Utils.GID; with no broker ID configured the exchange assigns its own.
                q += "&newClientOrderId=x-" + BaseProcess.BacBrokerID + Utils.GID.Substring(0, 12);
            }
            JToken ret = Call("POST", "/fapi/v1/order", q, apiKey, apiSecret, ref error);
            // A reply without orderId counts as a failure even when Call did not report an error.
            if (ret == null || ret["orderId"] == null)
            {
                return false;
            }
            order_id = (string)ret["orderId"];
            return true;
        }

        /// <summary>
        /// 账户的全部持仓(positionRisk中数量不为0的); 失败返回null并写errMsg
        /// </summary>
        public static CoinsContractInfo[] GetPositions(CoinsAccountInfo account, ref string errMsg)
        {
            // Contracts are loaded before positionRisk so each position can be mapped back to its
            // coin, term and lot step; if they fail, positionRisk is not requested.
            Dictionary<string, JToken> all = Contracts(ref errMsg);
            JToken ret = all == null ? null : Call("GET", "/fapi/v2/positionRisk", "", account.ApiKey, account.ApiSecret, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            List<CoinsContractInfo> list = new List<CoinsContractInfo>();
            // Flat entries and symbols missing from the trading map are skipped.
            foreach (JToken p in ret.Where(x => Utils.GetDecimal(x["positionAmt"]) != 0 && all.ContainsKey((string)x["symbol"])))
            {
                JToken s = all[(string)p["symbol"]];
                decimal qty = Utils.GetDecimal(p["positionAmt"]);
                decimal lev = Utils.GetDecimal(p["leverage"]);
                // Isolated positions report their own margin; for cross margin it is |notional|
                // divided by leverage, with leverage 0 treated as 1. For example, notional -500 at
                // leverage 10 gives 50.
                decimal margin = (string)p["marginType"] == "isolated" ? Utils.GetDecimal(p["isolatedMargin"]) : Math.Abs(Utils.GetDecimal(p["notional"])) / (lev > 0 ? lev : 1);
                // In one-way mode (BOTH) the sign of positionAmt decides the direction; in hedge
                // mode positionSide does.
                bool isLong = (string)p["positionSide"] == "BOTH" ? qty > 0 : (string)p["positionSide"] == "LONG";
                // Lots are |positionAmt| divided by the step, for example 0.005 / 0.001 = 5, and
                // the margin goes through Utils.RoundDecimalDrop with 8 places.
                list.Add(ContractHttp.Position(account, (string)s["baseAsset"], ContractHttp.Term((string)s["contractType"]), isLong,
                    Math.Abs(qty) / Filter(s, "LOT_SIZE", "stepSize"), p["entryPrice"], Utils.RoundDecimalDrop(margin, 8), lev, (string)p["symbol"]));
            }
            return list.ToArray();
        }

        /// <summary>
        /// 合约的未成交委托; 失败返回null并写errMsg
        /// </summary>
        public static ContractPreOrderInfo[] GetOpenOrders(CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            JToken s = Find(coinName, timeType, ref errMsg);
            // The open-orders query is limited to the matched contract's symbol.
            JToken ret = s == null ? null : Call("GET", "/fapi/v1/openOrders", "symbol=" + s["symbol"], account.ApiKey, account.ApiSecret, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            decimal step = Filter(s, "LOT_SIZE", "stepSize");
            return ret.Select(o =>
            {
                // Any positionSide other than LONG is treated as short.
                bool isLong = (string)o["positionSide"] == "LONG";
                // BUY on a long or SELL on a short marks an opening order, and the other two
                // combinations mark closing orders; origQty is divided by the step to give lots.
                return ContractHttp.PreOrder(o["orderId"], o["price"], Utils.GetDecimal(o["origQty"]) / step, ContractHttp.OrderType(((string)o["side"] == "BUY") == isLong, isLong));
            }).ToArray();
        }

        /// <summary>
        /// 撤销合约的一个委托
        /// </summary>
        public static bool CancelOrder(CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            JToken s = Find(coinName, timeType, ref errMsg);
            // Returns true only when the contract is found and the DELETE returns a reply.
            return s != null && Call("DELETE", "/fapi/v1/order", "symbol=" + s["symbol"] + "&orderId=" + orderId, account.ApiKey, account.ApiSecret, ref errMsg) != null;
        }

        /// <summary>
        /// 合约的20档深度, bids与asks为"[[价格,数量],...]"
        /// </summary>
        public static bool GetDepth(string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            JToken s = Find(coinName, timeType, ref errMsg);
            // Unsigned request for 20 levels; when no contract matches, ExchangeHttp.Book receives
            // null.
            return ExchangeHttp.Book(s == null ? null : Call("GET", "/fapi/v1/depth", "symbol=" + s["symbol"] + "&limit=20", null, null, ref errMsg), ref bids, ref asks);
        }
    }
}
