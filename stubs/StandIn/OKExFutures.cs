// Stand-in: stands in for OKEx's v3 futures and swap REST servers (api codes okc, oku: /api/futures/v3;
// oks, okp: /api/swap/v3), answering only the endpoints OKCUtils calls, in OKEx's reply shapes, from the
// Futures state. Not OKEx's code.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class OKExFutures : FuturesExchange
    {
        public OKExFutures(Futures f) : base(f)
        {
        }

        private static Reply Err(string code, string message)
        {
            return OKEx.Err(400, code, message);
        }

        private static string Alias(string term)
        {
            return term == "CW" ? "this_week" : term == "NW" ? "next_week" : term == "CQ" ? "quarter" : term == "NQ" ? "bi_quarter" : null;
        }

        private static string Underlying(Contract c)
        {
            return c.Base + (c.Inverse ? "-USD" : "-USDT");
        }

        private static JObject OrderJson(FOrder o)
        {
            // fee is always 0 and timestamp is the time of the query here, whereas OKEx reports
            // each order's fee and creation time.
            return new JObject
            {
                { "instrument_id", o.C.Id }, { "size", N(o.Qty) }, { "timestamp", DateTime.UtcNow.ToString("o") }, { "filled_qty", N(o.Filled) }, { "fee", "0" },
                { "order_id", o.Id.ToString() }, { "price", N(o.Price) }, { "price_avg", N(o.FillPrice) }, { "type", o.Type.ToString() }, { "contract_val", N(o.C.Size) },
                { "leverage", o.Leverage.ToString() }, { "client_oid", "" }, { "order_type", "0" },
                { "state", o.State == "new" ? "0" : o.State == "filled" ? "2" : "-1" }, { "status", o.State == "new" ? "0" : o.State == "filled" ? "2" : "-1" }
            };
        }

        public override Reply Handle(Req r)
        {
            bool swap = r.Path.StartsWith("/api/swap/v3/");
            if (!swap && !r.Path.StartsWith("/api/futures/v3/")) return null;
            string[] seg = r.Path.Substring(swap ? 13 : 16).Split('/');
            Contract c = seg.Length > 1 ? F.Find(seg[1]) : null;
            if (r.Method == "GET" && seg[0] == "instruments")
            {
                // Every instrument here gets the same fixed listing date, unlike OKEx.
                if (seg.Length == 1)
                    return Ok(new JArray(F.Contracts.Select(x => new JObject {
                        { "instrument_id", x.Id }, { "underlying_index", x.Base }, { "quote_currency", x.Inverse ? "USD" : "USDT" }, { "tick_size", N(x.Tick) },
                        { "contract_val", N(x.Size) }, { "listing", "2020-01-01" }, { "delivery", x.Term == "PC" ? "" : x.Delivery.ToString("yyyy-MM-dd") },
                        { swap ? "size_increment" : "trade_increment", "1" }, { "alias", Alias(x.Term) }, { "underlying", Underlying(x) }, { "base_currency", x.Base },
                        { "settlement_currency", x.Settle }, { "is_inverse", x.Inverse ? "true" : "false" }, { "contract_val_currency", x.Inverse ? "USD" : x.Base } })));
                if (c == null) return Err(swap ? "35001" : "32001", "Instrument does not exist");
                int size = (int)D(r["size"] ?? "200");
                // Each level's liquidated-order count is always 0 and its order count 1 here,
                // unlike OKEx's real counts.
                Func<bool, JArray> side = bids => new JArray(Market.Book(c.Pair, bids, size).Select(l => new JArray(N(l[0]), N(l[1]), "0", "1")));
                return Ok(new JObject { { "asks", side(false) }, { "bids", side(true) }, { swap ? "time" : "timestamp", DateTime.UtcNow.ToString("o") } });
            }
            Reply denied = OKEx.Denied(r, 400);
            if (denied != null) return denied;
            string key = r.Header("OK-ACCESS-KEY");
            switch (r.Method + " " + seg[0])
            {
                case "POST accounts":
                    Contract[] set = F.Contracts.Where(x => swap ? x == c : Underlying(x).Equals(seg[1], StringComparison.OrdinalIgnoreCase)).ToArray();
                    if (set.Length == 0) return Err(swap ? "35001" : "32001", "Instrument does not exist");
                    if (!set.All(x => F.SetLeverage(key, x, (int)D(r["leverage"])))) return Err(swap ? "35011" : "32017", "Leverage is invalid");
                    // margin_mode is always crossed here, whereas OKEx also supports fixed margin.
                    return Ok(new JObject { { "result", true }, { "leverage", r["leverage"] }, { swap ? "instrument_id" : "underlying", seg[1] }, { "margin_mode", "crossed" } });
                case "POST order":
                    c = F.Find(r["instrument_id"]);
                    if (c == null) return Err(swap ? "35001" : "32001", "Instrument does not exist");
                    string err;
                    // The order_type field is not read here, so post-only, FOK and IOC requests
                    // act as ordinary orders, unlike OKEx.
                    FOrder o = F.Place(key, c, (int)D(r["type"]), r["match_price"] == "1", D(r["price"]), D(r["size"]), out err);
                    if (o == null)
                        return err == "balance" ? Err(swap ? "35008" : "32015", "Insufficient margin")
                            : err == "position" ? Err(swap ? "35010" : "32014", "Position closing too large") : Err(swap ? "35014" : "32016", "Order size or price is invalid");
                    return Ok(new JObject { { "order_id", o.Id.ToString() }, { "client_oid", "" }, { "error_code", "0" }, { "error_message", "" }, { "result", true } });
                case "POST cancel_order":
                    FOrder x2 = seg.Length > 2 ? F.Get(key, seg[2]) : null;
                    if (c == null || x2 == null || x2.C != c || !F.Cancel(x2)) return Err(swap ? "35029" : "32004", "Order does not exist");
                    return Ok(new JObject { { "result", true }, { "order_id", x2.Id.ToString() }, { "instrument_id", c.Id }, { "error_code", "0" }, { "error_message", "" } });
                case "GET orders":
                    if (c == null) return Err(swap ? "35001" : "32001", "Instrument does not exist");
                    return Ok(new JObject { { "result", true }, { "order_info", new JArray(F.Resting(key, c).Select(OrderJson)) } });
                case "GET position":
                    // liquidation_price and realized pnl are fixed at 0 in both position replies
                    // here, unlike OKEx.
                    if (swap)
                        return Ok(new JArray(new JObject { { "margin_mode", "crossed" }, { "timestamp", DateTime.UtcNow.ToString("o") }, { "holding", new JArray(F.Held(key).Select(p => new JObject {
                            { "avail_position", N(p.Qty) }, { "avg_cost", N(p.Entry) }, { "instrument_id", p.C.Id }, { "leverage", p.Leverage.ToString() }, { "liquidation_price", "0" },
                            { "margin", N(p.Margin) }, { "position", N(p.Qty) }, { "realized_pnl", "0" }, { "settlement_price", N(p.Entry) }, { "side", p.Long ? "long" : "short" },
                            { "unrealized_pnl", N(F.Unrealized(p)) } })) } }));
                    return Ok(new JObject { { "result", true }, { "holding", new JArray(new JArray(F.Held(key).GroupBy(p => p.C).Select(g =>
                    {
                        JObject h = new JObject { { "instrument_id", g.Key.Id }, { "leverage", g.First().Leverage.ToString() }, { "margin_mode", "crossed" }, { "liquidation_price", "0" }, { "realised_pnl", "0" } };
                        foreach (string s in new[] { "long", "short" })
                        {
                            Position p = g.FirstOrDefault(x => x.Long == (s == "long"));
                            h[s + "_qty"] = N(p == null ? 0 : p.Qty);
                            h[s + "_avail_qty"] = N(p == null ? 0 : p.Qty);
                            h[s + "_avg_cost"] = N(p == null ? 0 : p.Entry);
                            h[s + "_margin"] = N(p == null ? 0 : p.Margin);
                            h[s + "_unrealised_pnl"] = N(p == null ? 0 : F.Unrealized(p));
                        }
                        return h;
                    }))) } });
                case "GET accounts":
                    JToken[] infos = F.Coins(key).Select(coin =>
                    {
                        decimal[] m = F.Margins(key, coin);
                        return (JToken)new JObject { { "currency", coin }, { "equity", N(m[0] + m[1] + m[2] + m[3]) }, { "margin", N(m[1]) }, { "margin_frozen", N(m[2]) },
                            { "margin_mode", "crossed" }, { "total_avail_balance", N(m[0] + m[1] + m[2]) }, { "unrealized_pnl", N(m[3]) }, { "realized_pnl", "0" } };
                    }).ToArray();
                    return Ok(new JObject { { "info", swap ? (JToken)new JArray(infos) : new JObject(infos.Select(i => new JProperty(((string)i["currency"]).ToLower(), i))) } });
            }
            return null;
        }
    }
}
