// Stand-in: stands in for Huobi's spot REST server (api codes hb and hb2, one market each), answering
// only the endpoints HBUtils calls, in Huobi's reply shapes, from the Market state. Not Huobi's code.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    /// <summary>
    /// Answers Huobi spot routes from one Market. Symbols, tickers and 150-level depth need no
    /// signature; all else must pass Signed, which joins method, host, raw path and the query
    /// through Sorted and Join, then compares the base64 of Hmac("SHA256", Secret(key), payload).
    /// Errors go out through Ok with status "error", and each key has one spot account whose id
    /// must match.
    /// </summary>
    public class Huobi : Exchange
    {
        public Huobi(Market market)
        {
            Market = market;
        }

        private static Reply Err(string code, string msg)
        {
            return Ok(new JObject { { "status", "error" }, { "err-code", code }, { "err-msg", msg }, { "data", null } });
        }

        private static Reply Data(JToken data)
        {
            return Ok(new JObject { { "status", "ok" }, { "data", data } });
        }

        /// <summary>
        /// The signature check of a signed request (spot and contracts)
        /// </summary>
        internal static bool Signed(Req r)
        {
            // Signed never checks how old the Timestamp parameter is, whereas Huobi rejects
            // requests whose Timestamp is too far from its server time.
            string key = r.Query["AccessKeyId"] ?? "";
            string payload = r.Method + "\n" + r.Host + "\n" + r.RawPath + "\n" + Join(Sorted(r.Query, "Signature"), true);
            return key != "" && r.Query["Signature"] == Convert.ToBase64String(Hmac("SHA256", Secret(key), payload));
        }

        private static string Sym(Pair p) { return (p.Base + p.Quote).ToLower(); }

        public override Reply Handle(Req r)
        {
            Pair p = Market.Find(r["symbol"]);
            switch (r.Route)
            {
                case "GET /v1/common/symbols":
                    return Data(new JArray(Market.Pairs.Select(x => new JObject {
                        { "base-currency", x.Base.ToLower() }, { "quote-currency", x.Quote.ToLower() }, { "price-precision", x.PriceScale },
                        { "amount-precision", x.AmountScale }, { "symbol-partition", "main" }, { "symbol", Sym(x) } })));
                case "GET /market/tickers":
                    return Data(new JArray(Market.Pairs.Select(x => new JObject { { "symbol", Sym(x) }, { "close", x.Price }, { "amount", x.Vol } })));
                case "GET /market/depth":
                    if (p == null) return Err("invalid-parameter", "invalid symbol");
                    return Ok(new JObject { { "status", "ok" }, { "ch", "market." + Sym(p) + ".depth.step0" }, { "ts", Ms() },
                        { "tick", new JObject { { "bids", Levels(p, true, 150, false) }, { "asks", Levels(p, false, 150, false) }, { "version", Market.Steps } } } });
            }
            string key = r.Query["AccessKeyId"] ?? "";
            if (!Signed(r))
                return Err("api-signature-not-valid", "Signature not valid: Verification failure [校验失败]");
            Account a = Market.Acct(key);
            Order o = Market.Get(key, r.Id);
            switch (r.Route)
            {
                case "GET /v1/account/accounts":
                    return Data(new JArray(new JObject { { "id", a.Id }, { "type", "spot" }, { "subtype", "" }, { "state", "working" } }));
                case "GET /v1/account/accounts/{id}/balance":
                    if (r.Id != a.Id.ToString()) return Err("account-get-balance-account-inexistent-error", "account for id `" + r.Id + "` and user id does not exist");
                    return Data(new JObject { { "id", a.Id }, { "type", "spot" }, { "state", "working" }, { "list", new JArray(Coins(a).SelectMany(c => new[] {
                        new JObject { { "currency", c.ToLower() }, { "type", "trade" }, { "balance", N(a.FreeOf(c)) } },
                        new JObject { { "currency", c.ToLower() }, { "type", "frozen" }, { "balance", N(a.LockedOf(c)) } } })) } });
                case "POST /v1/order/orders/place":
                    p = Market.Find(r["symbol"]);
                    string type = r["type"] ?? "";
                    if (r["account-id"] != a.Id.ToString()) return Err("account-frozen-account-inexistent-error", "account for id `" + r["account-id"] + "` and user id does not exist");
                    if (p == null) return Err("invalid-parameter", "invalid symbol");
                    string err;
                    o = Market.Place(key, p, type.StartsWith("buy"), type.EndsWith("-market"), D(r["price"]), D(r["amount"]), type.EndsWith("-limit-maker"), out err);
                    if (err == "maker") return Err("order-limitmaker-price-error", "limit-maker order would match at once");
                    if (err == "balance") return Err("account-frozen-balance-insufficient-error", "trade account balance is not enough");
                    if (err != null) return Err("order-orderamount-precision-error", "order amount precision error");
                    return Data(o.Id.ToString());
                case "POST /v1/order/orders/{id}/submitcancel":
                    if (o == null) return Err("base-record-invalid", "record invalid");
                    return Market.Cancel(o) ? Data(o.Id.ToString()) : Err("order-orderstate-error", "the order state is error");
                case "GET /v1/order/orders/{id}":
                    if (o == null) return Err("base-record-invalid", "record invalid");
                    // field-fees is fixed at "0" in this stub, whereas Huobi reported the fees
                    // charged on an order's fills.
                    return Data(new JObject { { "id", o.Id }, { "symbol", Sym(o.Pair) }, { "account-id", a.Id }, { "amount", N(o.Amount) }, { "price", N(o.Price) },
                        { "created-at", o.Time }, { "type", (o.Buy ? "buy" : "sell") + (o.IsMarket ? "-market" : "-limit") }, { "field-amount", N(o.Filled) },
                        { "field-cash-amount", N(o.Value) }, { "field-fees", "0" }, { "source", "api" },
                        { "state", o.State == "new" ? "submitted" : o.State == "filled" ? "filled" : "canceled" } });
            }
            return null;
        }
    }
}
