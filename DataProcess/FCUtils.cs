/*
 * Talks to the FCoin spot REST API. Every request goes through the shared Call overload, which
 * resolves the base URL, signs when a key is given, sends JSON and turns a nonzero status into an
 * error; the FMex contract adapter reuses that overload with its own platform code. Symbol
 * listing, balances, order placement, cancellation, order status and depth are built on top of it.
 * Most methods report failure by returning null, false or "" and writing the error text to a ref
 * string, while GetSymbols logs through BaseProcess.DebugLog instead.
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
    /// FCoin(fc)现货接口(v2). 私有接口的头带FC-ACCESS-KEY、FC-ACCESS-TIMESTAMP与FC-ACCESS-SIGNATURE:
    /// "方法+完整URL(参数排序)+时间戳+排序后的POST参数"先Base64, 再以ApiSecret做HMAC-SHA1, 结果再Base64.
    /// 接口地址: App.config的ApiUrl_fc, 默认https://api.fcoin.com
    /// </summary>
    public static class FCUtils
    {
        /// <summary>
        /// 请求; apiKey不为null时签名. 成功(status为0)返回回复, 否则返回null并写errMsg(status:msg)
        /// </summary>
        private static JToken Call(string method, string path, SortedDictionary<string, string> body, string apiKey, string apiSecret, ref string errMsg)
        {
            // Fixes the platform code "fc" and the real address for the shared signing call.
            return Call("fc", "https://api.fcoin.com", method, path, body, apiKey, apiSecret, ref errMsg);
        }

        /// <summary>
        /// FCoin签名的请求(现货fc, 合约站fmc共用): api为平台编码, defaultUrl为其真实地址
        /// </summary>
        internal static JToken Call(string api, string defaultUrl, string method, string path, SortedDictionary<string, string> body, string apiKey, string apiSecret, ref string errMsg)
        {
            // The signed URL is the full address including the path, so an override from BaseUrl
            // also changes the signature input.
            string url = ExchangeHttp.BaseUrl(api, defaultUrl) + path;
            Dictionary<string, string> headers = null;
            if (apiKey != null)
            {
                string ts = ExchangeHttp.UnixMs();
                // Payload example for a cancel: "POST" + url + timestamp, with an empty parameter
                // part. For an order, the sorted body pairs are joined as
                // "amount=...&price=...&side=..." without URL encoding.
                string payload = method + url + ts + (body == null ? "" : ExchangeHttp.Join(body, false));
                // The payload is Base64-encoded first, and that text, not the raw payload, is the
                // HMAC-SHA1 input; the digest is then Base64-encoded again.
                string sign = Convert.ToBase64String(ExchangeHttp.Hmac("SHA1", apiSecret, Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(payload))));
                headers = new Dictionary<string, string> { { "FC-ACCESS-KEY", apiKey }, { "FC-ACCESS-SIGNATURE", sign }, { "FC-ACCESS-TIMESTAMP", ts } };
            }
            // A dictionary body becomes a JSON object, a POST without one sends an empty body, and
            // other methods send no body.
            string json = body == null ? (method == "POST" ? "" : null) : JsonConvert.SerializeObject(body);
            JToken ret = ExchangeHttp.Parse(ExchangeHttp.Send(method, url, json, "application/json;charset=UTF-8", headers, ref errMsg), ref errMsg);
            // Failures before parsing already left ret null with errMsg set by Send or Parse. This
            // check rejects replies that parsed but carry a nonzero status.
            if (ret != null && Utils.GetInt(ret["status"]) != 0)
            {
                errMsg = ret["status"] + ":" + ret["msg"];
                return null;
            }
            return ret;
        }

        /// <summary>
        /// 交易对(public/symbols的精度); FCoin没有全部交易对的行情接口, 收盘价与成交量只取计价币为USDT的交易对. 失败返回null
        /// </summary>
        public static CoinsPriceInfo[] GetSymbols()
        {
            string err = "";
            try
            {
                JToken symbols = Call("GET", "/v2/public/symbols", null, null, null, ref err);
                if (symbols == null)
                {
                    BaseProcess.DebugLog("fc GetSymbols:" + err);
                    return null;
                }
                List<CoinsPriceInfo> list = new List<CoinsPriceInfo>();
                foreach (JToken s in symbols["data"])
                {
                    // Only pairs quoted in usdt get a ticker request, one request per pair. Other
                    // pairs, and pairs whose ticker fails, are still listed, with null passed for
                    // close price and volume.
                    JToken ticker = (string)s["quote_currency"] != "usdt" ? null : Call("GET", "/v2/market/ticker/" + s["name"], null, null, null, ref err);
                    JToken t = ticker == null ? null : ticker["data"]["ticker"];
                    // Elements 0 and 9 of the ticker array are passed as close price and volume.
                    // The amount decimals become a step through ExchangeHttp.Step, for example 4
                    // gives 0.0001.
                    list.Add(ExchangeHttp.Pair("fc", (string)s["base_currency"], (string)s["quote_currency"], (string)s["name"], (int)s["price_decimal"],
                        ExchangeHttp.Step((int)s["amount_decimal"]), t == null ? null : t[0], t == null ? null : t[9]));
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                // Any missing field or failed cast in the listing ends the whole call here, so a
                // partial list is never returned.
                BaseProcess.DebugLog("fc GetSymbols:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 账户资产(available可用, frozen冻结), 去掉少于amount的币种; 失败返回null并写errMsg
        /// </summary>
        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            // Signed with the account's own key pair.
            JToken ret = Call("GET", "/v2/accounts/balance", null, account.ApiKey, account.ApiSecret, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            foreach (JToken b in ret["data"])
            {
                ExchangeHttp.AddBalance(sums, (string)b["currency"], b["available"], b["frozen"]);
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 撤单(submit-cancel)
        /// </summary>
        public static bool CancelBill(string billId, string apiKey, string apiSecret, ref string log)
        {
            // The order ID goes into the path and no body is sent, so the signature covers only
            // the method, URL and timestamp.
            return Call("POST", "/v2/orders/" + billId + "/submit-cancel", null, apiKey, apiSecret, ref log) != null;
        }

        /// <summary>
        /// 订单状态: submitted, partial_filled, partial_canceled, filled, canceled, pending_cancel; 查询失败为""(RetData为错误).
        /// coinQty为成交数量(filled_amount), equalCoinQty为成交金额(executed_value)
        /// </summary>
        public static string QueryBillStatus(string billId, string apiKey, string apiSecret, ref string RetData, ref decimal coinQty, ref decimal equalCoinQty)
        {
            string err = "";
            JToken ret = Call("GET", "/v2/orders/" + billId, null, apiKey, apiSecret, ref err);
            if (ret == null)
            {
                // On failure the status is "" and RetData holds the error text instead of JSON.
                RetData = err;
                return "";
            }
            // RetData receives the whole reply as compact JSON.
            RetData = ret.ToString(Formatting.None);
            coinQty = Utils.GetDecimal(ret["data"]["filled_amount"]);
            equalCoinQty = Utils.GetDecimal(ret["data"]["executed_value"]);
            return (string)ret["data"]["state"];
        }

        /// <summary>
        /// 下单: price大于0为限价单(amount为币数), 否则为市价单(卖出时amount为币数, 买入时为要花的计价币数)
        /// </summary>
        public static bool PlaceOrder(ref string orderId, string coinName, string equalCoinName, bool isBuy, decimal price, decimal amount, string apiKey, string apiSecret, ref string errMsg)
        {
            // The symbol is coin and quote joined and lower-cased, for example BTC and USDT give
            // "btcusdt". Params sorts the keys, so the signature and the JSON body list them in
            // the same order.
            SortedDictionary<string, string> body = ExchangeHttp.Params("symbol", (coinName + equalCoinName).ToLower(), "side", isBuy ? "buy" : "sell",
                "type", price > 0 ? "limit" : "market", "amount", ExchangeHttp.Num(amount));
            if (price > 0)
            {
                // Price is added only for limit orders, after Params, and still lands in sorted
                // position in the dictionary.
                body["price"] = ExchangeHttp.Num(price);
            }
            JToken ret = Call("POST", "/v2/orders", body, apiKey, apiSecret, ref errMsg);
            if (ret == null)
            {
                return false;
            }
            // The reply's data field holds the new order ID.
            orderId = (string)ret["data"];
            return true;
        }

        /// <summary>
        /// 20档深度(L20), bids与asks为"[[价格,数量],...]"
        /// </summary>
        public static bool GetDepth(string coinName, string equalCoinName, ref string bids, ref string asks, ref string errMsg)
        {
            JToken ret = Call("GET", "/v2/market/depth/L20/" + (coinName + equalCoinName).ToLower(), null, null, null, ref errMsg);
            // A failed request passes null to Book, which then returns false and leaves bids and
            // asks unchanged.
            return ExchangeHttp.Book(ret == null ? null : ret["data"], ref bids, ref asks);
        }
    }
}
