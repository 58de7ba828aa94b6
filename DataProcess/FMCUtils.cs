/*
 * Places and tracks FMex perpetual contract orders on top of FCUtils.Call, unwrapping each reply
 * to its data field. Each method that takes a coin and term checks the term through Symbol first,
 * so only PC terms reach the exchange. PlaceContract sizes the order with ContractHttp.Size,
 * checks positions through GetPositions before a close and sets leverage before an open, then
 * posts the order. GetOpenOrders also reads positions so it can tell opening orders from closing
 * ones, and errors travel in the ref string arguments alongside a null or false result.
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
    /// FMex永续合约(fmc, FCoin的合约站, 合约如BTCUSD_P, 期限只有PC). 签名与FCoin现货相同: 头带FC-ACCESS-KEY、FC-ACCESS-TIMESTAMP与
    /// FC-ACCESS-SIGNATURE("方法+完整URL+时间戳+排序后的POST参数"先Base64, 再以ApiSecret做HMAC-SHA1, 结果再Base64).
    /// 单向持仓: 方向LONG/SHORT, 与持仓相反的委托为平仓; 数量为张数(一张1美元), 价格1位小数.
    /// 接口地址: App.config的ApiUrl_fmc, 默认https://api.fmex.com
    /// </summary>
    public static class FMCUtils
    {
        /// <summary>
        /// 请求; apiKey不为null时签名. 成功(status为0)返回data, 否则返回null并写errMsg(status:msg)
        /// </summary>
        private static JToken Call(string method, string path, SortedDictionary<string, string> body, string apiKey, string apiSecret, ref string errMsg)
        {
            JToken ret = FCUtils.Call("fmc", "https://api.fmex.com", method, path, body, apiKey, apiSecret, ref errMsg);
            // A successful reply is reduced to its data field, so callers index the payload
            // directly.
            return ret == null ? null : ret["data"];
        }

        /// <summary>
        /// Convenience overload that signs with the account's key pair.
        /// </summary>
        private static JToken Call(string method, string path, SortedDictionary<string, string> body, CoinsAccountInfo account, ref string errMsg)
        {
            return Call(method, path, body, account.ApiKey, account.ApiSecret, ref errMsg);
        }

        /// <summary>
        /// 币种的永续合约代码(如BTCUSD_P); 期限不是PC时为null并写errMsg
        /// </summary>
        private static string Symbol(string coinName, string timeType, ref string errMsg)
        {
            // Only perpetual contracts exist here, so any other term is reported as a missing
            // contract.
            if (timeType != "PC")
            {
                errMsg = "没有合约" + coinName + " " + timeType;
                return null;
            }
            // Example: "btc" gives "BTCUSD_P".
            return coinName.ToUpper() + "USD_P";
        }

        /// <summary>
        /// 合约下单(见ContractHttp.Size): 开多/平空为LONG, 开空/平多为SHORT; 开仓前把杠杆设为leverage, matchPrice为1时为市价单
        /// (单向持仓, 平仓前先确认有足够的该方向持仓; 市价平仓单只减仓). 成功时order_id为订单号; publicKey不用
        /// </summary>
        public static bool PlaceContract(ref string order_id, string coinName, string timeType, int leverage, decimal amount, decimal price, int opentype, string apiKey, string apiSecret, string publicKey, int matchPrice, ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            string symbol = Symbol(coinName, timeType, ref error);
            // Sized with face value 1, inverse, tick 0.1 and lot 1. For example, amount 0.002 at
            // price 10000.04 gives raw 20.0008, rounded to 20 contracts, with price 10000.0 and
            // new amount 0.002.
            if (symbol == null || !ContractHttp.Size(amount, price, 1, true, 0.1m, 1, ref new_amount, ref new_price, ref new_tick, ref error))
            {
                return false;
            }
            bool open = ContractHttp.IsOpen(opentype);
            if (!open)
            {
                // 单向持仓: 没有足够的该方向持仓时, 反向的委托会开出新仓, 所以不下
                decimal count = new_tick;
                // A temporary account built from the two keys is used to sign the position query.
                CoinsContractInfo[] held = GetPositions(new CoinsAccountInfo { ApiKey = apiKey, ApiSecret = apiSecret }, ref error);
                // Closing a long (opentype 3) needs a long position (OpenType 0) on the same
                // symbol with at least as many contracts; closing a short needs a short position.
                if (held == null || !held.Any(p => p.InstrumentID == symbol && p.OpenType == (ContractHttp.IsLong(opentype) ? 0 : 1) && p.CoinsAmt >= count))
                {
                    // When the position query itself failed, its error text is kept.
                    error = held == null ? error : "没有可平的持仓";
                    return false;
                }
            }
            // Leverage is set only before opening, and a failure stops the call before any order
            // is posted.
            if (open && Call("POST", "/v3/contracts/positions/" + symbol + "/leverage", ExchangeHttp.Params("leverage", leverage.ToString()), apiKey, apiSecret, ref error) == null)
            {
                return false;
            }
            // Direction table: 1 open long gives LONG, 2 open short gives SHORT, 3 close long
            // gives SHORT and 4 close short gives LONG, because IsLong(opentype) == open holds
            // only for 1 and 4.
            SortedDictionary<string, string> body = ExchangeHttp.Params("symbol", symbol, "type", matchPrice == 1 ? "MARKET" : "LIMIT",
                "direction", ContractHttp.IsLong(opentype) == open ? "LONG" : "SHORT", "quantity", ((long)new_tick).ToString(), "source", "api");
            if (matchPrice == 1)
            {
                // A market close is marked reduce_only; limit orders send the price instead.
                if (!open)
                {
                    body["reduce_only"] = "true";
                }
            }
            else
            {
                body["price"] = ExchangeHttp.Num(new_price);
            }
            JToken ret = Call("POST", "/v3/contracts/orders", body, apiKey, apiSecret, ref error);
            if (ret == null)
            {
                return false;
            }
            // The id is read from the unwrapped data.
            order_id = (string)ret["id"];
            return true;
        }

        /// <summary>
        /// 合约账户(币种: [可用余额, 订单冻结, 仓位保证金]); 失败返回null并写errMsg
        /// </summary>
        public static CoinsBalanceInfo[] GetBalanceListForAmonnt(string amount, CoinsAccountInfo account, ref string errMsg)
        {
            JToken ret = Call("GET", "/v3/contracts/accounts", null, account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            foreach (JProperty p in ((JObject)ret).Properties())
            {
                // Each currency maps to [available, order frozen, position margin], and the last
                // two are summed as the locked amount; for example, [10, 2, 3] gives free 10 and
                // locked 5.
                ExchangeHttp.AddBalance(sums, p.Name, p.Value[0], Utils.GetDecimal(p.Value[1]) + Utils.GetDecimal(p.Value[2]));
            }
            return ExchangeHttp.Balances(account, amount, sums);
        }

        /// <summary>
        /// 全部未关闭的持仓; 失败返回null并写errMsg
        /// </summary>
        public static CoinsContractInfo[] GetPositions(CoinsAccountInfo account, ref string errMsg)
        {
            // Positions are read with a POST and no parameters.
            JToken ret = Call("POST", "/v3/contracts/positions", null, account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            // Entries with closed true or zero quantity are dropped, while a missing closed flag
            // counts as open. The coin name comes from removing "USD_P" from the symbol, and
            // direction LONG maps to OpenType 0.
            return ret["results"].Where(p => (bool?)p["closed"] != true && Utils.GetDecimal(p["quantity"]) > 0).Select(p => ContractHttp.Position(account,
                ((string)p["symbol"]).Replace("USD_P", ""), "PC", ((string)p["direction"]).ToUpper() == "LONG", Utils.GetDecimal(p["quantity"]), p["entryPrice"], p["margin"], p["leverage"], (string)p["symbol"])).ToArray();
        }

        /// <summary>
        /// 合约的活动委托; 与当前持仓方向相反的为平仓单. 失败返回null并写errMsg
        /// </summary>
        public static ContractPreOrderInfo[] GetOpenOrders(CoinsAccountInfo account, string coinName, string timeType, ref string errMsg)
        {
            string symbol = Symbol(coinName, timeType, ref errMsg);
            // Each step runs only if the previous one succeeded, so errMsg keeps the first
            // failure.
            CoinsContractInfo[] positions = symbol == null ? null : GetPositions(account, ref errMsg);
            JToken ret = positions == null ? null : Call("GET", "/v3/contracts/orders/open", null, account, ref errMsg);
            if (ret == null)
            {
                return null;
            }
            // The first position on this symbol decides which orders count as closing ones.
            CoinsContractInfo held = positions.FirstOrDefault(p => p.InstrumentID == symbol);
            return ret["results"].Where(o => ((string)o["symbol"]).ToUpper() == symbol).Select(o =>
            {
                bool buy = ((string)o["direction"]).ToUpper() == "LONG";
                // An order opposite to the held position is a close: with a long held, a SHORT
                // order gives OrderType(false, true) = 3, close long. With no position, every
                // order counts as an opening one, so a SHORT order gives 2.
                bool close = held != null && (held.OpenType == 0) != buy;
                return ContractHttp.PreOrder(o["id"], o["price"], Utils.GetDecimal(o["quantity"]), ContractHttp.OrderType(!close, buy != close));
            }).ToArray();
        }

        public static bool CancelOrder(CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg)
        {
            // The term check runs first, so a non-PC term fails without a request even though
            // orderId alone picks the order.
            return Symbol(coinName, timeType, ref errMsg) != null && Call("POST", "/v3/contracts/orders/" + orderId + "/cancel", null, account, ref errMsg) != null;
        }

        /// <summary>
        /// 20档深度(L20, 平铺的[价格,数量,...]), bids与asks为"[[价格,数量],...]"
        /// </summary>
        public static bool GetDepth(string coinName, string timeType, ref string bids, ref string asks, ref string errMsg)
        {
            string symbol = Symbol(coinName, timeType, ref errMsg);
            // The depth endpoint is requested unsigned with the lower-case symbol, such as
            // "btcusd_p", and ExchangeHttp.Levels splits its flat price and quantity list into
            // pairs.
            return ExchangeHttp.Book(symbol == null ? null : Call("GET", "/v2/market/depth/L20/" + symbol.ToLower(), null, null, null, ref errMsg), ref bids, ref asks);
        }
    }
}
