/*
 * Serves both of the exchange's perpetual contract families: the public bgu methods and the
 * BGSUtils wrappers call the same internal methods and pass a platform code. That code chooses the
 * product type, the configured base address and, in Place, the coin-margined size conversion.
 * Every request goes through Call, which signs when a key is given, checks the "00000" success
 * code and returns only the data part. Methods that take a coin and term first resolve the
 * perpetual contract through Contract, then use its symbol, first margin coin and sizeMultiplier.
 * Sizes are converted between coins and lots with sizeMultiplier: orders multiply by it, positions
 * and open orders divide by it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;
using FuncUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DataProcess
{
    /// <summary>
    /// BitGet U本位永续合约(bgu, 合约接口mix v1, productType为umcbl, 合约如BTCUSDT_UMCBL, 保证金USDT). bgs币本位永续
    /// (dmcbl, BTCUSD_DMCBL, 保证金为该币)与它同一套接口, 共用这里的内部方法(参数api为平台编码). 私有接口的头带ACCESS-KEY、
    /// ACCESS-TIMESTAMP(毫秒)、ACCESS-PASSPHRASE(账户的PublicKey)与ACCESS-SIGN: "时间戳+方法+请求路径(含参数)+正文"以ApiSecret
    /// 做HMAC-SHA256再Base64. 数量以币计, 一张为合约的sizeMultiplier. 接口地址: App.config的ApiUrl_平台编码, 默认https://api.bitget.com
    /// </summary>
    public static class BGUUtils
    {
        /// <summary>
        /// The public members fix the platform code to "bgu", as BGSUtils does with "bgs".
        /// </summary>
        public static CoinsPriceInfo[] GetSymbols()
        {
            return Symbols("bgu");
        }

        public static bool IsCanRebate(CoinsAccountInfo account, ref string info)
        {
            return CanTrade("bgu", account, ref info);
        }

        public static bool PlaceContract(ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            return Place("bgu", ref order_id, coinName, timeType, leverage, amount, price, opentype, apiKey, apiSecret, publicKey, matchPrice, ref new_amount, ref new_price, ref new_tick, ref error);
        }

        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            return Balances("bgu", amount, account, ref errMsg);
        }

        public static CoinsContractInfo[] GetPositions(CoinsAccountInfo account, ref string errMsg)
        {
            return Positions("bgu", account, ref errMsg);
        }

        public static ContractPreOrderInfo[] GetOpenOrders(CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            return OpenOrders("bgu", account, coinName, timeType, ref errMsg);
        }

        public static bool CancelOrder(CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            return Cancel("bgu", account, coinName, timeType, orderId, ref errMsg);
        }

        public static bool GetDepth(string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            return Depth("bgu", coinName, timeType, ref bids, ref asks, ref errMsg);
        }

        private static string ProductType(string api)
        {
            // Any code other than "bgs" maps to umcbl.
            return api == "bgs" ? "dmcbl" : "umcbl";
        }

        /// <summary>
        /// 请求; apiKey不为null时签名. 成功(code为00000)返回data, 否则返回null并写errMsg(code:msg)
        /// </summary>
        private static JToken Call(string api, string method, string path, JObject body, string apiKey, string apiSecret, string passphrase, ref string errMsg)
        {
            // Paths already carry their query string, so the URL is built without a separate query
            // argument.
            string url = ExchangeHttp.BaseUrl(api, "https://api.bitget.com") + path;
            string json = body == null ? null : body.ToString(Formatting.None);
            // The locale header goes with every request, signed or not.
            Dictionary<string, string> headers = new Dictionary<string, string> { { "locale", "zh-CN" } };
            if (apiKey != null)
            {
                string ts = ExchangeHttp.UnixMs();
                headers["ACCESS-KEY"] = apiKey;
                // The signed text is timestamp, method, path with query, then the JSON body; for a
                // GET the body is null and adds nothing, for example
                // "<ts>GET/api/mix/v1/order/current?symbol=X".
                headers["ACCESS-SIGN"] = Convert.ToBase64String(ExchangeHttp.Hmac("SHA256", apiSecret, ts + method + new Uri(url).PathAndQuery + json));
                headers["ACCESS-TIMESTAMP"] = ts;
                // A null passphrase is sent as an empty header value.
                headers["ACCESS-PASSPHRASE"] = passphrase ?? "";
            }
            JToken ret = ExchangeHttp.Parse(ExchangeHttp.Send(method, url, json, "application/json", headers, ref errMsg), ref errMsg);
            // Any parsed reply whose code is not the string "00000" is an error; when parsing or
            // sending failed, ret is null and errMsg already holds that error.
            if (ret != null && (string)ret["code"] != "00000")
            {
                errMsg = ret["code"] + ":" + ret["msg"];
                return null;
            }
            // Callers receive only the data member, an array or an object depending on the
            // endpoint.
            return ret == null ? null : ret["data"];
        }

        private static JToken Call(string api, string method, string path, JObject body, CoinsAccountInfo account, ref string errMsg)
        {
            // The account's PublicKey supplies the passphrase.
            return Call(api, method, path, body, account.ApiKey, account.ApiSecret, account.PublicKey, ref errMsg);
        }

        private static JToken Contracts(string api, ref string errMsg)
        {
            // Unsigned public list of all contracts of the product type, returned as an array.
            return Call(api, "GET", "/api/mix/v1/market/contracts?productType=" + ProductType(api), null, null, null, null, ref errMsg);
        }

        /// <summary>
        /// 币种对应的永续合约(只有永续, 期限为PC); 没有时返回null并写errMsg
        /// </summary>
        private static JToken Contract(string api, string coinName, string timeType, ref string errMsg)
        {
            // Only perpetuals exist here, so any timeType other than "PC" matches nothing and
            // ContractHttp.Find reports the missing contract.
            return ContractHttp.Find(Contracts(api, ref errMsg), x => timeType == "PC" && (string)x["baseCoin"] == coinName.ToUpper(), coinName, timeType, ref errMsg);
        }

        private static string MarginCoin(JToken s)
        {
            // The first entry of supportMarginCoins is used as the margin coin in orders, cancels
            // and the symbol list.
            return (string)s["supportMarginCoins"][0];
        }

        private static decimal Tick(JToken s)
        {
            // The tick size is priceEndStep scaled by ExchangeHttp.Step of pricePlace, and it is
            // handed to ContractHttp.Size for price rounding.
            return Utils.GetDecimal(s["priceEndStep"]) * ExchangeHttp.Step(Utils.GetInt(s["pricePlace"]));
        }

        /// <summary>
        /// 合约列表(contracts的精度与tickers的最新价、成交量): EqualCoinName为PC, PricePrecision为pricePlace, PriceStep为priceEndStep,
        /// MinAmt为sizeMultiplier, SettleCoin为保证金币种; 失败返回null
        /// </summary>
        internal static CoinsPriceInfo[] Symbols(string api)
        {
            string err = "";
            try
            {
                JToken all = Contracts(api, ref err);
                // Tickers are requested only when the contract list loaded, so one null check
                // covers both failures.
                JToken tickers = all == null ? null : Call(api, "GET", "/api/mix/v1/market/tickers?productType=" + ProductType(api), null, null, null, null, ref err);
                if (tickers == null)
                {
                    BaseProcess.DebugLog(api + " GetSymbols:" + err);
                    return null;
                }
                // A duplicate ticker symbol would make ToDictionary throw, and the catch then
                // returns null.
                Dictionary<string, JToken> last = tickers.ToDictionary(t => (string)t["symbol"]);
                List<CoinsPriceInfo> list = new List<CoinsPriceInfo>();
                foreach (JToken s in all)
                {
                    JToken t;
                    last.TryGetValue((string)s["symbol"], out t);
                    // The term is always "PC", pricePlace is used directly as the price decimals,
                    // and a contract without a ticker passes null last price and volume.
                    CoinsPriceInfo p = ExchangeHttp.Pair(api, (string)s["baseCoin"], "PC", (string)s["symbol"], Utils.GetInt(s["pricePlace"]), Utils.GetDecimal(s["sizeMultiplier"]),
                        t == null ? null : t["last"], t == null ? null : t["baseVolume"]);
                    // PriceStep is the raw priceEndStep, the multiple of the smallest decimal
                    // unit.
                    p.PriceStep = Utils.GetInt(s["priceEndStep"]);
                    p.SettleCoin = MarginCoin(s);
                    list.Add(p);
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                BaseProcess.DebugLog(api + " GetSymbols:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 账户能否用于本软件: API Key有效(签名与Passphrase正确)且有交易权限(account/getInfo的authorities含trade)
        /// </summary>
        internal static bool CanTrade(string api, CoinsAccountInfo account, ref string info)
        {
            // Both contract families check permissions against the spot account info endpoint; a
            // failed call leaves its error in info.
            JToken ret = Call(api, "GET", "/api/spot/v1/account/getInfo", null, account, ref info);
            if (ret == null)
            {
                return false;
            }
            // A missing authorities array counts the same as one without "trade".
            if (ret["authorities"] == null || !ret["authorities"].Any(a => (string)a == "trade"))
            {
                info = "该BitGet账户的API Key没有交易权限";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 合约下单(见ContractHttp.Size; bgs按币本位换算): side为open_long/open_short/close_long/close_short, 开仓前把该方向的杠杆设为leverage,
        /// matchPrice为1时为市价单
        /// </summary>
        internal static bool Place(string api, ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            JToken s = Contract(api, coinName, timeType, ref error);
            decimal unit = s == null ? 0 : Utils.GetDecimal(s["sizeMultiplier"]);
            // The fourth argument is true only for bgs, which makes Size apply the coin-margined
            // conversion; on failure error holds Size's message.
            if (s == null || !ContractHttp.Size(amount, price, unit, api == "bgs", Tick(s), 1, ref new_amount, ref new_price, ref new_tick, ref error))
            {
                return false;
            }
            string hold = ContractHttp.IsLong(opentype) ? "long" : "short";
            // The symbol and margin coin are shared by the leverage request and the order body.
            JObject body = new JObject { { "symbol", s["symbol"] }, { "marginCoin", MarginCoin(s) } };
            if (ContractHttp.IsOpen(opentype))
            {
                // The leverage request is built as a copy of body so that leverage and holdSide
                // are not sent with the order; it is set only when opening, for the side being
                // opened.
                JObject lev = new JObject(body) { { "leverage", leverage.ToString() }, { "holdSide", hold } };
                if (Call(api, "POST", "/api/mix/v1/account/setLeverage", lev, apiKey, apiSecret, publicKey, ref error) == null)
                {
                    return false;
                }
            }
            // Size in coins is new_tick lots times sizeMultiplier, for example 2 × 0.01 = 0.02.
            body["size"] = ExchangeHttp.Num(new_tick * unit);
            // Combines open/close with the direction, for example close_short.
            body["side"] = (ContractHttp.IsOpen(opentype) ? "open_" : "close_") + hold;
            body["orderType"] = matchPrice == 1 ? "market" : "limit";
            body["timeInForceValue"] = "normal";
            // Only limit orders carry a price; market orders go without one.
            if (matchPrice != 1)
            {
                body["price"] = ExchangeHttp.Num(new_price);
            }
            JToken ret = Call(api, "POST", "/api/mix/v1/order/placeOrder", body, apiKey, apiSecret, publicKey, ref error);
            if (ret == null)
            {
                return false;
            }
            // The order ID is read from the data object that Call returned.
            order_id = (string)ret["orderId"];
            return true;
        }

        /// <summary>
        /// 合约账户(按保证金币种): 可用为crossMaxAvailable, 冻结为权益中持仓与挂单占用的部分; 失败返回null并写errMsg
        /// </summary>
        internal static CoinsBalanceInfo[] Balances(string api, string amount, CoinsAccountInfo account, ref string errMsg)
        {
            // A signed request for all margin accounts of the product type.
            JToken ret = Call(api, "GET", "/api/mix/v1/account/accounts?productType=" + ProductType(api), null, account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            foreach (JToken a in ret)
            {
                decimal free = Utils.GetDecimal(a["crossMaxAvailable"]);
                // Frozen is equity minus unrealizedPL minus crossMaxAvailable, clamped at zero;
                // for example 120 − 20 − 60 = 40.
                ExchangeHttp.AddBalance(sums, (string)a["marginCoin"], free, Math.Max(0, Utils.GetDecimal(a["equity"]) - Utils.GetDecimal(a["unrealizedPL"]) - free));
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 全部持仓(allPosition, holdSide为long/short, total以币计换成张数); 失败返回null并写errMsg
        /// </summary>
        internal static CoinsContractInfo[] Positions(string api, CoinsAccountInfo account, ref string errMsg)
        {
            // Contracts are loaded first so each position's symbol maps back to its base coin and
            // sizeMultiplier; if they fail, no position request is made.
            JToken all = Contracts(api, ref errMsg);
            JToken ret = all == null ? null : Call(api, "GET", "/api/mix/v1/position/allPosition?productType=" + ProductType(api), null, account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            Dictionary<string, JToken> ins = all.ToDictionary(x => (string)x["symbol"]);
            // Empty sides and unknown symbols are skipped; lots are total divided by
            // sizeMultiplier, for example 0.05 / 0.01 = 5, while margin and leverage are passed as
            // raw tokens.
            return ret.Where(p => Utils.GetDecimal(p["total"]) > 0 && ins.ContainsKey((string)p["symbol"])).Select(p => ContractHttp.Position(account, (string)ins[(string)p["symbol"]]["baseCoin"], "PC",
                (string)p["holdSide"] == "long", Utils.GetDecimal(p["total"]) / Utils.GetDecimal(ins[(string)p["symbol"]]["sizeMultiplier"]), p["averageOpenPrice"], p["margin"], p["leverage"], (string)p["symbol"])).ToArray();
        }

        /// <summary>
        /// 合约的未成交委托(order/current); 失败返回null并写errMsg
        /// </summary>
        internal static ContractPreOrderInfo[] OpenOrders(string api, CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            JToken s = Contract(api, coinName, timeType, ref errMsg);
            // A signed request for current orders on the matched symbol only.
            JToken ret = s == null ? null : Call(api, "GET", "/api/mix/v1/order/current?symbol=" + s["symbol"], null, account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            decimal unit = Utils.GetDecimal(s["sizeMultiplier"]);
            // The side string is read by prefix and suffix: "close_short" means not opening and
            // not long. size is divided by sizeMultiplier to give lots.
            return ret.Select(o => ContractHttp.PreOrder(o["orderId"], o["price"], Utils.GetDecimal(o["size"]) / unit,
                ContractHttp.OrderType(((string)o["side"]).StartsWith("open"), ((string)o["side"]).EndsWith("long")))).ToArray();
        }

        internal static bool Cancel(string api, CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            JToken s = Contract(api, coinName, timeType, ref errMsg);
            // Cancelling is a signed POST with symbol, margin coin and orderId in the body, and it
            // succeeds whenever Call returns data.
            return s != null && Call(api, "POST", "/api/mix/v1/order/cancel-order", new JObject { { "symbol", s["symbol"] }, { "marginCoin", MarginCoin(s) }, { "orderId", orderId } }, account, ref errMsg) != null;
        }

        /// <summary>
        /// 深度, bids与asks为"[[价格,数量],...]"(至多20档)
        /// </summary>
        internal static bool Depth(string api, string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            JToken s = Contract(api, coinName, timeType, ref errMsg);
            // Unsigned request asking for 50 levels; when no contract matches, ExchangeHttp.Book
            // receives null.
            return ExchangeHttp.Book(s == null ? null : Call(api, "GET", "/api/mix/v1/market/depth?symbol=" + s["symbol"] + "&limit=50", null, null, null, null, ref errMsg), ref bids, ref asks);
        }
    }
}
