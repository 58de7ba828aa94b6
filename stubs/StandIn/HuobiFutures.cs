// Stand-in: stands in for Huobi's contract REST server (api.hbdm.com; api codes hbc: /api/v1/contract_*,
// hbs: /swap-api/v1/swap_*), answering only the endpoints HBCUtils calls, in Huobi's reply shapes, from the
// Futures state. Not Huobi's code.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class HuobiFutures : FuturesExchange
    {
        public HuobiFutures(Futures f) : base(f)
        {
        }

        private static Reply Err(int code, string msg)
        {
            return Ok(new JObject { { "status", "error" }, { "err_code", code }, { "err_msg", msg }, { "ts", Ms() } });
        }

        private static Reply Data(JToken data)
        {
            return Ok(new JObject { { "status", "ok" }, { "data", data }, { "ts", Ms() } });
        }

        private static string Type(string term)
        {
            return term == "CW" ? "this_week" : term == "NW" ? "next_week" : term == "CQ" ? "quarter" : "next_quarter";
        }

        /// <summary>
        /// The fields naming a contract: symbol, contract_code and (delivery contracts) contract_type
        /// </summary>
        private static JObject Named(Contract c)
        {
            JObject j = new JObject { { "symbol", c.Base }, { "contract_code", c.Id } };
            if (c.Term != "PC") j["contract_type"] = Type(c.Term);
            return j;
        }

        public override Reply Handle(Req r)
        {
            if (r.Method == "GET" && (r.Path == "/market/depth" || r.Path == "/swap-ex/market/depth"))
            {
                string sym = r["symbol"] ?? r["contract_code"] ?? "";
                Contract d = F.Contracts.FirstOrDefault(x => string.Equals(x.Term == "PC" ? x.Id : x.Base + "_" + x.Term, sym, StringComparison.OrdinalIgnoreCase));
                if (d == null) return Err(1014, "This contract doesnt exist.");
                // The depth request's type parameter is ignored here: the reply always names step0
                // and holds 150 unmerged levels, unlike Huobi, where type chooses the price
                // aggregation.
                return Ok(new JObject { { "ch", "market." + sym + ".depth.step0" }, { "status", "ok" }, { "ts", Ms() },
                    { "tick", new JObject { { "bids", Levels(d.Pair, true, 150, false) }, { "asks", Levels(d.Pair, false, 150, false) }, { "version", Market.Steps } } } });
            }
            string name = r.Path.StartsWith("/api/v1/contract_") ? r.Path.Substring(17) : r.Path.StartsWith("/swap-api/v1/swap_") ? r.Path.Substring(18) : null;
            if (name == "contract_info" && r.Method == "GET")
                return Data(new JArray(F.Contracts.Select(x =>
                {
                    JObject j = Named(x);
                    j["contract_size"] = x.Size;
                    j["price_tick"] = x.Tick;
                    j["delivery_date"] = x.Term == "PC" ? "" : x.Delivery.ToString("yyyyMMdd");
                    // Every contract here reports the same fixed create date and a status of 1,
                    // whereas Huobi reports each contract's own listing date and current status.
                    j["create_date"] = "20200101";
                    j["contract_status"] = 1;
                    return j;
                })));
            if (name == null || r.Method != "POST") return null;
            string key = r.Query["AccessKeyId"] ?? "";
            if (!Huobi.Signed(r))
                return Err(1004, "Incorrect signature");
            Contract c = F.Find(r["contract_code"]) ?? F.Contracts.FirstOrDefault(x => x.Base == r["symbol"]);
            switch (name)
            {
                case "order":
                    if (c == null) return Err(1014, "This contract doesnt exist.");
                    if (!F.SetLeverage(key, c, (int)D(r["lever_rate"]))) return Err(1037, "The leverage is invalid.");
                    bool open = r["offset"] == "open", buy = r["direction"] == "buy";
                    string err;
                    // Here, price types other than opponent, such as post_only, ioc or fok, act as
                    // plain limit orders, unlike Huobi.
                    FOrder o = F.Place(key, c, open ? (buy ? 1 : 2) : (buy ? 4 : 3), r["order_price_type"] == "opponent", D(r["price"]), D(r["volume"]), out err);
                    if (o == null)
                        return err == "balance" ? Err(1047, "Insufficient margin available.") : err == "position" ? Err(1048, "Insufficient close amount available.")
                            : Err(1032, "The number of access exceeded the limit or the order is invalid.");
                    return Data(new JObject { { "order_id", o.Id }, { "order_id_str", o.Id.ToString() } });
                case "cancel":
                    // Only one order_id is looked up here, whereas Huobi's cancel takes a
                    // comma-separated list and reports each id under successes or errors.
                    FOrder x2 = F.Get(key, r["order_id"]);
                    bool ok = x2 != null && (x2.C.Id == r["contract_code"] || x2.C.Base == r["symbol"]) && F.Cancel(x2);
                    return Data(new JObject { { "errors", ok ? new JArray() : new JArray(new JObject { { "order_id", r["order_id"] }, { "err_code", 1061 }, { "err_msg", "This order doesnt exist." } }) },
                        { "successes", ok ? r["order_id"] : "" } });
                case "openorders":
                    JObject[] orders = F.Resting(key, null).Where(x => x.C.Id == r["contract_code"] || x.C.Base == r["symbol"]).Select(x =>
                    {
                        JObject j = Named(x.C);
                        j.Merge(new JObject { { "volume", x.Qty }, { "price", x.Price }, { "order_price_type", x.IsMarket ? "opponent" : "limit" }, { "direction", x.Buy ? "buy" : "sell" },
                            { "offset", x.Open ? "open" : "close" }, { "lever_rate", x.Leverage }, { "order_id", x.Id }, { "order_id_str", x.Id.ToString() }, { "created_at", x.Time },
                            { "trade_volume", x.Filled }, { "status", 3 } });
                        return j;
                    }).ToArray();
                    // Page parameters are ignored here, so all matching orders come back as one
                    // page.
                    return Data(new JObject { { "orders", new JArray(orders) }, { "total_page", 1 }, { "current_page", 1 }, { "total_size", orders.Length } });
                case "position_info":
                    return Data(new JArray(F.Held(key).Select(p =>
                    {
                        JObject j = Named(p.C);
                        j.Merge(new JObject { { "volume", p.Qty }, { "available", p.Qty }, { "frozen", 0 }, { "cost_open", p.Entry }, { "cost_hold", p.Entry },
                            { "profit_unreal", F.Unrealized(p) }, { "position_margin", p.Margin }, { "lever_rate", p.Leverage }, { "direction", p.Long ? "buy" : "sell" },
                            { "last_price", p.C.Pair.Price } });
                        return j;
                    })));
                case "account_info":
                    return Data(new JArray(F.Coins(key).Select(coin =>
                    {
                        decimal[] m = F.Margins(key, coin);
                        return new JObject { { "symbol", coin }, { "margin_balance", m[0] + m[1] + m[2] + m[3] }, { "margin_position", m[1] }, { "margin_frozen", m[2] },
                            { "margin_available", m[0] }, { "profit_real", 0 }, { "profit_unreal", m[3] }, { "withdraw_available", m[0] } };
                    })));
            }
            return null;
        }
    }
}
