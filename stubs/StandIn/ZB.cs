// Stand-in: stands in for ZB's spot servers (api code zb: the data site /data/v1 and the trade site
// /api), answering only the endpoints ZBUtils calls, in ZB's reply shapes, from the Market state.
// Not ZB's code.
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    /// <summary>
    /// Answers ZB routes from the shared Market. The three /data/v1 routes need no key. Any other
    /// request must be a GET under /api/ with a non-empty accesskey. Its sign must match an MD5
    /// HMAC of the query, keyed by the SHA1 hex of Secret(key), or the reply is code 1003. An /api/
    /// path that passes this check but is none of the four handled gets null.
    /// </summary>
    public class ZB : Exchange
    {
        public ZB(Market market)
        {
            Market = market;
        }

        private static Reply Code(int code, string message)
        {
            return Ok(new JObject { { "code", code }, { "message", message } });
        }

        private static string Sym(Pair p) { return (p.Base + "_" + p.Quote).ToLower(); }

        public override Reply Handle(Req r)
        {
            Pair p = Market.Find(r["market"] ?? r["currency"]);
            switch (r.Route)
            {
                case "GET /data/v1/markets":
                    return Ok(new JObject(Market.Pairs.Select(x => new JProperty(Sym(x), new JObject { { "amountScale", x.AmountScale }, { "priceScale", x.PriceScale } }))));
                case "GET /data/v1/allTicker":
                    return Ok(new JObject(Market.Pairs.Select(x => new JProperty(Sym(x).Replace("_", ""), new JObject { { "vol", N(x.Vol) }, { "last", N(x.Price) } }))));
                case "GET /data/v1/depth":
                    if (p == null) return Ok(new JObject { { "error", "市场错误" } });
                    int size = (int)D(r["size"] ?? "50");
                    JArray asks = Levels(p, false, size, false);
                    return Ok(new JObject { { "asks", new JArray(asks.Reverse()) }, { "bids", Levels(p, true, size, false) }, { "timestamp", Ms() / 1000 } });
            }
            string key = r["accesskey"] ?? "", secretKey;
            using (SHA1 sha = SHA1.Create()) secretKey = Hex(sha.ComputeHash(Encoding.UTF8.GetBytes(Secret(key))));
            if (r.Method != "GET" || !r.Path.StartsWith("/api/") || key == "" || r["sign"] != Hex(Hmac("MD5", secretKey, Join(Sorted(r.Query, "sign", "reqTime"), false))))
                return Code(1003, "验证不通过");
            Account a = Market.Acct(key);
            Order o = Market.Get(key, r["id"]);
            switch (r.Path.Substring(5))
            {
                case "getAccountInfo":
                    return Ok(new JObject { { "result", new JObject { { "coins", new JArray(Coins(a).Select(c => new JObject { { "enName", c }, { "cnName", c },
                        { "key", c.ToLower() }, { "available", N(a.FreeOf(c)) }, { "freez", N(a.LockedOf(c)) }, { "unitDecimal", 8 } })) },
                        { "base", new JObject { { "username", "standin" + a.Id } } } } } });
                case "order":
                    if (p == null) return Code(3005, "无效的参数");
                    string err;
                    o = Market.Place(key, p, r["tradeType"] == "1", false, D(r["price"]), D(r["amount"]), false, out err);
                    if (o == null) return err == "balance" ? Code(2009, "账户余额不足") : Code(3002, "无效的金额");
                    return Ok(new JObject { { "code", 1000 }, { "message", "操作成功" }, { "id", o.Id.ToString() } });
                case "cancelOrder":
                    return o != null && Market.Cancel(o) ? Code(1000, "操作成功") : Code(3001, "挂单没有找到或已完成");
                case "getOrder":
                    if (o == null) return Code(3001, "挂单没有找到");
                    return Ok(new JObject { { "currency", Sym(o.Pair) }, { "id", o.Id.ToString() }, { "price", o.Price }, { "total_amount", o.Amount },
                        { "trade_amount", o.Filled }, { "trade_money", o.Value }, { "trade_price", o.Filled == 0 ? 0 : o.Value / o.Filled },
                        { "trade_date", o.Time }, { "type", o.Buy ? 1 : 0 }, { "status", o.State == "new" ? 0 : o.State == "filled" ? 2 : 1 } });
            }
            return null;
        }
    }
}
