// Stand-in: stands in for the vendor's server (BaseDomain, here http://127.0.0.1:<port>/vendor/). Not the
// vendor's code. Its quote, K-line/MA, indicator and rule-proposal services answer from the exchanges'
// in-memory markets of this stand-in and the price history this class samples from them (every step of the
// server's timer and on each request).
// Its licence and sign-in endpoints, and the endpoints bound to a token it would have issued, always refuse:
// this server issues no key and no token.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class Vendor : Exchange
    {
        // K-line periods in minutes (the MA of each), and the up-percent windows of the V2 proposal
        private static readonly int[] Klines = { 1, 5, 30, 60, 240, 1440, 10080, 43200 };
        private static readonly string[] WindowNames = { "5min", "10min", "30min", "60min", "4hour", "1day", "1week" };
        private static readonly int[] WindowMinutes = { 5, 10, 30, 60, 240, 1440, 10080 };
        private readonly Dictionary<string, Exchange> routes;
        // "api|BASE/QUOTE" -> samples [unix ms, price], oldest first, at most 8 days (the older half thinned out
        // whenever there are more than 4000)
        private readonly Dictionary<string, List<decimal[]>> history = new Dictionary<string, List<decimal[]>>();
        // the proposals the robot can get: Type (UpDirectionType) and the index range (UpPrecentMin, UpPrecentMax]
        private readonly List<JObject> proposals = new List<JObject>();

        public Vendor(Dictionary<string, Exchange> routes)
        {
            this.routes = routes;
            // Only the lock the server takes around Handle and Step: the vendor trades nothing.
            Market = new Market(0, new Dictionary<string, decimal>());
            // type 0: the mean change (%) of all pairs in the last hour; type 1: rising less falling pairs, % of all
            Propose(1, "下跌", 0, -100, -0.5m, 8, 1.2m, 0.6m, 4);
            Propose(2, "震荡", 0, -0.5m, 0.5m, 5, 2, 1, 3);
            Propose(3, "上涨", 0, 0.5m, 100, 3, 3, 1.5m, 2);
            Propose(4, "下跌", 1, -100, -20, 8, 1.2m, 0.6m, 4);
            Propose(5, "震荡", 1, -20, 20, 5, 2, 1, 3);
            Propose(6, "上涨", 1, 20, 100, 3, 3, 1.5m, 2);
        }

        private void Propose(long id, string name, int type, decimal min, decimal max, decimal reinforcePercent, decimal sellPercent, decimal buyPercent, int reinforceTimes)
        {
            proposals.Add(new JObject
            {
                { "ID", id }, { "Type", type }, { "RuleName", name }, { "UpPrecentMin", min }, { "UpPrecentMax", max }, { "BuyTimeLimit", 60 },
                { "BuyPercentLimit", buyPercent }, { "SellPercentLimit", sellPercent }, { "ExceptPercent", sellPercent / 2 }, { "PullUpRate", 5 },
                { "ReinforceTimes", reinforceTimes }, { "BuyPercentBack", buyPercent / 4 }, { "SellPercentBack", sellPercent / 4 }, { "DepthType", 0 },
                { "CheckAmt", 0 }, { "CancelExpireLen", 2 }, { "CancelPartialType", 0 }, { "ReinforceRate", 1 }, { "ReinforceType", 1 },
                { "ReinforceFeeType", 0 }, { "ReinforceSale", 0 }, { "ReinforcePercent", reinforcePercent }, { "ReinforcePercentBack", reinforcePercent / 8 },
                { "CreateTime", "2020-01-01 00:00:00" }
            });
        }

        private static Reply Refuse(int ret, string msg)
        {
            return Ok(new JObject { { "ret", ret }, { "msg", msg }, { "message", msg }, { "error", msg } });
        }

        public override Reply Handle(Req r)
        {
            string name = r.Path.Substring(r.Path.LastIndexOf('/') + 1);
            name = name.Contains(".") ? name.Substring(0, name.IndexOf('.')) : name;
            switch (name)
            {
                case "PCAccessTokenCheck":
                case "UserAuth":
                case "SendSmsCode":
                    return Refuse(403, "This server issues no licence, sign-in or verification code.");
                case "GetPloyFollowRecord":
                case "TALLETORPointTransfer":
                case "TALLETORPointCheckoutHandler":
                case "ScoreUploadHandler":
                    return Refuse(401, "Invalid token: this server has issued none.");
            }
            Sample();
            string[] items = (r["coins"] ?? r["keys"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            switch (name)
            {
                case "GlobalPrice":
                case "GlobalPriceMaxMin":
                case "GlobalPriceContract":
                    JObject reply = new JObject { { "ret", 0 }, { "price", new JArray(items.Select(i => Row(name, i)).Where(x => x != null)) } };
                    if (name == "GlobalPriceContract") reply["ma"] = Ma(items);
                    return Ok(reply);
                case "GlobalPriceMaContract":
                    return Ok(new JObject { { "ret", 0 }, { "ma", Ma(items) } });
                case "GlobalIndicators":
                    return Ok(new JObject { { "ret", 0 }, { "list", new JArray(items.Select(Indicator).Where(x => x != null)) } });
                case "RulePropose":
                    int type = (int)D(r["type"]);
                    decimal index = Index(type, "", 60);
                    JObject p = proposals.FirstOrDefault(x => (int)x["Type"] == type && (decimal)x["UpPrecentMin"] < index && index <= (decimal)x["UpPrecentMax"]);
                    return p == null ? Refuse(1, "No proposal for index " + index) : Ok(new JObject { { "ret", 0 }, { "UpIndex", index }, { "data", p } });
                case "RuleProposeV2":
                    return Ok(new JObject { { "ret", 0 }, { "data", new JArray(items.Select(coin =>
                    {
                        JObject o = new JObject { { "EqualCoinName", coin } };
                        for (int i = 0; i < WindowNames.Length; i++) o["UpPercent" + WindowNames[i]] = Index((int)D(r["type"]), coin, WindowMinutes[i]);
                        return o;
                    })) } });
            }
            return null;
        }

        public override void Step()
        {
            Sample();
        }

        /// <summary>
        /// Adds the current price of every pair of every exchange to the history
        /// </summary>
        private void Sample()
        {
            long now = Ms();
            foreach (KeyValuePair<string, Exchange> e in routes.Where(e => e.Value != this))
            {
                lock (e.Value.Market)
                {
                    foreach (Pair p in e.Value.Market.Pairs)
                    {
                        List<decimal[]> h;
                        string key = e.Key.ToLower() + "|" + p.Base + "/" + p.Quote;
                        if (!history.TryGetValue(key, out h)) history[key] = h = new List<decimal[]>();
                        h.Add(new decimal[] { now, p.Price });
                        h.RemoveAll(s => s[0] < now - 8 * 86400000L);
                        if (h.Count > 4000) history[key] = h.Where((s, i) => i >= h.Count / 2 || i % 2 == 0).ToList();
                    }
                }
            }
        }

        /// <summary>
        /// "PAIR@API" as the exchange's pair: by its name (BTCUSDT), else a contract's coin followed by its
        /// period (BTCCW), priced by the coin's USDT pair when there is one
        /// </summary>
        private Pair Resolve(string item, out Exchange ex, out List<decimal[]> h)
        {
            string[] s = item.Split('@');
            Pair p = null;
            h = null;
            if (s.Length == 2 && routes.TryGetValue(s[1].Trim(), out ex) && ex != this)
            {
                string n = s[0].Trim();
                lock (ex.Market)
                {
                    p = ex.Market.Find(n) ?? ex.Market.Pairs.Where(x => n.Length > x.Base.Length && n.StartsWith(x.Base, StringComparison.OrdinalIgnoreCase))
                        .OrderBy(x => x.Quote == "USDT" ? 0 : 1).FirstOrDefault();
                }
                if (p != null) history.TryGetValue(s[1].Trim().ToLower() + "|" + p.Base + "/" + p.Quote, out h);
            }
            else
            {
                ex = null;
            }
            return h == null ? null : p;
        }

        /// <summary>
        /// A quote row as the client reads it (api, pair, pubStamp, openStamp, ...): the book, the 24h high and
        /// low, the last price, today's change (%) and the short-term changes (5, 10, 30, 60 min, %)
        /// </summary>
        private JArray Row(string service, string item)
        {
            Exchange ex;
            List<decimal[]> h;
            Pair p = Resolve(item, out ex, out h);
            if (p == null) return null;
            string[] s = item.Split('@');
            long now = Ms(), dayStart = now - now % 86400000L;
            decimal last = h[h.Count - 1][1], open = (h.FirstOrDefault(x => x[0] >= dayStart) ?? h[0])[1];
            decimal change = Math.Round((last - open) / open * 100, 4);
            string trend = string.Join(",", new[] { 5, 10, 30, 60 }.Select(m => N(Change(h, m))));
            JArray row = new JArray(s[1].Trim(), s[0].Trim(), now, dayStart);
            if (service == "GlobalPriceMaxMin") return new JArray(row.Concat(new JToken[] { last, change, trend }));
            lock (ex.Market)
            {
                foreach (bool bids in new[] { true, false }) row.Add(new JArray(ex.Market.Book(p, bids, 20).Select(l => new JArray(l[0], l[1]))));
            }
            if (service == "GlobalPriceContract") return row;
            IEnumerable<decimal> day = h.Where(x => x[0] >= now - 86400000L).Select(x => x[1]);
            return new JArray(row.Concat(new JToken[] { day.Max(), day.Min(), last, change, trend }));
        }

        /// <summary>
        /// Change (%) over the last minutes: from the last sample at or before that time, or the oldest one
        /// </summary>
        private static decimal Change(List<decimal[]> h, int minutes)
        {
            long from = Ms() - minutes * 60000L;
            decimal then = (h.LastOrDefault(x => x[0] <= from) ?? h[0])[1];
            return Math.Round((h[h.Count - 1][1] - then) / then * 100, 4);
        }

        /// <summary>
        /// Closing prices of the k-minute candles in the history
        /// </summary>
        private static List<double> Closes(List<decimal[]> h, int minutes)
        {
            return h.GroupBy(x => (long)x[0] / (minutes * 60000L)).Select(g => (double)g.Last()[1]).ToList();
        }

        /// <summary>
        /// One object per coin: its price and MA{k}, the mean close of the last 20 k-minute candles
        /// </summary>
        private JArray Ma(string[] items)
        {
            JArray list = new JArray();
            foreach (string item in items)
            {
                Exchange ex;
                List<decimal[]> h;
                Pair p = Resolve(item, out ex, out h);
                if (p == null || list.Any(o => (string)o["CoinName"] == p.Base)) continue;
                JObject ma = new JObject { { "CoinName", p.Base }, { "Price", h[h.Count - 1][1] } };
                foreach (int k in Klines)
                {
                    List<double> c = Closes(h, k);
                    ma["MA" + k] = Math.Round((decimal)c.Skip(Math.Max(0, c.Count - 20)).Average(), p.PriceScale + 2);
                }
                list.Add(ma);
            }
            return list;
        }

        /// <summary>
        /// The up-direction index of all pairs (quote "" ) or of one quote coin's pairs over the last minutes:
        /// type 0 the mean change (%), type 1 the rising less the falling pairs in % of all
        /// </summary>
        private decimal Index(int type, string quote, int minutes)
        {
            List<decimal> changes = history.Where(kv => quote == "" || kv.Key.EndsWith("/" + quote.ToUpper()))
                .Select(kv => Change(kv.Value, minutes)).ToList();
            if (changes.Count == 0) return 0;
            return Math.Round(type == 0 ? changes.Average() : (changes.Count(c => c > 0) - changes.Count(c => c < 0)) * 100m / changes.Count, 4);
        }

        /// <summary>
        /// "api@NAME@COIN@QUOTE@KLINE": the indicator over the k-minute candles and what it suggests
        /// (BaseIndicatorInfo: 0 go long, 1 overbought go short, 3 go short, 4 oversold go long)
        /// </summary>
        private JObject Indicator(string key)
        {
            string[] s = key.Split('@');
            Exchange ex;
            List<decimal[]> h;
            if (s.Length != 5 || Resolve(s[2] + s[3] + "@" + s[0], out ex, out h) == null) return null;
            int kline = Math.Max(1, (int)D(s[4]));
            List<double> c = Closes(h, kline);
            double last = c[c.Count - 1], value;
            bool up = c.Count < 2 || last >= c[c.Count - 2], high = false, low = false;
            List<double> w20 = c.Skip(Math.Max(0, c.Count - 20)).ToList();
            double mean = w20.Average();
            switch (s[1].ToUpper())
            {
                case "RSI":
                    List<double> d = c.Skip(Math.Max(0, c.Count - 15)).Zip(c.Skip(Math.Max(1, c.Count - 14)), (a, b) => b - a).ToList();
                    double gain = d.Where(x => x > 0).Sum(), loss = -d.Where(x => x < 0).Sum();
                    value = loss == 0 ? (gain == 0 ? 50 : 100) : 100 - 100 / (1 + gain / loss);
                    high = value > 70;
                    low = value < 30;
                    break;
                case "KDJ":
                    List<double> w9 = c.Skip(Math.Max(0, c.Count - 9)).ToList();
                    value = w9.Max() == w9.Min() ? 50 : (last - w9.Min()) / (w9.Max() - w9.Min()) * 100;
                    high = value > 80;
                    low = value < 20;
                    break;
                case "BOLL":
                case "CCI":
                    double sd = Math.Sqrt(w20.Select(x => (x - mean) * (x - mean)).Average()), dev = w20.Select(x => Math.Abs(x - mean)).Average();
                    value = s[1].ToUpper() == "BOLL" ? mean : (dev == 0 ? 0 : (last - mean) / (0.015 * dev));
                    high = s[1].ToUpper() == "BOLL" ? sd > 0 && last > mean + 2 * sd : value > 100;
                    low = s[1].ToUpper() == "BOLL" ? sd > 0 && last < mean - 2 * sd : value < -100;
                    up = last >= mean;
                    break;
                case "MACD":
                    value = Ema(c, 12) - Ema(c, 26);
                    up = value >= 0;
                    break;
                case "EMA":
                    value = Ema(c, 20);
                    up = last >= value;
                    break;
                case "TD":
                    int run = 0;
                    for (int i = c.Count - 1; i >= 4 && (c[i] > c[i - 4]) == up && c[i] != c[i - 4]; i--) run++;
                    value = up ? run : -run;
                    high = up && run >= 9;
                    low = !up && run >= 9;
                    break;
                default:
                    return null;
            }
            JObject info = new JObject
            {
                { "IndicatorName", s[1].ToUpper() }, { "KlineType", kline }, { "SuggestCode", high ? 1 : low ? 4 : up ? 0 : 3 },
                { "ExpiredTime", DateTime.Now.AddMinutes(kline * 20).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) },
                { "IndicatorValue", Math.Round((decimal)value, 8) }
            };
            return new JObject { { "key", key }, { "value", info.ToString(Formatting.None) } };
        }

        private static double Ema(List<double> c, int n)
        {
            double k = 2.0 / (n + 1), e = c[0];
            foreach (double x in c) e = x * k + e * (1 - k);
            return e;
        }
    }
}
