/*
 * Sends OKEx v3 requests and maps spot replies into the program's types. The shared Call builds
 * the URL from the platform code and signs keyed requests over the timestamp, method, path with
 * query, and JSON body. It also turns error codes or a false result into null with an error text,
 * and the contract classes use the same Call with their own codes. The spot methods build a
 * BTC-USDT style instrument name, send it in the path or a JSON body, and read the needed fields
 * from the reply.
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
    /// OKEx(ok)现货接口(v3). 私有接口的头带OK-ACCESS-KEY、OK-ACCESS-TIMESTAMP(ISO时间)、OK-ACCESS-PASSPHRASE(账户的PublicKey)
    /// 与OK-ACCESS-SIGN: "时间戳+方法+请求路径(含参数)+正文"以ApiSecret做HMAC-SHA256, 再Base64. 交易对写作BTC-USDT.
    /// 接口地址: App.config的ApiUrl_ok, 默认https://www.okex.com
    /// </summary>
    public static class OKUtils
    {
        /// <summary>
        /// 请求; apiKey不为null时签名. 失败(code或error_code不为0, 或result为false)返回null并写errMsg
        /// </summary>
        private static JToken Call(string method, string path, JObject body, string apiKey, string apiSecret, string passphrase, ref string errMsg)
        {
            // This private overload fixes the code to ok, so spot requests use the ok base
            // address.
            return Call("ok", method, path, body, apiKey, apiSecret, passphrase, ref errMsg);
        }

        /// <summary>
        /// OKEx签名的请求(现货ok, 合约okc、oku、oks、okp共用): api为平台编码, path为完整的请求路径(含参数)
        /// </summary>
        internal static JToken Call(string api, string method, string path, JObject body, string apiKey, string apiSecret, string passphrase, ref string errMsg)
        {
            string url = ExchangeHttp.BaseUrl(api, "https://www.okex.com") + path;
            // Requests without a body sign and send nothing after the path, because concatenating
            // a null json adds no text to the signed string.
            string json = body == null ? null : body.ToString(Formatting.None);
            Dictionary<string, string> headers = null;
            if (apiKey != null)
            {
                // The timestamp comes from BaseProcess.DateTimeUtcNow, written with milliseconds
                // and a literal Z in invariant culture.
                string ts = BaseProcess.DateTimeUtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
                // PathAndQuery is taken from the full URL, so both any path in the base address
                // and the query string are signed. For example, GET /api/spot/v3/accounts signs ts
                // + GET + /api/spot/v3/accounts.
                string sign = Convert.ToBase64String(ExchangeHttp.Hmac("SHA256", apiSecret, ts + method + new Uri(url).PathAndQuery + json));
                // A null passphrase is sent as an empty header value.
                headers = new Dictionary<string, string> { { "OK-ACCESS-KEY", apiKey }, { "OK-ACCESS-SIGN", sign }, { "OK-ACCESS-TIMESTAMP", ts }, { "OK-ACCESS-PASSPHRASE", passphrase ?? "" } };
            }
            JToken ret = ExchangeHttp.Parse(ExchangeHttp.Send(method, url, json, "application/json", headers, ref errMsg), ref errMsg);
            // Only object replies are checked for error fields; array replies are returned as they
            // are.
            if (ret is JObject)
            {
                // error_code takes precedence over code, and a missing or empty code counts as
                // success. For example, code 0 passes, while code 1 with message x gives errMsg
                // 1:x.
                string code = (string)(ret["error_code"] ?? ret["code"]) ?? "";
                if ((code != "" && code != "0") || string.Equals((string)ret["result"], "false", StringComparison.OrdinalIgnoreCase))
                {
                    errMsg = code + ":" + (ret["error_message"] ?? ret["message"]);
                    return null;
                }
            }
            return ret;
        }

        /// <summary>
        /// For example btc and usdt give BTC-USDT.
        /// </summary>
        private static string Instrument(string coinName, string equalCoinName)
        {
            return (coinName + "-" + equalCoinName).ToUpper();
        }

        /// <summary>
        /// 交易对(instruments的精度与instruments/ticker的最新价、成交量); 失败返回null
        /// </summary>
        public static CoinsPriceInfo[] GetSymbols()
        {
            string err = "";
            try
            {
                JToken symbols = Call("GET", "/api/spot/v3/instruments", null, null, null, null, ref err);
                // Tickers are fetched only after the instruments succeed, so err holds the first
                // failure.
                JToken tickers = symbols == null ? null : Call("GET", "/api/spot/v3/instruments/ticker", null, null, null, null, ref err);
                if (tickers == null)
                {
                    BaseProcess.DebugLog("ok GetSymbols:" + err);
                    return null;
                }
                // Tickers are keyed by instrument_id; a duplicate id throws, and the catch returns
                // null.
                Dictionary<string, JToken> last = tickers.ToDictionary(t => (string)t["instrument_id"]);
                List<CoinsPriceInfo> list = new List<CoinsPriceInfo>();
                foreach (JToken s in symbols)
                {
                    JToken t;
                    last.TryGetValue((string)s["instrument_id"], out t);
                    // Price precision comes from tick_size through ExchangeHttp.Decimals, while
                    // size_increment is passed directly as the quantity step. Pairs without a
                    // ticker get null price and volume.
                    list.Add(ExchangeHttp.Pair("ok", (string)s["base_currency"], (string)s["quote_currency"], (string)s["instrument_id"], ExchangeHttp.Decimals(s["tick_size"]),
                        Utils.GetDecimal(s["size_increment"]), t == null ? null : t["last"], t == null ? null : t["base_volume_24h"]));
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                BaseProcess.DebugLog("ok GetSymbols:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 币币账户资产(available可用, hold冻结), 去掉少于amount的币种; 失败返回null并写errMsg
        /// </summary>
        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            JToken ret = Call("GET", "/api/spot/v3/accounts", null, account.ApiKey, account.ApiSecret, account.PublicKey, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            // The reply is iterated as a list of account objects, one per currency.
            foreach (JToken b in ret)
            {
                ExchangeHttp.AddBalance(sums, (string)b["currency"], b["available"], b["hold"]);
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 撤单; publicKey为账户的Passphrase
        /// </summary>
        public static bool CancelBill(string coinName, string equalCoinName, string billId, string apiKey, string apiSecret, string publicKey, ref string log)
        {
            JObject body = new JObject();
            body["instrument_id"] = Instrument(coinName, equalCoinName);
            // The order id goes in the path and the instrument in the body. The parameters here
            // run coin, quote, order id, unlike LXUtils.CancelBill, which takes the order id
            // first.
            return Call("POST", "/api/spot/v3/cancel_orders/" + billId, body, apiKey, apiSecret, publicKey, ref log) != null;
        }

        /// <summary>
        /// 订单状态(state): -2失败, -1撤单成功, 0等待成交, 1部分成交, 2完全成交, 3下单中, 4撤单中; 查询失败为""(RetData为错误).
        /// coinQty为成交数量(filled_size), equalCoinQty为成交金额(filled_notional)
        /// </summary>
        public static string QueryBillStatus(string coinName, string equalCoinName, string billId, string apiKey, string apiSecret, string publicKey, ref string RetData, ref decimal coinQty, ref decimal equalCoinQty)
        {
            string err = "";
            JToken ret = Call("GET", "/api/spot/v3/orders/" + billId + "?instrument_id=" + Instrument(coinName, equalCoinName), null, apiKey, apiSecret, publicKey, ref err);
            // A reply without state is kept in RetData as JSON and reported as an empty status.
            if (ret == null || ret["state"] == null)
            {
                RetData = ret == null ? err : ret.ToString(Formatting.None);
                return "";
            }
            RetData = ret.ToString(Formatting.None);
            coinQty = Utils.GetDecimal(ret["filled_size"]);
            // filled_notional is taken directly from the reply rather than computed from a price.
            equalCoinQty = Utils.GetDecimal(ret["filled_notional"]);
            return (string)ret["state"];
        }

        /// <summary>
        /// 下单: price大于0为限价单(amount为币数), 否则为市价单(卖出时amount为币数, 买入时为要花的计价币数); publicKey为Passphrase
        /// </summary>
        public static bool PlaceOrder(ref string orderId, string coinName, string equalCoinName, bool isBuy, decimal price, decimal amount, string apiKey, string apiSecret, string publicKey, ref string errMsg)
        {
            JObject body = new JObject();
            body["type"] = price > 0 ? "limit" : "market";
            body["side"] = isBuy ? "buy" : "sell";
            body["instrument_id"] = Instrument(coinName, equalCoinName);
            // Market buys send amount as notional, and every other order sends it as size. For
            // example, a market buy of 100 sends notional 100 and no price.
            body[price <= 0 && isBuy ? "notional" : "size"] = ExchangeHttp.Num(amount);
            // Price is sent only for limit orders.
            if (price > 0)
            {
                body["price"] = ExchangeHttp.Num(price);
            }
            JToken ret = Call("POST", "/api/spot/v3/orders", body, apiKey, apiSecret, publicKey, ref errMsg);
            if (ret == null)
            {
                return false;
            }
            orderId = (string)ret["order_id"];
            return true;
        }

        /// <summary>
        /// 20档深度, bids与asks为"[[价格,数量],...]"
        /// </summary>
        public static bool GetDepth(string coinName, string equalCoinName, ref string bids, ref string asks, ref string errMsg)
        {
            // The book request is public, so Call sends it without headers; a failed call passes
            // null to Book.
            return ExchangeHttp.Book(Call("GET", "/api/spot/v3/instruments/" + Instrument(coinName, equalCoinName) + "/book?size=20", null, null, null, null, ref errMsg), ref bids, ref asks);
        }
    }
}
