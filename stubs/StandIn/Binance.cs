// Stand-in: stands in for Binance's spot REST server (api code ba), answering only the endpoints
// BAUtils calls, in Binance's reply shapes, from the Market state. Not Binance's code.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class Binance : Exchange
    {
        private readonly string broker;

        public Binance(Market market, string broker)
        {
            Market = market;
            this.broker = broker;
        }

        internal static Reply Err(int code, string msg)
        {
            return new Reply(400, new JObject { { "code", code }, { "msg", msg } });
        }

        /// <summary>
        /// The key and signature check of a signed request (spot and futures): null when it passes, else the error reply
        /// </summary>
        internal static Reply Denied(Req r)
        {
            string key = r.Header("X-MBX-APIKEY");
            int at = r.RawQuery.LastIndexOf("&signature=");
            if (key == "") return Err(-2014, "API-key format invalid.");
            if (at < 0 || Hex(Hmac("SHA256", Secret(key), r.RawQuery.Substring(0, at))) != r.RawQuery.Substring(at + 11))
                return Err(-1022, "Signature for this request is not valid.");
            return null;
        }

        private static string Sym(Pair p) { return p.Base + p.Quote; }

        private static JObject OrderJson(Order o)
        {
            return new JObject
            {
                { "symbol", Sym(o.Pair) }, { "orderId", o.Id }, { "price", N(o.Price) }, { "origQty", N(o.Amount) },
                { "executedQty", N(o.Filled) }, { "cummulativeQuoteQty", N(o.Value) }, { "time", o.Time },
                { "status", o.State == "new" ? "NEW" : o.State == "filled" ? "FILLED" : "CANCELED" },
                { "type", o.IsMarket ? "MARKET" : "LIMIT" }, { "side", o.Buy ? "BUY" : "SELL" }
            };
        }

        public override Reply Handle(Req r)
        {
            Pair p = Market.Find(r["symbol"]);
            switch (r.Route)
            {
                case "GET /api/v3/exchangeInfo":
                    return Ok(new JObject { { "timezone", "UTC" }, { "symbols", new JArray(Market.Pairs.Select(x => new JObject {
                        { "symbol", Sym(x) }, { "status", "TRADING" }, { "baseAsset", x.Base }, { "quoteAsset", x.Quote },
                        { "filters", new JArray(
                            new JObject { { "filterType", "PRICE_FILTER" }, { "tickSize", N(Market.Unit(x.PriceScale)) } },
                            new JObject { { "filterType", "LOT_SIZE" }, { "minQty", N(Market.Unit(x.AmountScale)) }, { "stepSize", N(Market.Unit(x.AmountScale)) } }) } })) } });
                case "GET /api/v3/ticker/24hr":
                    return Ok(new JArray(Market.Pairs.Select(x => new JObject { { "symbol", Sym(x) }, { "lastPrice", N(x.Price) }, { "volume", N(x.Vol) } })));
                case "GET /api/v3/depth":
                    if (p == null) return Err(-1121, "Invalid symbol.");
                    int limit = (int)D(r["limit"] ?? "100");
                    return Ok(new JObject { { "lastUpdateId", Market.Steps }, { "bids", Levels(p, true, limit, true) }, { "asks", Levels(p, false, limit, true) } });
            }
            Reply denied = Denied(r);
            if (denied != null) return denied;
            string key = r.Header("X-MBX-APIKEY");
            Account a = Market.Acct(key);
            Order o = Market.Get(key, r["orderId"]);
            switch (r.Route)
            {
                case "GET /api/v3/account":
                    return Ok(new JObject { { "canTrade", true }, { "balances", new JArray(Coins(a).Select(c => new JObject {
                        { "asset", c }, { "free", N(a.FreeOf(c)) }, { "locked", N(a.LockedOf(c)) } })) } });
                case "POST /api/v3/order":
                    if (p == null) return Err(-1121, "Invalid symbol.");
                    bool buy = r["side"] == "BUY", market = r["type"] == "MARKET";
                    string err;
                    o = Market.Place(key, p, buy, market, D(r["price"]), D(market && buy ? r["quoteOrderQty"] : r["quantity"]), false, out err);
                    if (o == null) return err == "balance" ? Err(-2010, "Account has insufficient balance for requested action.") : Err(-1013, "Filter failure: LOT_SIZE");
                    JObject placed = OrderJson(o);
                    placed["clientOrderId"] = r["newClientOrderId"] ?? "";
                    return Ok(placed);
                case "GET /api/v3/order":
                    return o == null ? Err(-2013, "Order does not exist.") : Ok(OrderJson(o));
                case "DELETE /api/v3/order":
                    return o == null || !Market.Cancel(o) ? Err(-2011, "Unknown order sent.") : Ok(OrderJson(o));
                case "GET /sapi/v1/apiReferral/ifNewUser":
                    return Ok(new JObject { { "apiAgentCode", r["apiAgentCode"] }, { "rebateWorking", r["apiAgentCode"] == broker }, { "ifNewUser", !a.Traded }, { "referrerId", a.Id } });
            }
            return null;
        }
    }
}
