/*
 * Wraps the Huobi spot REST API and provides the signed-request routine that the second spot site
 * and both contract adapters also use. Public methods fix the code hb and forward to internal ones
 * that HBUtils2 reuses with hb2. The private Call picks a default host from the code, and the
 * internal Call signs, sends and checks the status field. Orders and balances first query the
 * account list for the spot account id, and makerOnley is static state read whenever a limit order
 * is built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Entity;
using FuncUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DataProcess
{
    /// <summary>
    /// 火币(hb)现货接口. 私有接口在查询串带AccessKeyId、SignatureMethod、SignatureVersion、Timestamp,
    /// 以ApiSecret对"方法\n主机\n路径\n排序后的参数"做HMAC-SHA256签名(Signature, Base64).
    /// 接口地址: App.config的ApiUrl_hb, 默认https://api.huobi.pro. HBUtils2以同一套接口访问第二个站点(hb2).
    /// 撤单与查单的privateKey参数是火币可选的私钥签名(PrivateSignature)所用的私钥, 账户界面不录入它(恒为空), 这里只用HMAC签名
    /// </summary>
    public static class HBUtils
    {
        /// <summary>
        /// 只做挂单(程序目录有hbmaker.dat时为true): 下单用buy-limit-maker/sell-limit-maker, 会立即成交的委托被交易所拒绝
        /// </summary>
        public static bool makerOnley = false;

        /// <summary>
        /// 请求; apiKey不为null时签名. 成功(status为ok)返回回复, 否则返回null并写errMsg(err-code:err-msg)
        /// </summary>
        private static JToken Call(string api, string method, string path, SortedDictionary<string, string> ps, JObject body, string apiKey, string apiSecret, ref string errMsg)
        {
            // hb selects the first default host, and any other code, such as hb2, selects the
            // second. ExchangeHttp.BaseUrl receives the code together with that default.
            return Call(api, api == "hb" ? "https://api.huobi.pro" : "https://api.hadax.com", method, path, ps, body, apiKey, apiSecret, ref errMsg);
        }

        /// <summary>
        /// 火币签名的请求(现货hb、hb2, 合约hbc、hbs共用): api为平台编码, defaultUrl为其真实地址; 错误为err-code:err-msg(合约为err_code:err_msg)
        /// </summary>
        internal static JToken Call(string api, string defaultUrl, string method, string path, SortedDictionary<string, string> ps, JObject body, string apiKey, string apiSecret, ref string errMsg)
        {
            string url = ExchangeHttp.BaseUrl(api, defaultUrl) + path;
            if (apiKey != null)
            {
                // The signing fields are written into the caller's dictionary, so they enter both
                // the signed text and the final query string.
                ps["AccessKeyId"] = apiKey;
                ps["SignatureMethod"] = "HmacSHA256";
                ps["SignatureVersion"] = "2";
                // Timestamp is UTC to whole seconds, formatted with the invariant culture so
                // locale settings cannot change its characters.
                ps["Timestamp"] = BaseProcess.DateTimeUtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
                Uri u = new Uri(url);
                // The signed text is the method, the lower-cased host, the path and the sorted
                // joined parameters, each on its own line.
                string payload = method + "\n" + u.Authority.ToLower() + "\n" + u.AbsolutePath + "\n" + ExchangeHttp.Join(ps, true);
                // Signature is added after the payload is built, so it is not part of what it
                // signs; the query is joined again below to include it.
                ps["Signature"] = Convert.ToBase64String(ExchangeHttp.Hmac("SHA256", apiSecret, payload));
            }
            string query = ExchangeHttp.Join(ps, true);
            // The body is sent as compact JSON when present, and GET calls pass null. The query is
            // appended only when non-empty.
            string text = ExchangeHttp.Send(method, url + (query == "" ? "" : "?" + query), body == null ? null : body.ToString(Formatting.None), "application/json", null, ref errMsg);
            JToken ret = ExchangeHttp.Parse(text, ref errMsg);
            // A reply that parsed but lacks status ok becomes an error, read from the hyphenated
            // spot fields or else the underscored contract fields. A null from Send or Parse is
            // returned unchanged.
            if (ret != null && (string)ret["status"] != "ok")
            {
                errMsg = (ret["err-code"] ?? ret["err_code"]) + ":" + (ret["err-msg"] ?? ret["err_msg"]);
                return null;
            }
            return ret;
        }

        /// <summary>
        /// 现货账户的account-id; 没有时返回null并写errMsg
        /// </summary>
        private static string AccountId(string api, string apiKey, string apiSecret, ref string errMsg)
        {
            JToken ret = Call(api, "GET", "/v1/account/accounts", ExchangeHttp.Params(), null, apiKey, apiSecret, ref errMsg);
            // The first account of type spot is used; other account types are skipped.
            JToken spot = ret == null ? null : ret["data"].FirstOrDefault(a => (string)a["type"] == "spot");
            // Only a successful reply without a spot account gets this message; a failed request
            // keeps Call's error.
            if (ret != null && spot == null)
            {
                errMsg = "no spot account";
            }
            return spot == null ? null : (string)spot["id"];
        }

        /// <summary>
        /// 交易对(common/symbols的精度与market/tickers的收盘价、成交量); 失败返回null
        /// </summary>
        public static CoinsPriceInfo[] GetSymbols()
        {
            string err = "";
            try
            {
                // Both requests are public and unsigned. Tickers are requested only when symbols
                // succeeded, so one null check covers either failure.
                JToken symbols = Call("hb", "GET", "/v1/common/symbols", ExchangeHttp.Params(), null, null, null, ref err);
                JToken tickers = symbols == null ? null : Call("hb", "GET", "/market/tickers", ExchangeHttp.Params(), null, null, null, ref err);
                if (tickers == null)
                {
                    BaseProcess.DebugLog("hb GetSymbols:" + err);
                    return null;
                }
                // Tickers are indexed by symbol; a duplicate symbol would throw in ToDictionary
                // and end in the catch, which returns null.
                Dictionary<string, JToken> last = tickers["data"].ToDictionary(t => (string)t["symbol"]);
                List<CoinsPriceInfo> list = new List<CoinsPriceInfo>();
                foreach (JToken s in symbols["data"])
                {
                    JToken t;
                    // A symbol without a ticker still gets a pair, with null close price and
                    // volume.
                    last.TryGetValue((string)s["symbol"], out t);
                    list.Add(ExchangeHttp.Pair("hb", (string)s["base-currency"], (string)s["quote-currency"], (string)s["symbol"], (int)s["price-precision"],
                        ExchangeHttp.Step((int)s["amount-precision"]), t == null ? null : t["close"], t == null ? null : t["amount"]));
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                BaseProcess.DebugLog("hb GetSymbols:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 现货账户资产(trade为可用, frozen为冻结), 去掉少于amount的币种; 失败返回null并写errMsg
        /// </summary>
        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            string id = AccountId("hb", account.ApiKey, account.ApiSecret, ref errMsg);
            // The balance request runs only after the account id is found, signed with the same
            // key pair.
            JToken ret = id == null ? null : Call("hb", "GET", "/v1/account/accounts/" + id + "/balance", ExchangeHttp.Params(), null, account.ApiKey, account.ApiSecret, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            foreach (JToken b in ret["data"]["list"])
            {
                // Each list row is one currency and type: frozen rows add to the frozen side, and
                // every other type adds to the available side.
                bool frozen = (string)b["type"] == "frozen";
                ExchangeHttp.AddBalance(sums, (string)b["currency"], frozen ? null : b["balance"], frozen ? b["balance"] : null);
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 撤单, 见Cancel
        /// </summary>
        public static bool CancelBill(string billId, string apiKey, string apiSecret, string privateKey, ref string log)
        {
            return Cancel("hb", billId, apiKey, apiSecret, ref log);
        }

        /// <summary>
        /// 订单状态, 见Query
        /// </summary>
        public static string QueryBillStatus(string billId, string apiKey, string apiSecret, string privateKey, ref string RetData, ref decimal coinQty, ref decimal equalCoinQty)
        {
            return Query("hb", billId, apiKey, apiSecret, ref RetData, ref coinQty, ref equalCoinQty);
        }

        /// <summary>
        /// 下单, 见Place
        /// </summary>
        public static bool PlaceOrder(ref string orderId, string coinName, string equalCoinName, bool isBuy, decimal price, decimal amount, string apiKey, string apiSecret, ref string errMsg)
        {
            return Place("hb", ref orderId, coinName, equalCoinName, isBuy, price, amount, apiKey, apiSecret, ref errMsg);
        }

        /// <summary>
        /// 深度, 见Depth
        /// </summary>
        public static bool GetDepth(string coinName, string equalCoinName, ref string bids, ref string asks, ref string errMsg)
        {
            return Depth("hb", coinName, equalCoinName, ref bids, ref asks, ref errMsg);
        }

        /// <summary>
        /// 撤单(submitcancel)
        /// </summary>
        internal static bool Cancel(string api, string billId, string apiKey, string apiSecret, ref string log)
        {
            // The body is an empty JSON object. True means only that the exchange answered with
            // status ok to the cancel request.
            return Call(api, "POST", "/v1/order/orders/" + billId + "/submitcancel", ExchangeHttp.Params(), new JObject(), apiKey, apiSecret, ref log) != null;
        }

        /// <summary>
        /// 订单状态: submitted, partial-filled, partial-canceled, filled, canceled; 查询失败为""(RetData为错误).
        /// coinQty为成交数量(field-amount), equalCoinQty为成交金额(field-cash-amount)
        /// </summary>
        internal static string Query(string api, string billId, string apiKey, string apiSecret, ref string RetData, ref decimal coinQty, ref decimal equalCoinQty)
        {
            string err = "";
            // A local error string is used, so on failure RetData carries the text and coinQty and
            // equalCoinQty keep their incoming values.
            JToken ret = Call(api, "GET", "/v1/order/orders/" + billId, ExchangeHttp.Params(), null, apiKey, apiSecret, ref err);
            if (ret == null)
            {
                RetData = err;
                return "";
            }
            // On success RetData holds the whole reply as compact JSON.
            RetData = ret.ToString(Formatting.None);
            coinQty = Utils.GetDecimal(ret["data"]["field-amount"]);
            equalCoinQty = Utils.GetDecimal(ret["data"]["field-cash-amount"]);
            return (string)ret["data"]["state"];
        }

        /// <summary>
        /// 下单: price大于0为限价单(amount为币数; makerOnley时只做挂单), 否则为市价单(卖出时amount为币数, 买入时为要花的计价币数)
        /// </summary>
        internal static bool Place(string api, ref string orderId, string coinName, string equalCoinName, bool isBuy, decimal price, decimal amount, string apiKey, string apiSecret, ref string errMsg)
        {
            // Every order first requests the account id, so one placement makes two signed calls.
            string id = AccountId(api, apiKey, apiSecret, ref errMsg);
            if (id == null)
            {
                return false;
            }
            JObject body = new JObject();
            body["account-id"] = id;
            // Example: BTC and USDT give btcusdt.
            body["symbol"] = (coinName + equalCoinName).ToLower();
            // Examples: buy at price 0 gives buy-market; sell at 10 gives sell-limit, or
            // sell-limit-maker when makerOnley is set.
            body["type"] = (isBuy ? "buy" : "sell") + (price <= 0 ? "-market" : makerOnley ? "-limit-maker" : "-limit");
            body["amount"] = ExchangeHttp.Num(amount);
            if (price > 0)
            {
                // Price is sent only for limit orders; market orders carry just amount.
                body["price"] = ExchangeHttp.Num(price);
            }
            body["source"] = "api";
            JToken ret = Call(api, "POST", "/v1/order/orders/place", ExchangeHttp.Params(), body, apiKey, apiSecret, ref errMsg);
            if (ret == null)
            {
                return false;
            }
            // The reply's data field is taken as the new order id.
            orderId = (string)ret["data"];
            return true;
        }

        /// <summary>
        /// 深度(step0), bids与asks为"[[价格,数量],...]"
        /// </summary>
        internal static bool Depth(string api, string coinName, string equalCoinName, ref string bids, ref string asks, ref string errMsg)
        {
            // Public request without signature; the pair is lower-cased as in Place, with depth
            // type step0.
            JToken ret = Call(api, "GET", "/market/depth", ExchangeHttp.Params("symbol", (coinName + equalCoinName).ToLower(), "type", "step0"), null, null, null, ref errMsg);
            return ExchangeHttp.Book(ret == null ? null : ret["tick"], ref bids, ref asks);
        }
    }
}
