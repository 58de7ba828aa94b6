// Stand-in: stands in for BitMEX's REST server (/api/v1, api code bmc), answering only the endpoints BMCUtils
// calls, in BitMEX's reply shapes, from the Futures state (one-way positions; bitcoin is XBT, its amounts in
// satoshi, XBt). Not BitMEX's code.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class BitMEX : FuturesExchange
    {
        public BitMEX(Futures f) : base(f)
        {
        }

        /// <summary>
        /// XBTUSD for the perpetual, XBTZ20 (month code, year) for a dated contract
        /// </summary>
        public static string Symbol(Pair p, string term, DateTime delivery)
        {
            string root = p.Base == "BTC" ? "XBT" : p.Base;
            return term == "PC" ? root + "USD" : root + "FGHJKMNQUVXZ"[delivery.Month - 1] + delivery.ToString("yy");
        }

        private static Reply Err(int status, string name, string message)
        {
            return new Reply(status, new JObject { { "error", new JObject { { "message", message }, { "name", name } } } });
        }

        private static string Currency(string coin) { return coin == "BTC" ? "XBt" : coin; }

        private static decimal Units(string coin) { return coin == "BTC" ? 100000000 : 1; }

        private JObject OrderJson(FOrder o, string error)
        {
            JObject j = new JObject { { "orderID", o.Id.ToString() }, { "symbol", o.C.Id }, { "side", o.Buy ? "Buy" : "Sell" }, { "orderQty", (long)o.Qty },
                { "price", o.Price }, { "ordType", o.IsMarket ? "Market" : "Limit" }, { "execInst", o.Open ? "" : "ReduceOnly" }, { "leavesQty", (long)(o.Qty - o.Filled) },
                { "cumQty", (long)o.Filled }, { "avgPx", o.FillPrice }, { "ordStatus", o.State == "new" ? "New" : o.State == "filled" ? "Filled" : "Canceled" } };
            if (error != null) j["error"] = error;
            return j;
        }

        public override Reply Handle(Req r)
        {
            if (!r.Path.StartsWith("/api/v1/")) return null;
            string path = r.Path.Substring(7);
            Contract c = F.Find(r["symbol"]);
            if (r.Method == "GET" && path == "/instrument/active")
                return Ok(new JArray(F.Contracts.Select(x => new JObject {
                    { "symbol", x.Id }, { "rootSymbol", x.Id.Substring(0, 3) }, { "state", "Open" }, { "typ", x.Term == "PC" ? "FFWCSX" : "FFCCSX" },
                    { "expiry", x.Term == "PC" ? null : x.Delivery.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'") }, { "quoteCurrency", "USD" }, { "settlCurrency", Currency(x.Settle) },
                    { "tickSize", x.Tick }, { "lotSize", 1 }, { "multiplier", -100000000 }, { "isInverse", true }, { "lastPrice", x.Pair.Price } })));
            if (r.Method == "GET" && path == "/orderBook/L2")
            {
                if (c == null) return Err(404, "HTTPError", "Not Found");
                int depth = (int)D(r["depth"] ?? "25");
                return Ok(new JArray(new[] { false, true }.SelectMany(bids => Market.Book(c.Pair, bids, depth).Select(l => new JObject {
                    { "symbol", c.Id }, { "id", (long)(l[0] * 100) }, { "side", bids ? "Buy" : "Sell" }, { "size", (long)(l[1] * 1000) }, { "price", l[0] } }))));
            }
            string key = r.Header("api-key"), expires = r.Header("api-expires");
            if (key == "") return Err(401, "HTTPError", "Authorization Required");
            string payload = r.Method + r.PathAndQuery + expires + r.Body;
            if (r.Header("api-signature") != Hex(Hmac("SHA256", Secret(key), payload))) return Err(401, "HTTPError", "Signature not valid.");
            if (D(expires) < Ms() / 1000) return Err(401, "HTTPError", "This request has expired - `expires` is in the past.");
            FOrder o = F.Get(key, r["orderID"]);
            switch (r.Method + " " + path)
            {
                case "POST /position/leverage":
                    if (c == null) return Err(404, "HTTPError", "Not Found");
                    if (!F.SetLeverage(key, c, (int)D(r["leverage"]))) return Err(400, "ValidationError", "Invalid leverage");
                    return Ok(new JObject { { "symbol", c.Id }, { "leverage", F.Leverage(key, c) } });
                case "POST /order":
                    if (c == null) return Err(400, "ValidationError", "Invalid symbol");
                    bool buy = r["side"] == "Buy", reduce = (r["execInst"] ?? "").Contains("ReduceOnly");
                    string err;
                    o = F.Place(key, c, reduce ? (buy ? 4 : 3) : F.NetType(key, c, buy), r["ordType"] == "Market", D(r["price"]), D(r["orderQty"]), out err);
                    if (o == null)
                        return err == "balance" ? Err(400, "ValidationError", "Account has insufficient Available Balance")
                            : err == "position" ? Err(400, "ValidationError", "ReduceOnly: order would increase position") : Err(400, "ValidationError", "Invalid orderQty or price");
                    return Ok(OrderJson(o, null));
                case "GET /order":
                    bool openOnly = (r["filter"] ?? "").Replace(" ", "").Contains("\"open\":true");
                    return Ok(new JArray(F.Orders.Values.Where(x => x.Key == key && (c == null || x.C == c) && (!openOnly || x.State == "new")).OrderBy(x => x.Id).Select(x => OrderJson(x, null))));
                case "DELETE /order":
                    if (o == null) return Err(404, "HTTPError", "Not Found");
                    return Ok(new JArray(OrderJson(o, F.Cancel(o) ? null : "Unable to cancel order due to existing state: " + (o.State == "filled" ? "Filled" : "Canceled"))));
                case "GET /position":
                    return Ok(new JArray(F.Held(key).Select(p => new JObject {
                        { "account", Market.Acct(key).Id }, { "symbol", p.C.Id }, { "currency", Currency(p.C.Settle) }, { "currentQty", (long)p.Qty * (p.Long ? 1 : -1) },
                        { "avgEntryPrice", p.Entry }, { "leverage", p.Leverage }, { "posMargin", (long)(p.Margin * Units(p.C.Settle)) },
                        { "unrealisedPnl", (long)(F.Unrealized(p) * Units(p.C.Settle)) }, { "markPrice", p.C.Pair.Price }, { "isOpen", true } })));
                case "GET /user/margin":
                    return Ok(new JArray(F.Coins(key).Select(coin =>
                    {
                        decimal[] m = F.Margins(key, coin);
                        decimal u = Units(coin);
                        return new JObject { { "account", Market.Acct(key).Id }, { "currency", Currency(coin) }, { "walletBalance", (long)((m[0] + m[1] + m[2]) * u) },
                            { "unrealisedPnl", (long)(m[3] * u) }, { "marginBalance", (long)((m[0] + m[1] + m[2] + m[3]) * u) }, { "availableMargin", (long)((m[0] + m[3]) * u) } };
                    })));
            }
            return null;
        }
    }
}
