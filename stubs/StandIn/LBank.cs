// Stand-in: stands in for LBank's spot REST server (api code lx), answering only the endpoints
// LXUtils calls, in LBank's reply shapes, from the Market state. Not LBank's code.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class LBank : Exchange
    {
        public LBank(Market market)
        {
            Market = market;
        }

        private static Reply Err(int code)
        {
            return Ok(new JObject { { "result", "false" }, { "error_code", code }, { "ts", Ms() } });
        }

        private static Reply Data(JToken data)
        {
            return Ok(new JObject { { "result", "true" }, { "data", data }, { "error_code", 0 }, { "ts", Ms() } });
        }

        private static string Sym(Pair p) { return (p.Base + "_" + p.Quote).ToLower(); }

        public override Reply Handle(Req r)
        {
            Pair p = Market.Find(r["symbol"]);
            switch (r.Route)
            {
                case "GET /v2/accuracy.do":
                    return Data(new JArray(Market.Pairs.Select(x => new JObject { { "symbol", Sym(x) }, { "quantityAccuracy", x.AmountScale.ToString() },
                        { "minTranQua", N(Market.Unit(x.AmountScale)) }, { "priceAccuracy", x.PriceScale.ToString() } })));
                case "GET /v2/ticker.do":
                    // Each ticker here carries only latest and vol, whereas LBank's ticker also
                    // gives high, low, change and turnover.
                    return Data(new JArray(Market.Pairs.Where(x => r["symbol"] == "all" || x == p).Select(x => new JObject { { "symbol", Sym(x) },
                        { "ticker", new JObject { { "latest", x.Price }, { "vol", x.Vol } } }, { "timestamp", Ms() } })));
                case "GET /v2/depth.do":
                    if (p == null) return Err(10008);
                    int size = (int)D(r["size"] ?? "60");
                    return Data(new JObject { { "asks", Levels(p, false, size, false) }, { "bids", Levels(p, true, size, false) }, { "timestamp", Ms() } });
            }
            string key = r["api_key"] ?? "";
            string md5 = Hex(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(Join(Sorted(r.Query, "sign"), false)))).ToUpper();
            if (r.Method != "POST" || key == "" || r["sign"] != Hex(Hmac("SHA256", Secret(key), md5)))
                return Err(10005);
            Account a = Market.Acct(key);
            Order o = Market.Get(key, r["order_id"]);
            switch (r.Route)
            {
                case "POST /v2/user_info.do":
                    // toBtc is always empty here, unlike LBank, which gives each coin's value in
                    // BTC.
                    return Data(new JObject { { "toBtc", new JObject() },
                        { "freeze", new JObject(Coins(a).Select(c => new JProperty(c.ToLower(), N(a.LockedOf(c))))) },
                        { "asset", new JObject(Coins(a).Select(c => new JProperty(c.ToLower(), N(a.FreeOf(c) + a.LockedOf(c))))) },
                        { "free", new JObject(Coins(a).Select(c => new JProperty(c.ToLower(), N(a.FreeOf(c))))) } });
                case "POST /v2/create_order.do":
                    if (p == null) return Err(10008);
                    string type = r["type"] ?? "", err;
                    bool buy = type.StartsWith("buy"), market = type.EndsWith("_market");
                    o = Market.Place(key, p, buy, market, market ? 0 : D(r["price"]), D(market && buy ? r["price"] : r["amount"]), false, out err);
                    if (o == null) return Err(err == "balance" ? 10016 : 10009);
                    return Data(new JObject { { "symbol", Sym(p) }, { "order_id", o.Id.ToString() } });
                case "POST /v2/cancel_order.do":
                    return o == null || !Market.Cancel(o) ? Err(10025) : Data(new JObject { { "symbol", Sym(o.Pair) }, { "order_id", o.Id.ToString() } });
                case "POST /v2/orders_info.do":
                    // order_id names one order here, whereas LBank's orders_info accepts several
                    // comma-separated ids; such a list parses to no order here and gives error
                    // 10024.
                    if (o == null) return Err(10024);
                    return Data(new JArray(new JObject { { "symbol", Sym(o.Pair) }, { "amount", o.Amount }, { "create_time", o.Time }, { "price", o.Price },
                        { "avg_price", o.Filled == 0 ? 0 : o.Value / o.Filled }, { "type", (o.Buy ? "buy" : "sell") + (o.IsMarket ? "_market" : "") },
                        { "order_id", o.Id.ToString() }, { "deal_amount", o.Filled }, { "status", o.State == "new" ? 0 : o.State == "filled" ? 2 : -1 } }));
            }
            return null;
        }
    }
}
