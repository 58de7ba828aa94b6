// Stand-in: stands in for Binance's USDT-margined futures REST server (fapi, api code bac), answering only the
// endpoints BACUtils calls, in Binance's reply shapes, from the Futures state. Not Binance's code.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class BinanceFutures : FuturesExchange
    {
        private readonly string broker;

        public BinanceFutures(Futures f, string broker) : base(f)
        {
            this.broker = broker;
        }

        private static Reply Err(int code, string msg)
        {
            return Binance.Err(code, msg);
        }

        private static JObject OrderJson(FOrder o)
        {
            return new JObject
            {
                { "orderId", o.Id }, { "symbol", o.C.Id }, { "status", o.State == "new" ? "NEW" : o.State == "filled" ? "FILLED" : "CANCELED" },
                { "clientOrderId", "" }, { "price", N(o.Price) }, { "avgPrice", N(o.FillPrice) }, { "origQty", N(o.Qty * o.C.Size) },
                { "executedQty", N(o.Filled * o.C.Size) }, { "type", o.IsMarket ? "MARKET" : "LIMIT" }, { "side", o.Buy ? "BUY" : "SELL" },
                { "positionSide", o.Long ? "LONG" : "SHORT" }, { "reduceOnly", !o.Open }, { "time", o.Time }
            };
        }

        public override Reply Handle(Req r)
        {
            Contract c = F.Find(r["symbol"]);
            switch (r.Route)
            {
                case "GET /fapi/v1/exchangeInfo":
                    return Ok(new JObject { { "timezone", "UTC" }, { "symbols", new JArray(F.Contracts.Select(x => new JObject {
                        { "symbol", x.Id }, { "pair", x.Id }, { "contractType", "PERPETUAL" }, { "status", "TRADING" }, { "baseAsset", x.Base },
                        { "quoteAsset", x.Pair.Quote }, { "marginAsset", x.Settle }, { "pricePrecision", x.Pair.PriceScale }, { "quantityPrecision", x.Pair.AmountScale },
                        { "filters", new JArray(
                            new JObject { { "filterType", "PRICE_FILTER" }, { "tickSize", N(x.Tick) } },
                            new JObject { { "filterType", "LOT_SIZE" }, { "minQty", N(x.Size) }, { "stepSize", N(x.Size) } }) } })) } });
                case "GET /fapi/v1/ticker/24hr":
                    return Ok(new JArray(F.Contracts.Select(x => new JObject { { "symbol", x.Id }, { "lastPrice", N(x.Pair.Price) }, { "volume", N(x.Pair.Vol) } })));
                case "GET /fapi/v1/depth":
                    if (c == null) return Err(-1121, "Invalid symbol.");
                    int limit = (int)D(r["limit"] ?? "500");
                    return Ok(new JObject { { "lastUpdateId", Market.Steps }, { "bids", Levels(c.Pair, true, limit, true) }, { "asks", Levels(c.Pair, false, limit, true) } });
            }
            Reply denied = Binance.Denied(r);
            if (denied != null) return denied;
            string key = r.Header("X-MBX-APIKEY");
            Account a = Market.Acct(key);
            FOrder o = F.Get(key, r["orderId"]);
            switch (r.Route)
            {
                case "GET /fapi/v2/balance":
                    return Ok(new JArray(F.Coins(key).Select(coin =>
                    {
                        decimal[] m = F.Margins(key, coin);
                        return new JObject { { "accountAlias", "SgsR" }, { "asset", coin }, { "balance", N(m[0] + m[1] + m[2]) }, { "crossWalletBalance", N(m[0] + m[1] + m[2]) },
                            { "crossUnPnl", N(m[3]) }, { "availableBalance", N(m[0]) }, { "maxWithdrawAmount", N(m[0]) } };
                    })));
                case "GET /fapi/v1/apiReferral/ifNewUser":
                    return Ok(new JObject { { "brokerId", r["brokerId"] }, { "rebateWorking", r["brokerId"] == broker }, { "ifNewUser", !a.Traded } });
                case "POST /fapi/v1/leverage":
                    if (c == null) return Err(-1121, "Invalid symbol.");
                    if (!F.SetLeverage(key, c, (int)D(r["leverage"]))) return Err(-4028, "Leverage " + r["leverage"] + " is not valid");
                    return Ok(new JObject { { "leverage", F.Leverage(key, c) }, { "maxNotionalValue", "1000000" }, { "symbol", c.Id } });
                case "POST /fapi/v1/order":
                    if (c == null) return Err(-1121, "Invalid symbol.");
                    bool isLong = r["positionSide"] == "LONG", buy = r["side"] == "BUY";
                    string err;
                    o = F.Place(key, c, buy == isLong ? (isLong ? 1 : 2) : (isLong ? 3 : 4), r["type"] == "MARKET", D(r["price"]), D(r["quantity"]) / c.Size, out err);
                    if (o == null)
                        return err == "balance" ? Err(-2019, "Margin is insufficient.") : err == "position" ? Err(-2022, "ReduceOnly Order is rejected.")
                            : err == "price" ? Err(-4014, "Price not increased by tick size.") : Err(-1111, "Precision is over the maximum defined for this asset.");
                    JObject placed = OrderJson(o);
                    placed["clientOrderId"] = r["newClientOrderId"] ?? "";
                    return Ok(placed);
                case "GET /fapi/v1/openOrders":
                    return Ok(new JArray(F.Resting(key, c).Select(OrderJson)));
                case "DELETE /fapi/v1/order":
                    return o == null || !F.Cancel(o) ? Err(-2011, "Unknown order sent.") : Ok(OrderJson(o));
                case "GET /fapi/v2/positionRisk":
                    return Ok(new JArray(F.Held(key).Select(p => new JObject {
                        { "symbol", p.C.Id }, { "positionAmt", N(p.Qty * p.C.Size * (p.Long ? 1 : -1)) }, { "entryPrice", N(p.Entry) }, { "markPrice", N(p.C.Pair.Price) },
                        { "unRealizedProfit", N(F.Unrealized(p)) }, { "leverage", p.Leverage.ToString() }, { "marginType", "cross" }, { "isolatedMargin", "0" },
                        { "positionSide", p.Long ? "LONG" : "SHORT" }, { "notional", N(p.C.Value(p.Qty, p.Entry) * (p.Long ? 1 : -1)) } })));
            }
            return null;
        }
    }
}
