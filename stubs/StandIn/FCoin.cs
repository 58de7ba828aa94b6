// Stand-in: stands in for FCoin's spot REST server (api code fc), answering only the endpoints
// FCUtils calls, in FCoin's reply shapes, from the Market state. Not FCoin's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    /// <summary>
    /// Answers a few FCoin spot routes from the Market state. Symbols, ticker and L20 depth are
    /// unsigned; every other route must pass Signed, which builds method, host, path, timestamp
    /// header and the name-sorted JSON body into one payload, base64-encodes it and compares the
    /// base64 of Hmac("SHA1", Secret(key), that text). Err replies with HTTP 400, Data with Ok,
    /// both in status/msg/data envelopes, and unknown routes give null.
    /// </summary>
    public class FCoin : Exchange
    {
        public FCoin(Market market)
        {
            Market = market;
        }

        internal static Reply Err(int status, string msg)
        {
            return new Reply(400, new JObject { { "status", status }, { "msg", msg } });
        }

        internal static Reply Data(JToken data)
        {
            return Ok(new JObject { { "status", 0 }, { "data", data } });
        }

        /// <summary>
        /// The signature check of a signed request (FCoin spot and FMex)
        /// </summary>
        internal static bool Signed(Req r)
        {
            string key = r.Header("FC-ACCESS-KEY");
            string body = r.Json == null ? "" : Join(r.Json.Properties().OrderBy(x => x.Name, StringComparer.Ordinal).Select(x => new KeyValuePair<string, string>(x.Name, (string)x.Value)), false);
            string payload = r.Method + "http://" + r.Host + r.PathAndQuery + r.Header("FC-ACCESS-TIMESTAMP") + body;
            return key != "" && r.Header("FC-ACCESS-SIGNATURE") == Convert.ToBase64String(Hmac("SHA1", Secret(key), Convert.ToBase64String(Encoding.UTF8.GetBytes(payload))));
        }

        private static string Sym(Pair p) { return (p.Base + p.Quote).ToLower(); }

        /// <summary>
        /// A book side flattened as [price, amount, price, amount, ...]
        /// </summary>
        private JArray Flat(Pair p, bool bids)
        {
            return new JArray(Market.Book(p, bids, 20).SelectMany(l => l));
        }

        public override Reply Handle(Req r)
        {
            string[] seg = r.Path.Split('/');
            Pair p = Market.Find(seg.Last());
            if (r.Route == "GET /v2/public/symbols")
                return Data(new JArray(Market.Pairs.Select(x => new JObject { { "name", Sym(x) }, { "base_currency", x.Base.ToLower() },
                    { "quote_currency", x.Quote.ToLower() }, { "price_decimal", x.PriceScale }, { "amount_decimal", x.AmountScale } })));
            if (r.Method == "GET" && r.Path.StartsWith("/v2/market/"))
            {
                if (p == null) return Err(40003, "symbol not found");
                if (r.Path.StartsWith("/v2/market/ticker/"))
                    return Data(new JObject { { "type", "ticker." + Sym(p) }, { "seq", Market.Steps }, { "ticker", new JArray(p.Price, 0, p.Price, 0, p.Price, 0, p.Price, p.Price, p.Price, p.Vol, p.Vol * p.Price) } });
                if (r.Path.StartsWith("/v2/market/depth/L20/"))
                    return Data(new JObject { { "type", "depth.L20." + Sym(p) }, { "ts", Ms() }, { "seq", Market.Steps }, { "bids", Flat(p, true) }, { "asks", Flat(p, false) } });
            }
            string key = r.Header("FC-ACCESS-KEY");
            if (!Signed(r))
                return Err(6005, "api signature not valid");
            Account a = Market.Acct(key);
            Order o = Market.Get(key, r.Id);
            switch (r.Route)
            {
                case "GET /v2/accounts/balance":
                    return Data(new JArray(Coins(a).Select(c => new JObject { { "currency", c.ToLower() }, { "category", "spot" }, { "available", N(a.FreeOf(c)) },
                        { "frozen", N(a.LockedOf(c)) }, { "balance", N(a.FreeOf(c) + a.LockedOf(c)) } })));
                case "POST /v2/orders":
                    p = Market.Find(r["symbol"]);
                    if (p == null) return Err(40003, "symbol not found");
                    string err;
                    bool market = r["type"] == "market";
                    o = Market.Place(key, p, r["side"] == "buy", market, D(r["price"]), D(r["amount"]), false, out err);
                    if (o == null) return err == "balance" ? Err(1016, "account balance insufficient") : Err(1002, "invalid amount");
                    return Data(o.Id.ToString());
                case "POST /v2/orders/{id}/submit-cancel":
                    return o == null ? Err(3008, "order not found") : Market.Cancel(o) ? Ok(new JObject { { "status", 0 }, { "msg", "" }, { "data", true } }) : Err(3008, "submit cancel invalid order state");
                case "GET /v2/orders/{id}":
                    if (o == null) return Err(3008, "order not found");
                    // fill_fees is fixed at "0" in this stub, whereas FCoin reported the fee
                    // charged on an order's fills.
                    return Data(new JObject { { "id", o.Id.ToString() }, { "symbol", Sym(o.Pair) }, { "type", o.IsMarket ? "market" : "limit" }, { "side", o.Buy ? "buy" : "sell" },
                        { "price", N(o.Price) }, { "amount", N(o.Amount) }, { "state", o.State == "new" ? "submitted" : o.State == "filled" ? "filled" : "canceled" },
                        { "executed_value", N(o.Value) }, { "fill_fees", "0" }, { "filled_amount", N(o.Filled) }, { "created_at", o.Time }, { "source", "api" } });
            }
            return null;
        }
    }
}
