// Stand-in: stands in for OKEx's spot REST server (v3, api code ok), answering only the endpoints
// OKUtils calls, in OKEx's reply shapes, from the Market state. Not OKEx's code.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class OKEx : Exchange
    {
        public OKEx(Market market)
        {
            Market = market;
        }

        internal static Reply Err(int status, string code, string message)
        {
            return new Reply(status, new JObject { { "code", int.Parse(code) }, { "message", message }, { "error_code", code }, { "error_message", message } });
        }

        /// <summary>
        /// The key, signature and passphrase check of a signed request (spot and contracts): null when it passes, else the error reply
        /// </summary>
        internal static Reply Denied(Req r, int status)
        {
            string key = r.Header("OK-ACCESS-KEY");
            if (key == "") return Err(status, "30006", "Invalid OK-ACCESS-KEY");
            string payload = r.Header("OK-ACCESS-TIMESTAMP") + r.Method + r.PathAndQuery + r.Body;
            if (r.Header("OK-ACCESS-SIGN") != Convert.ToBase64String(Hmac("SHA256", Secret(key), payload))) return Err(status, "30013", "Invalid Sign");
            if (r.Header("OK-ACCESS-PASSPHRASE") != Passphrase(key)) return Err(status, "30015", "Invalid OK_ACCESS_PASSPHRASE");
            return null;
        }

        private static string Sym(Pair p) { return p.Base + "-" + p.Quote; }

        private static JObject Result(Order o)
        {
            return new JObject { { "client_oid", "" }, { "error_code", "0" }, { "error_message", "" }, { "order_id", o.Id.ToString() }, { "result", true } };
        }

        public override Reply Handle(Req r)
        {
            string[] seg = r.Path.Split('/');
            if (r.Route == "GET /api/spot/v3/instruments")
                return Ok(new JArray(Market.Pairs.Select(x => new JObject { { "base_currency", x.Base }, { "quote_currency", x.Quote }, { "instrument_id", Sym(x) },
                    { "min_size", N(Market.Unit(x.AmountScale)) }, { "size_increment", N(Market.Unit(x.AmountScale)) }, { "tick_size", N(Market.Unit(x.PriceScale)) } })));
            // Each ticker here carries only last and 24-hour base volume, unlike OKEx, which also
            // gives bid, ask, high and low.
            if (r.Route == "GET /api/spot/v3/instruments/ticker")
                return Ok(new JArray(Market.Pairs.Select(x => new JObject { { "instrument_id", Sym(x) }, { "last", N(x.Price) }, { "base_volume_24h", N(x.Vol) },
                    { "timestamp", DateTime.UtcNow.ToString("o") } })));
            if (r.Method == "GET" && seg.Length == 7 && seg[6] == "book" && r.Path.StartsWith("/api/spot/v3/instruments/"))
            {
                Pair b = Market.Find(seg[5]);
                if (b == null) return Err(400, "30032", "The currency pair has been suspended");
                int size = (int)D(r["size"] ?? "200");
                // The third field, the order count, is always 1 here, whereas OKEx reports how
                // many orders make up each level.
                Func<bool, JArray> side = bids => new JArray(Market.Book(b, bids, size).Select(l => new JArray(N(l[0]), N(l[1]), "1")));
                return Ok(new JObject { { "asks", side(false) }, { "bids", side(true) }, { "timestamp", DateTime.UtcNow.ToString("o") } });
            }
            Reply denied = Denied(r, 401);
            if (denied != null) return denied;
            string key = r.Header("OK-ACCESS-KEY");
            Account a = Market.Acct(key);
            Order o = Market.Get(key, r.Id);
            Pair p = Market.Find(r["instrument_id"]);
            switch (r.Route)
            {
                case "GET /api/spot/v3/accounts":
                    return Ok(new JArray(Coins(a).Select(c => new JObject { { "frozen", N(a.LockedOf(c)) }, { "hold", N(a.LockedOf(c)) }, { "id", "" }, { "currency", c },
                        { "balance", N(a.FreeOf(c) + a.LockedOf(c)) }, { "available", N(a.FreeOf(c)) }, { "holds", N(a.LockedOf(c)) } })));
                case "POST /api/spot/v3/orders":
                    if (p == null) return Err(400, "30032", "The currency pair has been suspended");
                    bool buy = r["side"] == "buy", market = r["type"] == "market";
                    string err;
                    o = Market.Place(key, p, buy, market, D(r["price"]), D(market && buy ? r["notional"] : r["size"]), false, out err);
                    if (o == null) return err == "balance" ? Err(400, "33017", "Greater than the maximum available balance") : Err(400, "33016", "Order amount is invalid");
                    return Ok(Result(o));
                case "POST /api/spot/v3/cancel_orders/{id}":
                    return o == null || o.Pair != p || !Market.Cancel(o) ? Err(400, "33014", "Order does not exist") : Ok(Result(o));
                case "GET /api/spot/v3/orders/{id}":
                    if (o == null || o.Pair != p) return Err(400, "33014", "Order does not exist");
                    // timestamp is the time of the query and notional stays empty here, whereas
                    // OKEx gives the order's creation time and a market buy's notional.
                    return Ok(new JObject { { "order_id", o.Id.ToString() }, { "client_oid", "" }, { "price", N(o.Price) }, { "size", N(o.Amount) },
                        { "notional", "" }, { "instrument_id", Sym(o.Pair) }, { "side", o.Buy ? "buy" : "sell" }, { "type", o.IsMarket ? "market" : "limit" },
                        { "timestamp", DateTime.UtcNow.ToString("o") }, { "filled_size", N(o.Filled) }, { "filled_notional", N(o.Value) },
                        { "order_type", "0" }, { "state", o.State == "new" ? "0" : o.State == "filled" ? "2" : "-1" } });
            }
            return null;
        }
    }
}
