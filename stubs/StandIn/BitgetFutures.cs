// Stand-in: stands in for Bitget's mix (contract) REST server v1 (api codes bgu: umcbl, bgs: dmcbl), answering
// only the endpoints BGUUtils calls, in Bitget's reply shapes, from the Futures state. Not Bitget's code.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class BitgetFutures : FuturesExchange
    {
        public BitgetFutures(Futures f) : base(f)
        {
        }

        private static Reply Err(string code, string msg)
        {
            return new Reply(400, new JObject { { "code", code }, { "msg", msg }, { "requestTime", Ms() }, { "data", null } });
        }

        private static Reply Data(JToken data)
        {
            return Ok(new JObject { { "code", "00000" }, { "msg", "success" }, { "requestTime", Ms() }, { "data", data } });
        }

        private static string Side(FOrder o)
        {
            return (o.Open ? "open_" : "close_") + (o.Long ? "long" : "short");
        }

        public override Reply Handle(Req r)
        {
            Contract c = F.Find(r["symbol"]);
            // this exchange's contracts are all of one product type: umcbl (USDT) or dmcbl (coin-margined)
            bool ours = r["productType"] == (F.Contracts[0].Inverse ? "dmcbl" : "umcbl");
            switch (r.Route)
            {
                case "GET /api/mix/v1/market/contracts":
                    return Data(new JArray(F.Contracts.Where(x => ours).Select(x => new JObject {
                        { "symbol", x.Id }, { "baseCoin", x.Base }, { "quoteCoin", x.Inverse ? "USD" : x.Pair.Quote }, { "pricePlace", x.Pair.PriceScale.ToString() },
                        { "priceEndStep", "1" }, { "volumePlace", x.Pair.AmountScale.ToString() }, { "sizeMultiplier", N(x.Size) }, { "minTradeNum", N(x.Size) },
                        { "supportMarginCoins", new JArray(x.Settle) }, { "symbolType", "perpetual" }, { "symbolStatus", "normal" } })));
                case "GET /api/mix/v1/market/tickers":
                    return Data(new JArray(F.Contracts.Where(x => ours).Select(x => new JObject { { "symbol", x.Id }, { "last", N(x.Pair.Price) },
                        { "baseVolume", N(x.Pair.Vol) }, { "timestamp", Ms().ToString() } })));
                case "GET /api/mix/v1/market/depth":
                    if (c == null) return Err("40034", "Parameter symbol does not exist");
                    int limit = (int)D(r["limit"] ?? "100");
                    return Data(new JObject { { "asks", Levels(c.Pair, false, limit, true) }, { "bids", Levels(c.Pair, true, limit, true) }, { "timestamp", Ms().ToString() } });
            }
            string key = r.Header("ACCESS-KEY"), ts = r.Header("ACCESS-TIMESTAMP");
            if (key == "") return Err("40001", "ACCESS_KEY cannot be empty");
            string payload = ts + r.Method + r.PathAndQuery + r.Body;
            if (r.Header("ACCESS-SIGN") != Convert.ToBase64String(Hmac("SHA256", Secret(key), payload))) return Err("40009", "sign signature error");
            if (r.Header("ACCESS-PASSPHRASE") != Passphrase(key)) return Err("40012", "apikey/password is incorrect");
            switch (r.Route)
            {
                case "GET /api/spot/v1/account/getInfo":
                    return Data(new JObject { { "user_id", Market.Acct(key).Id.ToString() }, { "inviter_id", "" }, { "ips", "" },
                        { "authorities", new JArray("trade", "readonly") }, { "parentId", "" }, { "trader", false } });
                case "GET /api/mix/v1/account/accounts":
                    return Data(new JArray(F.Coins(key).Where(x => ours).Select(coin =>
                    {
                        decimal[] m = F.Margins(key, coin);
                        return new JObject { { "marginCoin", coin }, { "locked", N(m[2]) }, { "available", N(m[0] + m[1] + m[2]) }, { "crossMaxAvailable", N(m[0]) },
                            { "fixedMaxAvailable", N(m[0]) }, { "maxTransferOut", N(m[0]) }, { "equity", N(m[0] + m[1] + m[2] + m[3]) }, { "unrealizedPL", N(m[3]) } };
                    })));
                case "GET /api/mix/v1/position/allPosition":
                    return Data(new JArray(F.Held(key).Where(x => ours).Select(p => new JObject {
                        { "marginCoin", p.C.Settle }, { "symbol", p.C.Id }, { "holdSide", p.Long ? "long" : "short" }, { "margin", N(p.Margin) }, { "available", N(p.Qty * p.C.Size) },
                        { "locked", "0" }, { "total", N(p.Qty * p.C.Size) }, { "leverage", p.Leverage }, { "averageOpenPrice", N(p.Entry) }, { "marginMode", "crossed" },
                        { "holdMode", "double_hold" }, { "unrealizedPL", N(F.Unrealized(p)) }, { "marketPrice", N(p.C.Pair.Price) } })));
                case "POST /api/mix/v1/account/setLeverage":
                    if (c == null) return Err("40034", "Parameter symbol does not exist");
                    if (!F.SetLeverage(key, c, (int)D(r["leverage"]))) return Err("40797", "Exceeded the maximum settable leverage");
                    return Data(new JObject { { "symbol", c.Id }, { "marginCoin", c.Settle }, { "longLeverage", F.Leverage(key, c) }, { "shortLeverage", F.Leverage(key, c) }, { "marginMode", "crossed" } });
                case "POST /api/mix/v1/order/placeOrder":
                    if (c == null) return Err("40034", "Parameter symbol does not exist");
                    string side = r["side"] ?? "", err = null;
                    int type = side == "open_long" ? 1 : side == "open_short" ? 2 : side == "close_long" ? 3 : side == "close_short" ? 4 : 0;
                    FOrder o = type == 0 ? null : F.Place(key, c, type, r["orderType"] == "market", D(r["price"]), D(r["size"]) / c.Size, out err);
                    if (o == null)
                        return err == "balance" ? Err("40754", "balance not enough") : err == "position" ? Err("40757", "Not enough position is available.")
                            : Err("40020", "Parameter size or price error");
                    return Data(new JObject { { "clientOid", "" }, { "orderId", o.Id.ToString() } });
                case "GET /api/mix/v1/order/current":
                    if (c == null) return Err("40034", "Parameter symbol does not exist");
                    return Data(new JArray(F.Resting(key, c).Select(o2 => new JObject {
                        { "symbol", c.Id }, { "size", N(o2.Qty * c.Size) }, { "orderId", o2.Id.ToString() }, { "clientOid", "" }, { "filledQty", N(o2.Filled * c.Size) }, { "fee", "0" },
                        { "price", N(o2.Price) }, { "state", "new" }, { "side", Side(o2) }, { "timeInForce", "normal" }, { "marginCoin", c.Settle },
                        { "orderType", o2.IsMarket ? "market" : "limit" }, { "leverage", o2.Leverage.ToString() }, { "marginMode", "crossed" }, { "cTime", o2.Time.ToString() } })));
                case "POST /api/mix/v1/order/cancel-order":
                    FOrder x2 = F.Get(key, r["orderId"]);
                    if (x2 == null || x2.C != c || !F.Cancel(x2)) return Err("40768", "Order does not exist");
                    return Data(new JObject { { "orderId", x2.Id.ToString() }, { "clientOid", "" } });
            }
            return null;
        }
    }
}
