// Stand-in: stands in for FMex's contract REST server (api code fmc), answering only the endpoints FMCUtils
// calls, in FMex's reply shapes, from the Futures state (one-way positions). Not FMex's code.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    /// <summary>
    /// Serves FMex contract routes over the shared Futures state. Unsigned L20 depth multiplies
    /// each level's amount by 1000 and rounds it, and every other route must pass FCoin.Signed.
    /// Orders are netted one way: NetType turns LONG or SHORT into opening or closing against the
    /// held position, and reduce_only rejects only orders that would open.
    /// </summary>
    public class FMex : FuturesExchange
    {
        public FMex(Futures f) : base(f)
        {
        }

        private static Reply Err(int status, string msg)
        {
            return FCoin.Err(status, msg);
        }

        private static Reply Data(JToken data)
        {
            return FCoin.Data(data);
        }

        private static JObject OrderJson(FOrder o)
        {
            return new JObject { { "id", o.Id }, { "symbol", o.C.Id }, { "type", o.IsMarket ? "MARKET" : "LIMIT" }, { "direction", o.Buy ? "LONG" : "SHORT" },
                { "status", o.State == "new" ? "PENDING" : o.State == "filled" ? "FULLY_FILLED" : "FULLY_CANCELLED" }, { "features", 0 }, { "price", o.Price },
                { "quantity", (long)o.Qty }, { "unfilled_quantity", (long)(o.Qty - o.Filled) }, { "fill_price", o.FillPrice }, { "fee", 0 }, { "created_at", o.Time } };
        }

        public override Reply Handle(Req r)
        {
            string[] seg = r.Path.Split('/');
            if (r.Method == "GET" && r.Path.StartsWith("/v2/market/depth/L20/"))
            {
                Contract d = F.Find(seg.Last());
                if (d == null) return Err(40003, "symbol not found");
                Func<bool, JArray> flat = bids => new JArray(Market.Book(d.Pair, bids, 20).SelectMany(l => new[] { l[0], Math.Round(l[1] * 1000) }));
                return Data(new JObject { { "type", "depth.L20." + d.Id.ToLower() }, { "ts", Ms() }, { "seq", Market.Steps }, { "bids", flat(true) }, { "asks", flat(false) } });
            }
            string key = r.Header("FC-ACCESS-KEY");
            if (!FCoin.Signed(r))
                return Err(6005, "api signature not valid");
            Contract c = seg.Length > 4 && seg[3] == "positions" ? F.Find(seg[4]) : F.Find(r["symbol"]);
            FOrder o = F.Get(key, r.Id);
            switch (r.Route)
            {
                case "GET /v3/contracts/accounts":
                    return Data(new JObject(F.Coins(key).Select(coin =>
                    {
                        decimal[] m = F.Margins(key, coin);
                        return new JProperty(coin, new JArray(m[0], m[2], m[1]));
                    })));
                case "POST /v3/contracts/positions":
                    // realizedPNL and liquidationPrice are fixed at 0 in this stub, whereas FMex
                    // reported each position's actual figures.
                    return Data(new JObject { { "results", new JArray(F.Held(key).Select(p => new JObject {
                        { "symbol", p.C.Id }, { "direction", p.Long ? "LONG" : "SHORT" }, { "quantity", (long)p.Qty }, { "leverage", p.Leverage }, { "margin", p.Margin },
                        { "entryPrice", p.Entry }, { "realizedPNL", 0 }, { "liquidationPrice", 0 }, { "closed", false }, { "updatedAt", Ms() } })) } });
                case "GET /v3/contracts/orders/open":
                    return Data(new JObject { { "results", new JArray(F.Resting(key, null).Select(OrderJson)) } });
                case "POST /v3/contracts/orders/{id}/cancel":
                    return o == null || !F.Cancel(o) ? Err(3008, "order not found or not cancellable") : Data(OrderJson(o));
            }
            if (c == null || r.Method != "POST") return null;
            if (r.Path.EndsWith("/leverage"))
                return F.SetLeverage(key, c, (int)D(r["leverage"])) ? Data(new JObject { { "leverage", F.Leverage(key, c) } }) : Err(1002, "invalid leverage");
            if (r.Path != "/v3/contracts/orders") return null;
            bool buy = r["direction"] == "LONG";
            int type = F.NetType(key, c, buy);
            if (r["reduce_only"] == "true" && type <= 2) return Err(1002, "reduce only order would increase position");
            string err;
            o = F.Place(key, c, type, r["type"] == "MARKET", D(r["price"]), D(r["quantity"]), out err);
            if (o == null) return err == "balance" ? Err(1016, "account balance insufficient") : err == "position" ? Err(1017, "position quantity insufficient") : Err(1002, "invalid price or quantity");
            return Data(OrderJson(o));
        }
    }
}
