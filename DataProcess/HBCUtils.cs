/*
 * Implements delivery and perpetual contract trading against the Huobi contract API with one set
 * of internal methods keyed by a platform code: hbc selects delivery paths and identifiers, hbs
 * selects perpetual ones, and HBSUtils forwards here with hbs. Order, open-order and cancel calls
 * first use Contract to fetch the contract list and pick the entry for the coin and term. They
 * then build a JSON body from that entry and send it through HBUtils.Call, which returns null and
 * fills the error text on failure. Depth builds the market symbol directly and needs no lookup.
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
    /// 火币币本位交割合约(hbc, /api/v1/contract_*, 合约如BTC200925, 深度用BTC_CW等). hbs币本位永续(/swap-api/v1/swap_*, BTC-USD)
    /// 与它同属火币合约接口, 共用这里的内部方法(参数api为平台编码). 签名与火币现货相同(查询串带AccessKeyId、SignatureMethod、
    /// SignatureVersion、Timestamp, 以ApiSecret对"方法\n主机\n路径\n排序后的参数"做HMAC-SHA256). 数量为张数, 杠杆随单下(lever_rate).
    /// privateKey是火币可选的私钥签名所用的私钥, 账户界面不录入它(恒为空), 这里只用HMAC签名.
    /// 接口地址: App.config的ApiUrl_平台编码, 默认https://api.hbdm.com
    /// </summary>
    public static class HBCUtils
    {
        /// <summary>
        /// The public methods from here to GetDepth fix the platform code to hbc and forward to the
        /// internal methods below, which HBSUtils shares with hbs.
        /// </summary>
        public static bool PlaceContract(ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, string privateKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            return Place("hbc", ref order_id, coinName, timeType, leverage, amount, price, opentype, apiKey, apiSecret, matchPrice, ref new_amount, ref new_price, ref new_tick, ref error);
        }

        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            return Balances("hbc", amount, account, ref errMsg);
        }

        public static CoinsContractInfo[] GetPositions(CoinsAccountInfo account, ref string errMsg)
        {
            return Positions("hbc", account, ref errMsg);
        }

        public static ContractPreOrderInfo[] GetOpenOrders(CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            return OpenOrders("hbc", account, coinName, timeType, ref errMsg);
        }

        public static bool CancelOrder(CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            return Cancel("hbc", account, coinName, timeType, orderId, ref errMsg);
        }

        public static bool GetDepth(string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            return Depth("hbc", coinName, timeType, ref bids, ref asks, ref errMsg);
        }

        /// <summary>
        /// 接口路径: 交割为/api/v1/contract_名称, 永续为/swap-api/v1/swap_名称
        /// </summary>
        private static string Path(string api, string name)
        {
            // Example: name order gives /api/v1/contract_order for hbc and /swap-api/v1/swap_order
            // for hbs.
            return api == "hbs" ? "/swap-api/v1/swap_" + name : "/api/v1/contract_" + name;
        }

        /// <summary>
        /// 请求(私有接口为POST, 参数在JSON正文); apiKey不为null时签名. 成功(status为ok)返回回复, 否则返回null并写errMsg(err_code:err_msg)
        /// </summary>
        private static JToken Call(string api, string method, string path, SortedDictionary<string, string> ps, JObject body, string apiKey, string apiSecret, ref string errMsg)
        {
            // The hbc contract host is passed as the default address. Signing writes fields into
            // ps, so every caller here passes a fresh dictionary from ExchangeHttp.Params().
            return HBUtils.Call(api, "https://api.hbdm.com", method, path, ps, body, apiKey, apiSecret, ref errMsg);
        }

        private static JToken Post(string api, string name, JObject body, CoinsAccountInfo account, ref string errMsg)
        {
            // Private endpoints are always sent as POST and signed with the account's key pair.
            return Call(api, "POST", Path(api, name), ExchangeHttp.Params(), body, account.ApiKey, account.ApiSecret, ref errMsg);
        }

        /// <summary>
        /// 币种与期限对应的合约(contract_info; 交割按contract_type, 永续为PC); 没有时返回null并写errMsg
        /// </summary>
        private static JToken Contract(string api, string coinName, string timeType, ref string errMsg)
        {
            // The contract list is public, so it is fetched unsigned on every lookup; when the
            // request fails, Find receives null.
            JToken all = Call(api, "GET", Path(api, "contract_info"), ExchangeHttp.Params(), null, null, null, ref errMsg);
            // An entry matches when its symbol equals the upper-cased coin (btc gives BTC) and
            // ContractHttp.Term of its contract_type equals timeType.
            return ContractHttp.Find(all == null ? null : all["data"], x => (string)x["symbol"] == coinName.ToUpper() && ContractHttp.Term((string)x["contract_type"]) == timeType,
                coinName, timeType, ref errMsg);
        }

        /// <summary>
        /// 撤单与查挂单按合约指定: 交割为品种(symbol), 永续为合约代码(contract_code)
        /// </summary>
        private static JObject Which(string api, JToken s)
        {
            // The identifier is copied from the found entry, so the request targets exactly the
            // contract the lookup chose.
            return api == "hbs" ? new JObject { { "contract_code", s["contract_code"] } } : new JObject { { "symbol", s["symbol"] } };
        }

        /// <summary>
        /// 合约下单(见ContractHttp.Size): opentype 1开多(buy open) 2开空(sell open) 3平多(sell close) 4平空(buy close), lever_rate为leverage,
        /// matchPrice为1时以对手价(opponent)成交
        /// </summary>
        internal static bool Place(string api, ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            // A failed lookup or a rejection by ContractHttp.Size stops before any order is sent,
            // with error already written by the step that failed.
            JToken s = Contract(api, coinName, timeType, ref error);
            // contract_size and price_tick from the found entry feed the size check; new_tick then
            // becomes the volume sent below.
            if (s == null || !ContractHttp.Size(amount, price, Utils.GetDecimal(s["contract_size"]), true, Utils.GetDecimal(s["price_tick"]), 1, ref new_amount, ref new_price, ref new_tick, ref error))
            {
                return false;
            }
            bool open = ContractHttp.IsOpen(opentype);
            // Direction is buy when IsLong agrees with IsOpen: for opentype 3 open is false, so it
            // sells to close a long. The volume cast to long drops any fraction, and the limit
            // price is still sent with opponent pricing.
            JObject body = new JObject { { "contract_code", s["contract_code"] }, { "price", ExchangeHttp.Num(new_price) }, { "volume", (long)new_tick },
                { "direction", ContractHttp.IsLong(opentype) == open ? "buy" : "sell" }, { "offset", open ? "open" : "close" }, { "lever_rate", leverage },
                { "order_price_type", matchPrice == 1 ? "opponent" : "limit" } };
            JToken ret = Call(api, "POST", Path(api, "order"), ExchangeHttp.Params(), body, apiKey, apiSecret, ref error);
            if (ret == null)
            {
                return false;
            }
            // The string form of the order id is used when present, falling back to the numeric
            // field.
            order_id = (string)(ret["data"]["order_id_str"] ?? ret["data"]["order_id"]);
            return true;
        }

        /// <summary>
        /// 合约账户(按品种): 可用为margin_available, 冻结为持仓保证金与挂单冻结; 失败返回null并写errMsg
        /// </summary>
        internal static CoinsBalanceInfo[] Balances(string api, string amount, CoinsAccountInfo account, ref string errMsg)
        {
            // account_info takes an empty body and returns one entry per coin symbol.
            JToken ret = Post(api, "account_info", new JObject(), account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            foreach (JToken a in ret["data"])
            {
                // Frozen is position margin plus order-frozen margin, e.g. 0.2 and 0.05 give 0.25.
                // Available is margin_available passed as the raw token.
                ExchangeHttp.AddBalance(sums, (string)a["symbol"], a["margin_available"], Utils.GetDecimal(a["margin_position"]) + Utils.GetDecimal(a["margin_frozen"]));
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 全部持仓(position_info, direction为buy多/sell空, 均价cost_open); 失败返回null并写errMsg
        /// </summary>
        internal static CoinsContractInfo[] Positions(string api, CoinsAccountInfo account, ref string errMsg)
        {
            JToken ret = Post(api, "position_info", new JObject(), account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            // Entries with zero volume are dropped; the term comes from contract_type via
            // ContractHttp.Term, and direction buy marks a long.
            return ret["data"].Where(p => Utils.GetDecimal(p["volume"]) > 0).Select(p => ContractHttp.Position(account, (string)p["symbol"], ContractHttp.Term((string)p["contract_type"]),
                (string)p["direction"] == "buy", Utils.GetDecimal(p["volume"]), p["cost_open"], p["position_margin"], p["lever_rate"], (string)p["contract_code"])).ToArray();
        }

        /// <summary>
        /// 合约的未成交委托(openorders, 第一页50条); 失败返回null并写errMsg
        /// </summary>
        internal static ContractPreOrderInfo[] OpenOrders(string api, CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            // When the lookup fails, body stays null, no request is sent, and null is returned
            // with the lookup's error.
            JToken s = Contract(api, coinName, timeType, ref errMsg);
            JObject body = s == null ? null : Which(api, s);
            JToken ret = null;
            if (body != null)
            {
                // Only the first page of up to 50 orders is requested, so further open orders are
                // not returned.
                body["page_index"] = 1;
                body["page_size"] = 50;
                ret = Post(api, "openorders", body, account, ref errMsg);
            }
            if (ret == null)
            {
                return null;
            }
            // Delivery queries by symbol, so the reply is filtered to the looked-up contract_code.
            // Long is (direction is buy) equals (offset is open): sell close gives false equals
            // false, a long being closed.
            return ret["data"]["orders"].Where(o => (string)o["contract_code"] == (string)s["contract_code"]).Select(o => ContractHttp.PreOrder(o["order_id_str"] ?? o["order_id"], o["price"],
                Utils.GetDecimal(o["volume"]), ContractHttp.OrderType((string)o["offset"] == "open", ((string)o["direction"] == "buy") == ((string)o["offset"] == "open")))).ToArray();
        }

        /// <summary>
        /// 撤单: 回复的successes含该订单号为成功, 否则errors中为原因
        /// </summary>
        internal static bool Cancel(string api, CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            // Same lookup-then-body pattern as OpenOrders; a failed lookup returns false without
            // sending anything.
            JToken s = Contract(api, coinName, timeType, ref errMsg);
            JObject body = s == null ? null : Which(api, s);
            JToken ret = null;
            if (body != null)
            {
                body["order_id"] = orderId;
                ret = Post(api, "cancel", body, account, ref errMsg);
            }
            if (ret == null)
            {
                return false;
            }
            // successes is a comma-separated id list, e.g. 123,456 contains 456; a missing field
            // counts as no success.
            if (((string)ret["data"]["successes"] ?? "").Split(',').Contains(orderId))
            {
                return true;
            }
            // Only the first errors entry is reported; without one, a generic cancel-failed
            // message is set.
            JToken e = ret["data"]["errors"].FirstOrDefault();
            errMsg = e == null ? "撤单失败" : e["err_code"] + ":" + e["err_msg"];
            return false;
        }

        /// <summary>
        /// 深度(step0; 交割为/market/depth?symbol=BTC_CW, 永续为/swap-ex/market/depth?contract_code=BTC-USD), bids与asks为"[[价格,数量],...]"
        /// </summary>
        internal static bool Depth(string api, string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            // Example: coin btc and term CW give symbol BTC_CW for hbc; hbs ignores timeType and
            // asks for BTC-USD. Both requests are unsigned.
            SortedDictionary<string, string> ps = api == "hbs" ? ExchangeHttp.Params("contract_code", coinName.ToUpper() + "-USD", "type", "step0")
                : ExchangeHttp.Params("symbol", coinName.ToUpper() + "_" + timeType, "type", "step0");
            JToken ret = Call(api, "GET", api == "hbs" ? "/swap-ex/market/depth" : "/market/depth", ps, null, null, null, ref errMsg);
            // ExchangeHttp.Book receives null for the tick when the request failed.
            return ExchangeHttp.Book(ret == null ? null : ret["tick"], ref bids, ref asks);
        }
    }
}
