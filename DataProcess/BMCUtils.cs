/*
 * Connects the trading code to the exchange's contract REST API. Every request goes through Call,
 * which builds the URL, signs private calls with an HMAC of method, path with query, expiry and
 * body, and turns an error reply into null plus an errMsg text. Find loads the active instrument
 * list and picks the USD-quoted contract for a coin and term code; order placement, open orders
 * and depth all start from it. Balances and positions convert the exchange's minor units to whole
 * coins through Scale and map the XBT root to BTC.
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
    /// BitMEX合约(bmc, /api/v1). 私有接口的头带api-key、api-expires(秒)与api-signature: "方法+请求路径(含参数)+expires+正文"
    /// 以ApiSecret做HMAC-SHA256(十六进制). 单向持仓: 平仓单带ReduceOnly; 比特币写作XBT, 金额以聪(XBt)计; 数量为张数(反向合约一张1美元).
    /// 期限: 永续(FFWCSX)为PC, 交割合约(FFCCSX)按到期日依次为CQ、NQ. 接口地址: App.config的ApiUrl_bmc, 默认https://www.bitmex.com
    /// </summary>
    public static class BMCUtils
    {
        /// <summary>
        /// 请求; apiKey不为null时签名. 失败(回复带error)返回null并写errMsg(name:message)
        /// </summary>
        private static JToken Call(string method, string path, JObject body, string apiKey, string apiSecret, ref string errMsg)
        {
            // The path may already carry its query string; it is appended after the /api/v1 prefix
            // and is then signed together with it.
            string url = ExchangeHttp.BaseUrl("bmc", "https://www.bitmex.com") + "/api/v1" + path;
            string json = body == null ? null : body.ToString(Formatting.None);
            Dictionary<string, string> headers = null;
            if (apiKey != null)
            {
                // The expiry is the current Unix time in seconds plus 60, so a signed request is
                // valid for about a minute. The same string goes into both the header and the
                // signed text.
                string expires = (BaseProcess.DateTimeUtcNow.Unix_TimeStamp() + 60).ToString();
                // The signed text uses the path and query taken from the full URL, so the /api/v1
                // prefix and any query are covered, followed by the compact JSON body.
                headers = new Dictionary<string, string> { { "api-key", apiKey }, { "api-expires", expires },
                    { "api-signature", ExchangeHttp.Hex(ExchangeHttp.Hmac("SHA256", apiSecret, method + new Uri(url).PathAndQuery + expires + json)) } };
            }
            // A successful reply may be an object or an array, such as lists of orders, positions
            // or instruments. Only an object carrying an error member is treated as a failure
            // here.
            JToken ret = ExchangeHttp.Parse(ExchangeHttp.Send(method, url, json, "application/json", headers, ref errMsg), ref errMsg);
            if (ret is JObject && ret["error"] != null)
            {
                // errMsg becomes the error's name and message joined by a colon.
                errMsg = ret["error"]["name"] + ":" + ret["error"]["message"];
                return null;
            }
            return ret;
        }

        /// <summary>
        /// Reads the key and secret from account, so every call through this overload is signed.
        /// </summary>
        private static JToken Call(string method, string path, JObject body, CoinsAccountInfo account, ref string errMsg)
        {
            return Call(method, path, body, account.ApiKey, account.ApiSecret, ref errMsg);
        }

        /// <summary>
        /// 合约的期限代码(见类说明)
        /// </summary>
        private static string Term(JToken s, JToken all)
        {
            // A perpetual contract is PC whatever its expiry.
            if ((string)s["typ"] == "FFWCSX")
            {
                return "PC";
            }
            // Ranks the delivery contracts that share s's root by expiry. The nearest (index 0) is
            // CQ, the next (index 1) is NQ, and any later one gets "", which no term code matches.
            // s must come from this same all list, as in every caller here, because the lookup
            // matches by reference.
            int i = all.Where(x => (string)x["rootSymbol"] == (string)s["rootSymbol"] && (string)x["typ"] == "FFCCSX").OrderBy(x => (DateTime)x["expiry"]).ToList().IndexOf(s);
            return i == 0 ? "CQ" : i == 1 ? "NQ" : "";
        }

        private static string Coin(string root)
        {
            // Every other root is returned unchanged.
            return root == "XBT" ? "BTC" : root;
        }

        /// <summary>
        /// 金额的单位换算: XBt(聪)为1e-8 BTC, USDt为1e-6 USDT
        /// </summary>
        private static decimal Scale(string currency)
        {
            // Example: 150000000 XBt × 0.00000001 = 1.5 BTC. Any other currency keeps a factor of
            // 1.
            return currency == "XBt" ? 0.00000001m : currency == "USDt" ? 0.000001m : 1;
        }

        /// <summary>
        /// 币种与期限对应的合约(instrument/active, 以美元计价); 没有时返回null并写errMsg
        /// </summary>
        private static JToken Find(string coinName, string timeType, ref string errMsg)
        {
            // This public, unsigned list is fetched afresh on each Find. The whole list is also
            // needed inside Term to rank expiries.
            JToken all = Call("GET", "/instrument/active", null, null, null, ref errMsg);
            // coinName is upper-cased before the compare, so "btc" matches the XBT root through
            // Coin.
            return ContractHttp.Find(all, x => Coin((string)x["rootSymbol"]) == coinName.ToUpper() && (string)x["quoteCurrency"] == "USD" && Term(x, all) == timeType, coinName, timeType, ref errMsg);
        }

        /// <summary>
        /// 合约下单(见ContractHttp.Size, 数量按lotSize取整): 开多/平空为Buy, 开空/平多为Sell, 平仓单ReduceOnly; 开仓前把杠杆设为leverage,
        /// matchPrice为1时为市价单. 成功时order_id为orderID; publicKey不用
        /// </summary>
        public static bool PlaceContract(ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            JToken s = Find(coinName, timeType, ref error);
            // Size fills new_amount, new_price and new_tick from the contract's inverse flag, tick
            // size and lot size. new_tick then becomes the order quantity.
            if (s == null || !ContractHttp.Size(amount, price, 1, (bool?)s["isInverse"] == true, Utils.GetDecimal(s["tickSize"]), Utils.GetDecimal(s["lotSize"]), ref new_amount, ref new_price, ref new_tick, ref error))
            {
                return false;
            }
            bool open = ContractHttp.IsOpen(opentype);
            // Leverage is set only when opening; closing orders leave it as it is.
            if (open && Call("POST", "/position/leverage", new JObject { { "symbol", s["symbol"] }, { "leverage", leverage } }, apiKey, apiSecret, ref error) == null)
            {
                return false;
            }
            // IsLong compared with open gives the side: open long → Buy, close long → Sell, open
            // short → Sell, close short → Buy. The cast to long drops any fraction of new_tick.
            JObject body = new JObject { { "symbol", s["symbol"] }, { "side", ContractHttp.IsLong(opentype) == open ? "Buy" : "Sell" }, { "orderQty", (long)new_tick },
                { "ordType", matchPrice == 1 ? "Market" : "Limit" } };
            // Market orders carry no price.
            if (matchPrice != 1)
            {
                body["price"] = new_price;
            }
            if (!open)
            {
                // ReduceOnly keeps a closing order from opening a position in the other direction.
                body["execInst"] = "ReduceOnly";
            }
            JToken ret = Call("POST", "/order", body, apiKey, apiSecret, ref error);
            if (ret == null)
            {
                return false;
            }
            order_id = (string)ret["orderID"];
            return true;
        }

        /// <summary>
        /// 保证金账户(user/margin, 全部币种): 可用为availableMargin, 冻结为保证金余额中被占用的部分; 失败返回null并写errMsg
        /// </summary>
        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            // With currency=all the reply normally lists one margin entry per currency.
            JToken ret = Call("GET", "/user/margin?currency=all", null, account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            // A single object reply is wrapped so that both shapes go through the same loop.
            foreach (JToken m in ret is JArray ? ret.ToArray() : new[] { ret })
            {
                string cur = (string)m["currency"];
                decimal free = Utils.GetDecimal(m["availableMargin"]);
                // Free is availableMargin and frozen is marginBalance minus it, both scaled.
                // Example: a balance of 200000000 XBt with 150000000 available gives BTC free 1.5
                // and frozen 0.5. USDt becomes USDT.
                ExchangeHttp.AddBalance(sums, cur == "XBt" ? "BTC" : cur.ToUpper(), free * Scale(cur), (Utils.GetDecimal(m["marginBalance"]) - free) * Scale(cur));
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 全部持仓(currentQty不为0的, 正为多负为空); 失败返回null并写errMsg
        /// </summary>
        public static CoinsContractInfo[] GetPositions(CoinsAccountInfo account, ref string errMsg)
        {
            JToken all = Call("GET", "/instrument/active", null, null, null, ref errMsg);
            // Positions are requested only after the instrument list loaded, so errMsg holds the
            // first failure.
            JToken ret = all == null ? null : Call("GET", "/position", null, account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            List<CoinsContractInfo> list = new List<CoinsContractInfo>();
            // Flat positions are skipped. The sign gives the direction: currentQty -300 is a short
            // of 300.
            foreach (JToken p in ret.Where(x => Utils.GetDecimal(x["currentQty"]) != 0))
            {
                JToken s = all.FirstOrDefault(x => (string)x["symbol"] == (string)p["symbol"]);
                decimal qty = Utils.GetDecimal(p["currentQty"]);
                // Positions whose symbol is not among the active instruments are dropped.
                if (s != null)
                {
                    list.Add(ContractHttp.Position(account, Coin((string)s["rootSymbol"]), Term(s, all), qty > 0, Math.Abs(qty), p["avgEntryPrice"],
                        Utils.GetDecimal(p["posMargin"]) * Scale((string)p["currency"]), p["leverage"], (string)p["symbol"]));
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 合约的未成交委托(filter open); ReduceOnly的为平仓单; 失败返回null并写errMsg
        /// </summary>
        public static ContractPreOrderInfo[] GetOpenOrders(CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            JToken s = Find(coinName, timeType, ref errMsg);
            // The filter JSON is escaped so it can travel in the query string.
            JToken ret = s == null ? null : Call("GET", "/order?symbol=" + s["symbol"] + "&filter=" + Uri.EscapeDataString("{\"open\":true}"), null, account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            return ret.Select(o =>
            {
                // An order without execInst counts as opening.
                bool open = !((string)o["execInst"] ?? "").Contains("ReduceOnly");
                // The direction flag is true for a buy that opens or a sell that closes, which are
                // both orders on the long side.
                return ContractHttp.PreOrder(o["orderID"], o["price"], Utils.GetDecimal(o["orderQty"]), ContractHttp.OrderType(open, ((string)o["side"] == "Buy") == open));
            }).ToArray();
        }

        /// <summary>
        /// 撤单: 回复中该委托没有error且ordStatus为Canceled时成功, 否则其error为原因(已撤销的再撤也带error)
        /// </summary>
        public static bool CancelOrder(CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            // The reply lists the affected orders; only the first one is examined.
            JToken ret = Call("DELETE", "/order?orderID=" + Uri.EscapeDataString(orderId), null, account, ref errMsg);
            JToken o = ret == null ? null : ret.FirstOrDefault();
            bool ok = o != null && o["error"] == null && (string)o["ordStatus"] == "Canceled";
            if (o != null && !ok)
            {
                // The reason is the order's error, or its status when it has none. If the request
                // itself failed, errMsg was already set by Call.
                errMsg = (string)o["error"] ?? (string)o["ordStatus"];
            }
            return ok;
        }

        /// <summary>
        /// 20档深度(orderBook/L2), bids与asks为"[[价格,数量],...]"
        /// </summary>
        public static bool GetDepth(string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            JToken s = Find(coinName, timeType, ref errMsg);
            // Public and unsigned; asks for up to 20 levels per side.
            JToken ret = s == null ? null : Call("GET", "/orderBook/L2?symbol=" + s["symbol"] + "&depth=20", null, null, null, ref errMsg);
            if (ret == null)
            {
                return false;
            }
            // L2 rows carry their own side. They are split into [price,size] pairs, and the last
            // argument to Levels is true for bids and false for asks.
            bids = ExchangeHttp.Levels(new JArray(ret.Where(l => (string)l["side"] == "Buy").Select(l => new JArray(l["price"], l["size"]))), true);
            asks = ExchangeHttp.Levels(new JArray(ret.Where(l => (string)l["side"] == "Sell").Select(l => new JArray(l["price"], l["size"]))), false);
            return true;
        }
    }
}
