/*
 * Implements OKEx v3 contract requests once, parameterized by platform code, and exposes them for
 * okc through thin public wrappers. Root and Quote map a code to the swap or futures path and to
 * the USD or USDT quote. Instrument uses both to pick the contract for a coin and term from the
 * public instrument list. The shared internal methods resolve that contract, send their request
 * through Call, and read the reply. Call prefixes the path and leaves signing and error checks to
 * OKUtils.Call. Every failure surfaces as null or false with the error text in the ref parameter.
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
    /// OKEx币本位交割合约(okc, v3 futures, 合约如BTC-USD-200925). 同一套v3合约接口还有: oku U本位交割合约(BTC-USDT-200925),
    /// oks币本位永续(BTC-USD-SWAP), okp U本位永续(BTC-USDT-SWAP); 它们共用这里的内部方法(参数api为平台编码).
    /// 签名与现货相同(OK-ACCESS-KEY/SIGN/TIMESTAMP/PASSPHRASE, PassPhrase为账户的PublicKey). 数量为张数.
    /// 接口地址: App.config的ApiUrl_平台编码, 默认https://www.okex.com
    /// </summary>
    public static class OKCUtils
    {
        /// <summary>
        /// This wrapper and the five below pass okc unchanged into the shared internal methods,
        /// which the other contract classes also call with their own codes.
        /// </summary>
        public static bool PlaceContract(ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            return Place("okc", ref order_id, coinName, timeType, leverage, amount, price, opentype, apiKey, apiSecret, publicKey, matchPrice, ref new_amount, ref new_price, ref new_tick, ref error);
        }

        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            return Balances("okc", amount, account, ref errMsg);
        }

        public static CoinsContractInfo[] GetPositions(CoinsAccountInfo account, ref string errMsg)
        {
            return Positions("okc", account, ref errMsg);
        }

        public static ContractPreOrderInfo[] GetOpenOrders(CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            return OpenOrders("okc", account, coinName, timeType, ref errMsg);
        }

        public static bool CancelOrder(CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            return Cancel("okc", account, coinName, timeType, orderId, ref errMsg);
        }

        public static bool GetDepth(string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            return Depth("okc", coinName, timeType, ref bids, ref asks, ref errMsg);
        }

        /// <summary>
        /// 永续(oks, okp)走/api/swap/v3, 交割(okc, oku)走/api/futures/v3
        /// </summary>
        private static string Root(string api)
        {
            // Any code other than oks or okp, including an unknown one, falls to the futures path.
            return api == "oks" || api == "okp" ? "/api/swap/v3" : "/api/futures/v3";
        }

        /// <summary>
        /// 币本位(okc, oks)的合约以USD计价, U本位(oku, okp)以USDT计价
        /// </summary>
        private static string Quote(string api)
        {
            // Any code other than okc or oks is quoted in USDT.
            return api == "okc" || api == "oks" ? "USD" : "USDT";
        }

        /// <summary>
        /// 请求; apiKey不为null时签名. 失败(code或error_code不为0, 或result为false)返回null并写errMsg
        /// </summary>
        private static JToken Call(string api, string method, string path, JObject body, string apiKey, string apiSecret, string passphrase, ref string errMsg)
        {
            // path is relative to the Root prefix. For example, /instruments for okc becomes
            // /api/futures/v3/instruments before the base URL is added.
            return OKUtils.Call(api, method, Root(api) + path, body, apiKey, apiSecret, passphrase, ref errMsg);
        }

        /// <summary>
        /// 币种与期限对应的合约(instruments的alias: this_week当周 ...; 永续为PC), 币本位(okc, oks)计价为USD, U本位为USDT;
        /// 没有时返回null并写errMsg
        /// </summary>
        private static JToken Instrument(string api, string coinName, string timeType, ref string errMsg)
        {
            // The instrument list is fetched without keys on every lookup. coinName is upper-cased
            // to match underlying_index, and each alias is passed through ContractHttp.Term before
            // being compared with timeType.
            return ContractHttp.Find(Call(api, "GET", "/instruments", null, null, null, null, ref errMsg), x => (string)x["underlying_index"] == coinName.ToUpper()
                && (string)x["quote_currency"] == Quote(api) && ContractHttp.Term((string)x["alias"]) == timeType, coinName, timeType, ref errMsg);
        }

        /// <summary>
        /// 合约下单(见ContractHttp.Size): opentype即OKEx的type(1开多 2开空 3平多 4平空), 开仓前把杠杆设为leverage(全仓),
        /// matchPrice为1时以对手价成交(match_price). publicKey为Passphrase
        /// </summary>
        internal static bool Place(string api, ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            JToken s = Instrument(api, coinName, timeType, ref error);
            // ContractHttp.Size receives the contract value, whether the contract is inverse, and
            // the tick size, and fills new_amount, new_price and new_tick. A false result stops
            // before any keyed request is sent.
            if (s == null || !ContractHttp.Size(amount, price, Utils.GetDecimal(s["contract_val"]), (string)s["is_inverse"] == "true", Utils.GetDecimal(s["tick_size"]), 1,
                ref new_amount, ref new_price, ref new_tick, ref error))
            {
                return false;
            }
            string id = (string)s["instrument_id"];
            // Leverage is set only for opening types; closing orders go straight to the order
            // request.
            if (ContractHttp.IsOpen(opentype))
            {
                JObject lev = new JObject { { "leverage", leverage.ToString() } };
                // Swap leverage is posted per instrument with side 3, while futures leverage is
                // posted per underlying without a side.
                if (Root(api) == "/api/swap/v3")
                {
                    lev["side"] = "3";
                }
                if (Call(api, "POST", "/accounts/" + (Root(api) == "/api/swap/v3" ? id : (string)s["underlying"]) + "/leverage", lev, apiKey, apiSecret, publicKey, ref error) == null)
                {
                    // A failed leverage request aborts here, so no order is sent.
                    return false;
                }
            }
            // The order sends new_tick as size and new_price as price, the values produced by Size
            // rather than the raw amount and price arguments.
            JObject body = new JObject { { "instrument_id", id }, { "type", opentype.ToString() }, { "price", ExchangeHttp.Num(new_price) }, { "size", ExchangeHttp.Num(new_tick) },
                { "match_price", matchPrice == 1 ? "1" : "0" }, { "order_type", "0" } };
            JToken ret = Call(api, "POST", "/order", body, apiKey, apiSecret, publicKey, ref error);
            if (ret == null)
            {
                return false;
            }
            order_id = (string)ret["order_id"];
            return true;
        }

        /// <summary>
        /// 合约账户(交割为按币种的info对象, 永续为info数组; 币本位只取币的账户, U本位只取USDT的): 冻结为持仓保证金与挂单冻结,
        /// 可用为权益减去冻结; 失败返回null并写errMsg
        /// </summary>
        internal static CoinsBalanceInfo[] Balances(string api, string amount, CoinsAccountInfo account, ref string errMsg)
        {
            JToken ret = Call(api, "GET", "/accounts", null, account.ApiKey, account.ApiSecret, account.PublicKey, ref errMsg);
            if (ret == null || ret["info"] == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            // Futures replies give info as an object keyed by currency and swap replies as an
            // array, so both are reduced to one sequence of account objects.
            IEnumerable<JToken> infos = ret["info"] is JObject ? ((JObject)ret["info"]).Properties().Select(p => p.Value) : ret["info"].Children();
            foreach (JToken a in infos)
            {
                // The currency field is used when present, otherwise the property name from the
                // futures object, upper-cased.
                string coin = ((string)a["currency"] ?? (a.Parent is JProperty ? ((JProperty)a.Parent).Name : "")).ToUpper();
                // USDT-quoted codes keep only the USDT account, and USD-quoted codes keep every
                // account except USDT.
                if ((coin == "USDT") != (Quote(api) == "USDT"))
                {
                    continue;
                }
                decimal locked = Utils.GetDecimal(a["margin"]) + Utils.GetDecimal(a["margin_frozen"]);
                // For example equity 10, margin 2 and margin_frozen 1 give locked 3 and available
                // 7.
                ExchangeHttp.AddBalance(sums, coin, Utils.GetDecimal(a["equity"]) - locked, locked);
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 本平台编码下的全部持仓: 交割为每个合约的多空两边(long_/short_), 永续为holding中的每一边; 失败返回null并写errMsg
        /// </summary>
        internal static CoinsContractInfo[] Positions(string api, CoinsAccountInfo account, ref string errMsg)
        {
            JToken all = Call(api, "GET", "/instruments", null, null, null, null, ref errMsg);
            // Positions are requested only after the public instrument list loads, because each
            // holding is matched against that list.
            JToken ret = all == null ? null : Call(api, "GET", "/position", null, account.ApiKey, account.ApiSecret, account.PublicKey, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            // Only instruments with this code's quote currency are kept, which separates USD and
            // USDT contracts sharing one path. A duplicate instrument_id makes ToDictionary throw.
            Dictionary<string, JToken> ins = all.Where(x => (string)x["quote_currency"] == Quote(api)).ToDictionary(x => (string)x["instrument_id"]);
            List<CoinsContractInfo> list = new List<CoinsContractInfo>();
            // An array reply is flattened through each element's holding. In an object reply, each
            // holding entry that is itself an array is flattened one level.
            IEnumerable<JToken> holds = ret is JArray ? ret.SelectMany(x => x["holding"]) : ret["holding"].SelectMany(x => x is JArray ? x.ToArray() : new[] { x });
            // Holdings on instruments outside the filtered list are dropped.
            foreach (JToken h in holds.Where(x => ins.ContainsKey((string)x["instrument_id"])))
            {
                JToken s = ins[(string)h["instrument_id"]];
                string coin = (string)s["underlying_index"], term = ContractHttp.Term((string)s["alias"]);
                // A holding with a side field describes one side and is kept only when position is
                // above zero.
                if (h["side"] != null)
                {
                    if (Utils.GetDecimal(h["position"]) > 0)
                    {
                        list.Add(ContractHttp.Position(account, coin, term, (string)h["side"] == "long", Utils.GetDecimal(h["position"]), h["avg_cost"], h["margin"], h["leverage"], (string)s["instrument_id"]));
                    }
                    continue;
                }
                // A holding without side carries both sides in long_ and short_ fields. Each side
                // with a quantity above zero becomes its own position, using that side's leverage
                // or else the shared leverage.
                foreach (string side in new[] { "long", "short" }.Where(x => Utils.GetDecimal(h[x + "_qty"]) > 0))
                {
                    list.Add(ContractHttp.Position(account, coin, term, side == "long", Utils.GetDecimal(h[side + "_qty"]), h[side + "_avg_cost"], h[side + "_margin"],
                        h[side + "_leverage"] ?? h["leverage"], (string)s["instrument_id"]));
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 合约的未成交委托(state=6: 等待成交与部分成交); 失败返回null并写errMsg
        /// </summary>
        internal static ContractPreOrderInfo[] OpenOrders(string api, CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            JToken s = Instrument(api, coinName, timeType, ref errMsg);
            // state=6 travels in the query string, which is part of the signed path.
            JToken ret = s == null ? null : Call(api, "GET", "/orders/" + s["instrument_id"] + "?state=6", null, account.ApiKey, account.ApiSecret, account.PublicKey, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            return ret["order_info"].Select(o => ContractHttp.PreOrder(o["order_id"], o["price"], Utils.GetDecimal(o["size"]), Utils.GetInt(o["type"]))).ToArray();
        }

        internal static bool Cancel(string api, CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            JToken s = Instrument(api, coinName, timeType, ref errMsg);
            // An empty object is sent as the body, so the POST carries and signs {} rather than no
            // body.
            return s != null && Call(api, "POST", "/cancel_order/" + s["instrument_id"] + "/" + orderId, new JObject(), account.ApiKey, account.ApiSecret, account.PublicKey, ref errMsg) != null;
        }

        /// <summary>
        /// 20档深度(交割为book, 永续为depth), bids与asks为"[[价格,数量],...]"
        /// </summary>
        internal static bool Depth(string api, string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            JToken s = Instrument(api, coinName, timeType, ref errMsg);
            // Swap contracts read /depth and futures read /book, both limited to 20 levels; a
            // failed lookup passes null to Book.
            return ExchangeHttp.Book(s == null ? null : Call(api, "GET", "/instruments/" + s["instrument_id"] + (Root(api) == "/api/swap/v3" ? "/depth" : "/book") + "?size=20", null, null, null, null, ref errMsg),
                ref bids, ref asks);
        }
    }
}
