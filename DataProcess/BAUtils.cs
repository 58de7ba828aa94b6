/*
 * Wraps the exchange's spot REST API: symbol list, balances, order placement, status query,
 * cancel, depth and the broker rebate check. It also holds the request routine shared with the
 * futures class: it appends recvWindow and a timestamp, signs the whole query string with
 * HMAC-SHA256, sends the key in a header and turns error replies into "code:msg". The public
 * methods each make one or two calls and map the JSON onto the program's entity types. Rebate is
 * shared with BACUtils, which passes in its own ifNewUser reply.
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
    /// 币安(ba)现货接口. 私有接口的参数带timestamp, 以ApiSecret对参数串做HMAC-SHA256签名(signature),
    /// ApiKey放在X-MBX-APIKEY头. 接口地址: App.config的ApiUrl_ba, 默认https://api.binance.com
    /// </summary>
    public static class BAUtils
    {
        /// <summary>
        /// 请求; apiKey不为null时签名. 返回回复, 失败时返回null并写errMsg(币安的code:msg)
        /// </summary>
        private static JToken Call(string method, string path, string query, string apiKey, string apiSecret, ref string errMsg)
        {
            // Spot entry point into the shared Call, using the platform code "ba".
            return Call("ba", "https://api.binance.com", method, path, query, apiKey, apiSecret, ref errMsg);
        }

        /// <summary>
        /// 币安各接口(现货ba, U本位合约bac)共用的请求: api为平台编码, defaultUrl为其真实地址; code为200的回复是成功
        /// </summary>
        internal static JToken Call(string api, string defaultUrl, string method, string path, string query, string apiKey, string apiSecret, ref string errMsg)
        {
            // Headers stay null for public calls, so no key is sent and nothing is signed.
            Dictionary<string, string> headers = null;
            if (apiKey != null)
            {
                // recvWindow and timestamp go in before signing so the signature covers them; an
                // empty query gets no leading "&". For example, "symbol=X" becomes
                // "symbol=X&recvWindow=10000&timestamp=<ms>".
                query += (query == "" ? "" : "&") + "recvWindow=10000&timestamp=" + ExchangeHttp.UnixMs();
                // The signature must come last and be computed over the exact string that is sent,
                // so nothing may be appended to query after this line.
                query += "&signature=" + ExchangeHttp.Hex(ExchangeHttp.Hmac("SHA256", apiSecret, query));
                headers = new Dictionary<string, string> { { "X-MBX-APIKEY", apiKey } };
            }
            // All parameters, signed ones included, travel in the URL query and no body is sent.
            string url = ExchangeHttp.BaseUrl(api, defaultUrl) + path + (query == "" ? "" : "?" + query);
            JToken ret = ExchangeHttp.Parse(ExchangeHttp.Send(method, url, null, null, headers, ref errMsg), ref errMsg);
            // Only an object carrying both code and msg with a code other than 200 counts as an
            // error, so array replies such as tickers or balances pass straight through.
            if (ret is JObject && ret["code"] != null && ret["msg"] != null && (int)ret["code"] != 200)
            {
                // For example, code -1 with msg m gives errMsg "-1:m".
                errMsg = ret["code"] + ":" + ret["msg"];
                return null;
            }
            return ret;
        }

        /// <summary>
        /// 可交易的交易对(exchangeInfo的精度与24小时行情的最新价、成交量); 失败返回null
        /// </summary>
        public static CoinsPriceInfo[] GetSymbols()
        {
            string err = "";
            try
            {
                // Unsigned public call; a null result leaves the error in err.
                JToken info = Call("GET", "/api/v3/exchangeInfo", "", null, null, ref err);
                // Tickers are fetched only after exchangeInfo succeeded, so the single null check
                // below covers both requests.
                JToken tickers = info == null ? null : Call("GET", "/api/v3/ticker/24hr", "", null, null, ref err);
                if (tickers == null)
                {
                    BaseProcess.DebugLog("ba GetSymbols:" + err);
                    return null;
                }
                // A duplicate symbol would make ToDictionary throw, and the catch then returns
                // null.
                Dictionary<string, JToken> last = tickers.ToDictionary(t => (string)t["symbol"]);
                List<CoinsPriceInfo> list = new List<CoinsPriceInfo>();
                // Only pairs with status TRADING are listed.
                foreach (JToken s in info["symbols"].Where(s => (string)s["status"] == "TRADING"))
                {
                    JToken price = s["filters"].FirstOrDefault(f => (string)f["filterType"] == "PRICE_FILTER");
                    JToken lot = s["filters"].FirstOrDefault(f => (string)f["filterType"] == "LOT_SIZE");
                    JToken t;
                    last.TryGetValue((string)s["symbol"], out t);
                    // Without a PRICE_FILTER the price decimals default to 8, and without LOT_SIZE
                    // the step is 0; a pair with no ticker passes null price and volume.
                    list.Add(ExchangeHttp.Pair("ba", (string)s["baseAsset"], (string)s["quoteAsset"], (string)s["symbol"],
                        price == null ? 8 : ExchangeHttp.Decimals(price["tickSize"]), lot == null ? 0 : Utils.GetDecimal(lot["stepSize"]),
                        t == null ? null : t["lastPrice"], t == null ? null : t["volume"]));
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                BaseProcess.DebugLog("ba GetSymbols:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 账户资产, 去掉少于amount的币种; 失败返回null并写errMsg
        /// </summary>
        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            JToken ret = Call("GET", "/api/v3/account", "", account.ApiKey, account.ApiSecret, ref errMsg);
            // A reply that lacks the balances array is treated as a failure, with errMsg left as
            // it was.
            if (ret == null || ret["balances"] == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            foreach (JToken b in ret["balances"])
            {
                // free and locked are passed as raw tokens for ExchangeHttp.AddBalance to read.
                ExchangeHttp.AddBalance(sums, (string)b["asset"], b["free"], b["locked"]);
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 撤单; tradePair如BTCUSDT
        /// </summary>
        public static bool CancelBill(string tradePair, string billId, string apiKey, string apiSecret, ref string log)
        {
            // Success simply means Call returned a reply; the cancel reply itself is not
            // inspected.
            return Call("DELETE", "/api/v3/order", "symbol=" + tradePair + "&orderId=" + billId, apiKey, apiSecret, ref log) != null;
        }

        /// <summary>
        /// 订单状态: NEW, PARTIALLY_FILLED, FILLED, CANCELED, REJECTED, EXPIRED; 查询失败为""(RetData为错误).
        /// coinQty为成交数量, equalCoinQty为成交金额
        /// </summary>
        public static string QueryBillStatus(string symbol, string billId, string apiKey, string apiSecret, ref string RetData, ref decimal coinQty, ref decimal equalCoinQty)
        {
            string err = "";
            // The symbol is upper-cased here, and errors go to the local err so that RetData can
            // carry them on failure.
            JToken ret = Call("GET", "/api/v3/order", "symbol=" + symbol.ToUpper() + "&orderId=" + billId, apiKey, apiSecret, ref err);
            if (ret == null || ret["status"] == null)
            {
                RetData = err;
                return "";
            }
            // On success RetData holds the whole order reply as compact JSON.
            RetData = ret.ToString(Formatting.None);
            coinQty = Utils.GetDecimal(ret["executedQty"]);
            // cummulativeQuoteQty is the exchange's own spelling of the field.
            equalCoinQty = Utils.GetDecimal(ret["cummulativeQuoteQty"]);
            return (string)ret["status"];
        }

        /// <summary>
        /// 账户能否给本软件的经纪商(BaseProcess.BaBrokerID)带来API返佣: 返佣有效且为该经纪商的新用户
        /// </summary>
        public static bool IsCanRebate(CoinsAccountInfo account, ref string info)
        {
            // The broker code is sent as apiAgentCode; Rebate reads the reply, and a failed call
            // leaves Call's error in info.
            return Rebate(Call("GET", "/sapi/v1/apiReferral/ifNewUser", "apiAgentCode=" + BaseProcess.BaBrokerID, account.ApiKey, account.ApiSecret, ref info), "账户", ref info);
        }

        /// <summary>
        /// ifNewUser的回复(现货与合约共用; 请求失败为null): 返佣有效且为新用户时为true, 否则写info(who为"账户"或"合约账户")
        /// </summary>
        internal static bool Rebate(JToken ret, string who, ref string info)
        {
            if (ret == null)
            {
                return false;
            }
            // The nullable cast means a missing or null flag also fails this check, not only
            // false.
            if ((bool?)ret["rebateWorking"] != true)
            {
                info = "该币安" + who + "不满足API返佣条件";
                return false;
            }
            if ((bool?)ret["ifNewUser"] != true)
            {
                info = "该币安" + who + "不是通过本软件邀请码注册的新用户";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 下单: price大于0为限价单(amount为币数), 否则为市价单(卖出时amount为币数, 买入时为要花的计价币数);
        /// 成功时orderId为交易所的订单号. 有经纪商编号时以它标记委托(newClientOrderId)
        /// </summary>
        public static bool PlaceOrder(ref string orderId, string coinName, string equalCoinName, bool isBuy, decimal price, decimal amount, string apiKey, string apiSecret, ref string errMsg)
        {
            // The symbol is the two coins joined and upper-cased, for example "btc" and "usdt"
            // give "BTCUSDT".
            string q = "symbol=" + (coinName + equalCoinName).ToUpper() + "&side=" + (isBuy ? "BUY" : "SELL");
            if (price > 0)
            {
                q += "&type=LIMIT&timeInForce=GTC&quantity=" + ExchangeHttp.Num(amount) + "&price=" + ExchangeHttp.Num(price);
            }
            else
            {
                // A market buy spends quote currency through quoteOrderQty, so an amount of 50
                // means 50 of the quote coin; a market sell sends quantity in base coin.
                q += "&type=MARKET&" + (isBuy ? "quoteOrderQty=" : "quantity=") + ExchangeHttp.Num(amount);
            }
            if (!string.IsNullOrEmpty(BaseProcess.BaBrokerID))
            {
                // The client order ID is "x-", the broker ID and the first 12 characters of
                // Utils.GID.
                q += "&newClientOrderId=x-" + BaseProcess.BaBrokerID + Utils.GID.Substring(0, 12);
            }
            JToken ret = Call("POST", "/api/v3/order", q, apiKey, apiSecret, ref errMsg);
            // A reply without orderId is treated as a failure.
            if (ret == null || ret["orderId"] == null)
            {
                return false;
            }
            orderId = (string)ret["orderId"];
            return true;
        }

        /// <summary>
        /// 20档深度, bids与asks为"[[价格,数量],...]"
        /// </summary>
        public static bool GetDepth(string coinName, string equalCoinName, ref string bids, ref string asks, ref string errMsg)
        {
            // Unsigned request for 20 levels whose reply, or null on failure, is handed to
            // ExchangeHttp.Book.
            return ExchangeHttp.Book(Call("GET", "/api/v3/depth", "symbol=" + (coinName + equalCoinName).ToUpper() + "&limit=20", null, null, ref errMsg), ref bids, ref asks);
        }
    }
}
