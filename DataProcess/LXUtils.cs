/*
 * Wraps LBank v2 spot endpoints. Each public method builds a sorted parameter set, sends it
 * through Call, and maps the returned data token into the program's price, balance, order or depth
 * types. Call alone decides between GET for public requests and a signed form POST for private
 * ones. It also turns any reply whose result is not true into null plus an error text. Public
 * methods report failure by returning null or false and filling the ref error string, except
 * GetSymbols, which logs and returns null. Symbol builds the pair name shared by the order, cancel
 * and depth requests.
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
    /// LBank(lx)现货接口(v2). 私有接口以表单POST, 参数含api_key、signature_method、timestamp、echostr,
    /// 排序后的参数串取MD5(大写十六进制), 再以ApiSecret做HMAC-SHA256签名(sign). 交易对写作btc_usdt.
    /// 接口地址: App.config的ApiUrl_lx, 默认https://api.lbank.info.
    /// privateKey参数是LBank可选的RSA签名所用的私钥, 账户界面不录入它(恒为空), 这里只用HMAC签名
    /// </summary>
    public static class LXUtils
    {
        /// <summary>
        /// 请求; apiKey为null时GET公开接口, 否则签名后POST. 成功(result为true)返回data, 否则返回null并写errMsg
        /// </summary>
        private static JToken Call(string path, SortedDictionary<string, string> ps, string apiKey, string apiSecret, ref string errMsg)
        {
            string url = ExchangeHttp.BaseUrl("lx", "https://api.lbank.info") + path;
            string text;
            if (apiKey == null)
            {
                // Public requests carry the parameters only in the query string, and an empty set
                // sends the bare path with no question mark.
                text = ExchangeHttp.Send("GET", url + (ps.Count == 0 ? "" : "?" + ExchangeHttp.Join(ps, true)), null, null, null, ref errMsg);
            }
            else
            {
                // These fields are written into the caller's dictionary, so each request needs a
                // fresh Params() set. The sign key is absent while the string to sign is built and
                // is added only afterwards, so the signature never covers itself.
                ps["api_key"] = apiKey;
                ps["signature_method"] = "HmacSHA256";
                ps["timestamp"] = ExchangeHttp.UnixMs();
                ps["echostr"] = Utils.GID;
                // The key order of the SortedDictionary fixes the parameter order of the signed
                // string; Join gets false here and true for the body that is sent.
                ps["sign"] = ExchangeHttp.Hex(ExchangeHttp.Hmac("SHA256", apiSecret, Utils.MD5(ExchangeHttp.Join(ps, false))));
                // Timestamp, method and echostr go both into the form body and into headers, read
                // from the same dictionary entries so both copies match.
                Dictionary<string, string> headers = new Dictionary<string, string> { { "timestamp", ps["timestamp"] }, { "signature_method", "HmacSHA256" }, { "echostr", ps["echostr"] } };
                text = ExchangeHttp.Send("POST", url, ExchangeHttp.Join(ps, true), "application/x-www-form-urlencoded", headers, ref errMsg);
            }
            JToken ret = ExchangeHttp.Parse(text, ref errMsg);
            // A parsed reply whose result is anything other than true, compared
            // case-insensitively, counts as failure even when it carries data. A failed parse
            // leaves ret null and errMsg as Parse set it.
            if (ret != null && !string.Equals((string)ret["result"], "true", StringComparison.OrdinalIgnoreCase))
            {
                errMsg = "error_code:" + ret["error_code"];
                return null;
            }
            return ret == null ? null : ret["data"];
        }

        /// <summary>
        /// For example BTC and USDT give btc_usdt.
        /// </summary>
        private static string Symbol(string coinName, string equalCoinName)
        {
            return (coinName + "_" + equalCoinName).ToLower();
        }

        /// <summary>
        /// 交易对(accuracy的精度与ticker的最新价、成交量); 失败返回null
        /// </summary>
        public static CoinsPriceInfo[] GetSymbols()
        {
            string err = "";
            try
            {
                // The ticker request runs only when the accuracy request succeeded, so err holds
                // the message of whichever call failed first.
                JToken symbols = Call("/v2/accuracy.do", ExchangeHttp.Params(), null, null, ref err);
                JToken tickers = symbols == null ? null : Call("/v2/ticker.do", ExchangeHttp.Params("symbol", "all"), null, null, ref err);
                if (tickers == null)
                {
                    BaseProcess.DebugLog("lx GetSymbols:" + err);
                    return null;
                }
                // A duplicate symbol in the ticker list makes ToDictionary throw, and the catch
                // turns that into a null result.
                Dictionary<string, JToken> last = tickers.ToDictionary(t => (string)t["symbol"], t => t["ticker"]);
                List<CoinsPriceInfo> list = new List<CoinsPriceInfo>();
                foreach (JToken s in symbols)
                {
                    // A symbol without an underscore leaves names with one element, so names[1]
                    // throws and the whole list is dropped through the catch.
                    string[] names = ((string)s["symbol"]).Split('_');
                    JToken t;
                    // A pair with no ticker leaves t null and is still listed, with null last
                    // price and volume.
                    last.TryGetValue((string)s["symbol"], out t);
                    list.Add(ExchangeHttp.Pair("lx", names[0], names[1], (string)s["symbol"], Utils.GetInt(s["priceAccuracy"]),
                        ExchangeHttp.Step(Utils.GetInt(s["quantityAccuracy"])), t == null ? null : t["latest"], t == null ? null : t["vol"]));
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                BaseProcess.DebugLog("lx GetSymbols:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 账户资产(free可用, freeze冻结), 去掉少于amount的币种; 失败返回null并写errMsg
        /// </summary>
        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            JToken data = Call("/v2/user_info.do", ExchangeHttp.Params(), account.ApiKey, account.ApiSecret, ref errMsg);
            if (data == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            // Only currencies present under free are listed; freeze is looked up by the same name
            // and passes null when it is missing.
            foreach (JProperty p in data["free"].Children<JProperty>())
            {
                ExchangeHttp.AddBalance(sums, p.Name, p.Value, data["freeze"]?[p.Name]);
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 撤单
        /// </summary>
        public static bool CancelBill(string billId, string coinName, string equalCoinName, string apiKey, string apiSecret, string privateKey, ref string log)
        {
            return Call("/v2/cancel_order.do", ExchangeHttp.Params("symbol", Symbol(coinName, equalCoinName), "order_id", billId), apiKey, apiSecret, ref log) != null;
        }

        /// <summary>
        /// 订单状态: -1已撤销, 0未成交, 1部分成交, 2完全成交, 4撤单处理中; 查询失败为""(RetData为错误).
        /// coinQty为成交数量, equalCoinQty为成交金额(成交数量×成交均价)
        /// </summary>
        public static string QueryBillStatus(string billId, string coinName, string equalCoinName, string apiKey, string apiSecret, string privateKey, ref string RetData, ref decimal coinQty, ref decimal equalCoinQty)
        {
            string err = "";
            JToken data = Call("/v2/orders_info.do", ExchangeHttp.Params("symbol", Symbol(coinName, equalCoinName), "order_id", billId), apiKey, apiSecret, ref err);
            // The reply data is taken as a list of orders, and only its first entry is used.
            JToken order = data == null ? null : data.FirstOrDefault();
            if (order == null)
            {
                // An empty order list is reported as not found, while a failed request passes
                // Call's error text.
                RetData = data == null ? err : "order not found";
                return "";
            }
            RetData = order.ToString(Formatting.None);
            coinQty = Utils.GetDecimal(order["deal_amount"]);
            // For example deal_amount 0.5 at avg_price 20000 gives equalCoinQty 10000.
            equalCoinQty = coinQty * Utils.GetDecimal(order["avg_price"]);
            // The status is returned as the exchange's own text, so callers compare it against
            // strings such as 2 or -1.
            return (string)order["status"];
        }

        /// <summary>
        /// 下单: price大于0为限价单(amount为币数), 否则为市价单(卖出时amount为币数, 买入时为要花的计价币数)
        /// </summary>
        public static bool PlaceOrder(ref string orderId, string coinName, string equalCoinName, bool isBuy, decimal price, decimal amount, string apiKey, string apiSecret, ref string errMsg)
        {
            // A price of zero or below selects the market variants buy_market or sell_market.
            SortedDictionary<string, string> ps = ExchangeHttp.Params("symbol", Symbol(coinName, equalCoinName), "type", (isBuy ? "buy" : "sell") + (price > 0 ? "" : "_market"));
            // Both limit sides and a market sell send amount as the coin quantity; a market buy
            // sends no amount field.
            if (price > 0 || !isBuy)
            {
                ps["amount"] = ExchangeHttp.Num(amount);
            }
            if (price > 0 || isBuy)
            {
                // A market buy puts the sum to spend into price. For example, a market buy of 100
                // sends type buy_market with price 100 and no amount.
                ps["price"] = ExchangeHttp.Num(price > 0 ? price : amount);
            }
            JToken data = Call("/v2/create_order.do", ps, apiKey, apiSecret, ref errMsg);
            if (data == null)
            {
                return false;
            }
            orderId = (string)data["order_id"];
            return true;
        }

        /// <summary>
        /// 20档深度, bids与asks为"[[价格,数量],...]"
        /// </summary>
        public static bool GetDepth(string coinName, string equalCoinName, ref string bids, ref string asks, ref string errMsg)
        {
            // The depth call is public, so it takes the GET branch of Call; a failed call hands
            // null to Book.
            return ExchangeHttp.Book(Call("/v2/depth.do", ExchangeHttp.Params("symbol", Symbol(coinName, equalCoinName), "size", "20"), null, null, ref errMsg), ref bids, ref asks);
        }
    }
}
