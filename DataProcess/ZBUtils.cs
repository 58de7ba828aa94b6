/*
 * Calls the ZB spot exchange. Data reads public endpoints, and Trade sends signed trading calls.
 * Both turn an error reply into null plus errMsg, and each public method checks for that null
 * before reading fields. Market builds the lowercase "coin_quote" pair name that every call sends.
 * The public methods return the symbol list, balances, cancel, order status, limit orders and
 * 20-level depth; the balance and depth methods use the delegate signatures that RuleUtils and the
 * depth poller look up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Entity;
using FuncUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DataProcess
{
    /// <summary>
    /// ZB(zb)现货接口. 行情在数据站(/data/v1), 交易在交易站(/api/方法名): 参数含accesskey与method, 排序后的参数串
    /// 以ApiSecret的SHA1(十六进制)为密钥做HMAC-MD5签名(sign), 另带reqTime. 交易对写作btc_usdt.
    /// 接口地址: App.config的ApiUrl_zb(两个站都用它), 默认数据站http://api.zb.com、交易站https://trade.zb.com
    /// </summary>
    public static class ZBUtils
    {
        /// <summary>
        /// 数据站的公开接口; 失败返回null并写errMsg
        /// </summary>
        private static JToken Data(string path, ref string errMsg)
        {
            // A reply object that carries an "error" field counts as a failure even when the
            // request itself went through.
            string text = ExchangeHttp.Send("GET", ExchangeHttp.BaseUrl("zb", "http://api.zb.com") + "/data/v1/" + path, null, null, null, ref errMsg);
            JToken ret = ExchangeHttp.Parse(text, ref errMsg);
            if (ret is JObject && ret["error"] != null)
            {
                errMsg = (string)ret["error"];
                return null;
            }
            return ret;
        }

        /// <summary>
        /// 交易站的签名接口; 回复带code且不为1000时返回null并写errMsg(code:message)
        /// </summary>
        private static JToken Trade(string method, SortedDictionary<string, string> ps, string apiKey, string apiSecret, ref string errMsg)
        {
            // accesskey and method join the other parameters before signing, and the
            // SortedDictionary keeps them in key order.
            ps["accesskey"] = apiKey;
            ps["method"] = method;
            string query = ExchangeHttp.Join(ps, false);
            string key;
            using (SHA1 sha = SHA1.Create())
            {
                // The HMAC key is the hex SHA1 of the secret, not the secret itself. A null secret
                // is hashed as an empty string.
                key = ExchangeHttp.Hex(sha.ComputeHash(Encoding.UTF8.GetBytes(apiSecret ?? "")));
            }
            // sign and reqTime are appended after signing, so the signature covers only the sorted
            // parameters.
            query += "&sign=" + ExchangeHttp.Hex(ExchangeHttp.Hmac("MD5", key, query)) + "&reqTime=" + ExchangeHttp.UnixMs();
            string text = ExchangeHttp.Send("GET", ExchangeHttp.BaseUrl("zb", "https://trade.zb.com") + "/api/" + method + "?" + query, null, null, null, ref errMsg);
            JToken ret = ExchangeHttp.Parse(text, ref errMsg);
            // A reply without a code field is treated as success; a code present and not 1000 is
            // an error.
            if (ret is JObject && ret["code"] != null && Utils.GetInt(ret["code"]) != 1000)
            {
                errMsg = ret["code"] + ":" + ret["message"];
                return null;
            }
            return ret;
        }

        private static string Market(string coinName, string equalCoinName)
        {
            return (coinName + "_" + equalCoinName).ToLower();
        }

        /// <summary>
        /// 交易对(markets的精度与allTicker的最新价、成交量); 失败返回null
        /// </summary>
        public static CoinsPriceInfo[] GetSymbols()
        {
            string err = "";
            try
            {
                JToken markets = Data("markets", ref err);
                // allTicker is requested only if markets succeeded, so err holds whichever call
                // failed.
                JToken tickers = markets == null ? null : Data("allTicker", ref err);
                if (tickers == null)
                {
                    BaseProcess.DebugLog("zb GetSymbols:" + err);
                    return null;
                }
                List<CoinsPriceInfo> list = new List<CoinsPriceInfo>();
                foreach (JProperty m in markets.Children<JProperty>())
                {
                    string[] names = m.Name.Split('_');
                    // allTicker keys leave out the underscore, e.g. "btc_usdt" is looked up as
                    // "btcusdt". A pair with no ticker gets null price and volume.
                    JToken t = tickers[m.Name.Replace("_", "")];
                    // A market name without '_' makes names[1] throw, and the catch then returns
                    // null for the whole list.
                    list.Add(ExchangeHttp.Pair("zb", names[0], names[1], m.Name, (int)m.Value["priceScale"], ExchangeHttp.Step((int)m.Value["amountScale"]),
                        t == null ? null : t["last"], t == null ? null : t["vol"]));
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                BaseProcess.DebugLog("zb GetSymbols:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 账户资产(available可用, freez冻结), 去掉少于amount的币种; 失败返回null并写errMsg
        /// </summary>
        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            JToken ret = Trade("getAccountInfo", ExchangeHttp.Params(), account.ApiKey, account.ApiSecret, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            // Each coin's available and frozen amounts go into sums under its enName before they
            // are turned into balance records.
            foreach (JToken c in ret["result"]["coins"])
            {
                ExchangeHttp.AddBalance(sums, (string)c["enName"], c["available"], c["freez"]);
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 撤单
        /// </summary>
        public static bool CancelBill(string coinName, string equalCoinName, string billId, string apiKey, string apiSecret, ref string log)
        {
            // Success means only that Trade returned a reply without an error code.
            return Trade("cancelOrder", ExchangeHttp.Params("currency", Market(coinName, equalCoinName), "id", billId), apiKey, apiSecret, ref log) != null;
        }

        /// <summary>
        /// 订单状态: 0待成交, 1已取消, 2交易完成, 3待成交未交易部分; 查询失败为""(RetData为错误).
        /// coinQty为成交数量(trade_amount), equalCoinQty为成交金额(trade_money)
        /// </summary>
        public static string QueryBillStatus(string coinName, string equalCoinName, string billId, string apiKey, string apiSecret, ref string RetData, ref decimal coinQty, ref decimal equalCoinQty)
        {
            string err = "";
            JToken ret = Trade("getOrder", ExchangeHttp.Params("currency", Market(coinName, equalCoinName), "id", billId), apiKey, apiSecret, ref err);
            // A reply without a status field is also a failure. RetData then holds the raw reply,
            // and coinQty and equalCoinQty keep their old values.
            if (ret == null || ret["status"] == null)
            {
                RetData = ret == null ? err : ret.ToString(Formatting.None);
                return "";
            }
            RetData = ret.ToString(Formatting.None);
            coinQty = Utils.GetDecimal(ret["trade_amount"]);
            equalCoinQty = Utils.GetDecimal(ret["trade_money"]);
            return (string)ret["status"];
        }

        /// <summary>
        /// 下限价单(amount为币数); ZB没有市价单, price不大于0时失败
        /// </summary>
        public static bool PlaceOrder(ref string orderId, string coinName, string equalCoinName, bool isBuy, decimal price, decimal amount, string apiKey, string apiSecret, ref string errMsg)
        {
            // This check runs before any request, so a price of 0 or less never reaches the
            // exchange.
            if (price <= 0)
            {
                errMsg = "ZB不支持市价单";
                return false;
            }
            // tradeType "1" is a buy and "0" a sell.
            JToken ret = Trade("order", ExchangeHttp.Params("currency", Market(coinName, equalCoinName), "tradeType", isBuy ? "1" : "0",
                "price", ExchangeHttp.Num(price), "amount", ExchangeHttp.Num(amount)), apiKey, apiSecret, ref errMsg);
            if (ret == null)
            {
                return false;
            }
            orderId = (string)ret["id"];
            return true;
        }

        /// <summary>
        /// 20档深度, bids与asks为"[[价格,数量],...]"
        /// </summary>
        public static bool GetDepth(string coinName, string equalCoinName, ref string bids, ref string asks, ref string errMsg)
        {
            // A failed depth request passes null from Data on to ExchangeHttp.Book.
            return ExchangeHttp.Book(Data("depth?market=" + Market(coinName, equalCoinName) + "&size=20", ref errMsg), ref bids, ref asks);
        }
    }
}
