// Stand-in: the futures side behind the contract exchanges' stand-in endpoints (bac, okc, oku, oks, okp, hbc,
// hbs, bgu, bgs, bmc, fmc): contracts per pair and term, leverage per account and contract, positions long and
// short per account that open and close with fills (average entry price, margin), resting orders, cancel, and
// margin balances. Not any exchange's code. Prices are the exchange's Market prices (its seeded walk); margin is
// held in the account's Locked balance of the settle coin, so a new API key starts with the --balances.
using System;
using System.Collections.Generic;
using System.Linq;

namespace StandIn
{
    /// <summary>
    /// A contract on a pair. Linear: Size is coin per contract, settled in the quote coin. Inverse: Size is USD per
    /// contract, settled in the base coin. Term is CW, NW, CQ, NQ or PC.
    /// </summary>
    public class Contract
    {
        public Pair Pair;
        public string Term, Id;
        public decimal Size, Tick;
        public bool Inverse;
        public DateTime Delivery;

        public string Settle { get { return Inverse ? Pair.Base : Pair.Quote; } }

        public string Base { get { return Pair.Base; } }

        /// <summary>
        /// Value of q contracts at price p in the settle coin
        /// </summary>
        public decimal Value(decimal q, decimal p)
        {
            return !Inverse ? q * Size * p : q * Size / p;
        }

        /// <summary>
        /// Profit of closing q long contracts opened at e when the price is x (a short's is the negative)
        /// </summary>
        public decimal Pnl(decimal q, decimal e, decimal x)
        {
            return !Inverse ? q * Size * (x - e) : q * Size * (1 / e - 1 / x);
        }

        /// <summary>
        /// The entry price after adding q at p to a position of held at e (harmonic for inverse contracts)
        /// </summary>
        public decimal Average(decimal held, decimal e, decimal q, decimal p)
        {
            decimal avg = Inverse ? (held + q) / (held / e + q / p) : (held * e + q * p) / (held + q);
            return Math.Round(avg, Pair.PriceScale + 2);
        }
    }

    public class Position
    {
        public string Key;
        public Contract C;
        public bool Long;
        public int Leverage;
        public decimal Qty, Entry, Margin;
    }

    /// <summary>
    /// A futures order in contracts. State is "new" (resting), "filled" or "canceled". An opening order holds its
    /// margin (Margin) in the account's Locked balance until it fills or is cancelled.
    /// </summary>
    public class FOrder
    {
        public long Id, Time;
        public string Key, State = "new";
        public Contract C;
        public bool Long, Open, IsMarket;
        public int Leverage;
        public decimal Price, Qty, Filled, FillPrice, Margin;

        /// <summary>
        /// Buy side: opening a long or closing a short
        /// </summary>
        public bool Buy { get { return Long == Open; } }

        /// <summary>
        /// 1 open long, 2 open short, 3 close long, 4 close short
        /// </summary>
        public int Type { get { return Open ? (Long ? 1 : 2) : (Long ? 3 : 4); } }
    }

    public class Futures
    {
        public readonly Market Market;
        public readonly List<Contract> Contracts = new List<Contract>();
        public readonly List<Position> Positions = new List<Position>();
        public readonly Dictionary<long, FOrder> Orders = new Dictionary<long, FOrder>();
        private readonly Dictionary<string, int> leverage = new Dictionary<string, int>();
        private long nextId = 50000;

        /// <summary>
        /// Contracts for each USDT pair of the market and each term; id names one (pair, term, delivery)
        /// </summary>
        public Futures(Market market, bool inverse, Func<Pair, decimal> size, Func<Pair, string, DateTime, string> id, params string[] terms)
        {
            Market = market;
            foreach (Pair p in market.Pairs.Where(x => x.Quote == "USDT"))
            {
                foreach (string t in terms)
                {
                    DateTime d = Delivery(t);
                    Contracts.Add(new Contract { Pair = p, Term = t, Delivery = d, Id = id(p, t, d), Size = size(p), Tick = Market.Unit(p.PriceScale), Inverse = inverse });
                }
            }
        }

        private static DateTime LastFriday(DateTime month)
        {
            DateTime d = new DateTime(month.Year, month.Month, DateTime.DaysInMonth(month.Year, month.Month), 8, 0, 0, DateTimeKind.Utc);
            while (d.DayOfWeek != DayOfWeek.Friday) d = d.AddDays(-1);
            return d;
        }

        /// <summary>
        /// Delivery time of a term (08:00 UTC on Fridays): this and next week, this and next quarter's last Friday
        /// (a quarter ending within two weeks rolls over); none for PC
        /// </summary>
        public static DateTime Delivery(string term)
        {
            DateTime now = DateTime.UtcNow, week = now.Date.AddHours(8);
            while (week.DayOfWeek != DayOfWeek.Friday || week <= now) week = week.AddDays(1);
            DateTime quarter = LastFriday(new DateTime(now.Year, (now.Month + 2) / 3 * 3, 1));
            if (quarter <= week.AddDays(7)) quarter = LastFriday(new DateTime(now.Year, (now.Month + 2) / 3 * 3, 1).AddMonths(3));
            switch (term)
            {
                case "CW": return week;
                case "NW": return week.AddDays(7);
                case "CQ": return quarter;
                case "NQ": return LastFriday(new DateTime(quarter.Year, quarter.Month, 1).AddMonths(3));
                default: return DateTime.MaxValue;
            }
        }

        public Contract Find(string id)
        {
            return Contracts.FirstOrDefault(c => string.Equals(c.Id, id, StringComparison.OrdinalIgnoreCase));
        }

        public int Leverage(string key, Contract c)
        {
            int l;
            return leverage.TryGetValue(key + "|" + c.Id, out l) ? l : 10;
        }

        /// <summary>
        /// Sets the account's leverage on a contract (1 to 125); false when out of range
        /// </summary>
        public bool SetLeverage(string key, Contract c, int value)
        {
            if (value < 1 || value > 125) return false;
            leverage[key + "|" + c.Id] = value;
            return true;
        }

        public Position Pos(string key, Contract c, bool isLong)
        {
            return Positions.FirstOrDefault(p => p.Key == key && p.C == c && p.Long == isLong);
        }

        public IEnumerable<Position> Held(string key)
        {
            return Positions.Where(p => p.Key == key);
        }

        /// <summary>
        /// The key's resting orders, on one contract or (c null) all
        /// </summary>
        public IEnumerable<FOrder> Resting(string key, Contract c)
        {
            return Orders.Values.Where(o => o.Key == key && o.State == "new" && (c == null || o.C == c)).OrderBy(o => o.Id);
        }

        public FOrder Get(string key, string id)
        {
            long n;
            FOrder o;
            return long.TryParse(id, out n) && Orders.TryGetValue(n, out o) && o.Key == key ? o : null;
        }

        /// <summary>
        /// For one-way exchanges: a buy against a short closes it (4), a sell against a long closes it (3),
        /// otherwise the order opens (1, 2)
        /// </summary>
        public int NetType(string key, Contract c, bool buy)
        {
            return buy ? (Pos(key, c, false) != null ? 4 : 1) : (Pos(key, c, true) != null ? 3 : 2);
        }

        /// <summary>
        /// Places an order of qty contracts (type 1 to 4) at the account's leverage. A market order, or a limit order
        /// that crosses the price, fills at once at the price. err: "price", "amount", "balance" (margin above the
        /// free balance of the settle coin) or "position" (closing more than the position has free).
        /// </summary>
        public FOrder Place(string key, Contract c, int type, bool market, decimal price, decimal qty, out string err)
        {
            err = null;
            Account a = Market.Acct(key);
            FOrder o = new FOrder { Key = key, C = c, Open = type <= 2, Long = type == 1 || type == 3, IsMarket = market, Price = market ? 0 : price, Qty = qty, Leverage = Leverage(key, c) };
            if (!market && (price <= 0 || price % c.Tick != 0)) err = "price";
            else if (qty <= 0 || qty % 1 != 0) err = "amount";
            else if (o.Open)
            {
                o.Margin = Math.Round(c.Value(qty, market ? c.Pair.Price : price) / o.Leverage, 8);
                if (a.FreeOf(c.Settle) < o.Margin) err = "balance";
            }
            else
            {
                Position p = Pos(key, c, o.Long);
                if (p == null || p.Qty - Resting(key, c).Where(x => !x.Open && x.Long == o.Long).Sum(x => x.Qty) < qty) err = "position";
            }
            if (err != null) return null;
            o.Id = nextId++;
            o.Time = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            Move(a, c.Settle, o.Margin);
            Orders[o.Id] = o;
            a.Traded = true;
            if (market || (o.Buy ? price >= c.Pair.Price : price <= c.Pair.Price)) Fill(o, c.Pair.Price);
            return o;
        }

        /// <summary>
        /// Moves an amount of a coin from the account's free to its locked balance (back when negative)
        /// </summary>
        private static void Move(Account a, string coin, decimal amount)
        {
            a.Free[coin] = a.FreeOf(coin) - amount;
            a.Locked[coin] = a.LockedOf(coin) + amount;
        }

        private void Fill(FOrder o, decimal at)
        {
            Account a = Market.Acct(o.Key);
            Position p = Pos(o.Key, o.C, o.Long);
            if (o.Open)
            {
                decimal margin = Math.Round(o.C.Value(o.Qty, at) / o.Leverage, 8);
                Move(a, o.C.Settle, margin - o.Margin);
                if (p == null)
                {
                    p = new Position { Key = o.Key, C = o.C, Long = o.Long, Entry = at };
                    Positions.Add(p);
                }
                p.Entry = p.C.Average(p.Qty, p.Entry, o.Qty, at);
                p.Qty += o.Qty;
                p.Margin += margin;
                p.Leverage = o.Leverage;
            }
            else
            {
                decimal release = Math.Round(p.Margin * o.Qty / p.Qty, 8), pnl = Math.Round(o.C.Pnl(o.Qty, p.Entry, at) * (o.Long ? 1 : -1), 8);
                Move(a, o.C.Settle, -release);
                a.Free[o.C.Settle] = a.FreeOf(o.C.Settle) + pnl;
                p.Qty -= o.Qty;
                p.Margin -= release;
                if (p.Qty == 0) Positions.Remove(p);
            }
            o.Margin = 0;
            o.Filled = o.Qty;
            o.FillPrice = at;
            o.State = "filled";
        }

        /// <summary>
        /// Cancels a resting order and frees its margin; false when it is no longer resting
        /// </summary>
        public bool Cancel(FOrder o)
        {
            if (o.State != "new") return false;
            Move(Market.Acct(o.Key), o.C.Settle, -o.Margin);
            o.Margin = 0;
            o.State = "canceled";
            return true;
        }

        /// <summary>
        /// Fills the resting orders the current prices cross, at their own price
        /// </summary>
        public void Step()
        {
            foreach (FOrder o in Orders.Values.Where(o => o.State == "new" && (o.Buy ? o.Price >= o.C.Pair.Price : o.Price <= o.C.Pair.Price)).ToList())
            {
                Fill(o, o.Price);
            }
        }

        /// <summary>
        /// Unrealized profit of a position at the current price
        /// </summary>
        public decimal Unrealized(Position p)
        {
            return Math.Round(p.C.Pnl(p.Qty, p.Entry, p.C.Pair.Price) * (p.Long ? 1 : -1), 8);
        }

        /// <summary>
        /// The account's margin figures in one settle coin: free, position margin, order margin, unrealized profit
        /// </summary>
        public decimal[] Margins(string key, string coin)
        {
            Account a = Market.Acct(key);
            List<Position> held = Held(key).Where(p => p.C.Settle == coin).ToList();
            return new[] { a.FreeOf(coin), held.Sum(p => p.Margin), Resting(key, null).Where(o => o.C.Settle == coin).Sum(o => o.Margin), held.Sum(p => Unrealized(p)) };
        }

        /// <summary>
        /// The settle coins the account has a balance in
        /// </summary>
        public IEnumerable<string> Coins(string key)
        {
            Account a = Market.Acct(key);
            return a.Free.Keys.Union(a.Locked.Keys).Where(c => Contracts.Any(x => x.Settle == c)).Distinct();
        }
    }

    /// <summary>
    /// One contract exchange's endpoints over its Futures state; each step also fills its crossed orders
    /// </summary>
    public abstract class FuturesExchange : Exchange
    {
        public Futures F;

        protected FuturesExchange(Futures f)
        {
            F = f;
            Market = f.Market;
        }

        public override void Step()
        {
            base.Step();
            F.Step();
        }

        /// <summary>
        /// The contract exchanges under their api codes, each with its own market (seeds from seed + 11)
        /// </summary>
        public static void Register(Dictionary<string, Exchange> routes, int seed, Dictionary<string, decimal> start, string broker)
        {
            Func<int, Market> m = n => new Market(seed + n, start);
            Func<Pair, decimal> usd = p => p.Base == "BTC" ? 100 : 10, coin = p => Market.Unit(p.AmountScale), okCoin = p => p.Base == "BTC" ? 0.01m : 0.1m;
            Func<Pair, string, DateTime, string> dated = (p, t, d) => p.Base + "-" + (t == "PC" ? "" : d.ToString("yyMMdd"));
            routes["bac"] = new BinanceFutures(new Futures(m(11), false, coin, (p, t, d) => p.Base + p.Quote, "PC"), broker);
            routes["okc"] = new OKExFutures(new Futures(m(12), true, usd, (p, t, d) => dated(p, t, d).Replace("-", "-USD-"), "CW", "NW", "CQ"));
            routes["oku"] = new OKExFutures(new Futures(m(13), false, okCoin, (p, t, d) => dated(p, t, d).Replace("-", "-USDT-"), "CW", "NW", "CQ"));
            routes["oks"] = new OKExFutures(new Futures(m(14), true, usd, (p, t, d) => p.Base + "-USD-SWAP", "PC"));
            routes["okp"] = new OKExFutures(new Futures(m(15), false, okCoin, (p, t, d) => p.Base + "-USDT-SWAP", "PC"));
            routes["hbc"] = new HuobiFutures(new Futures(m(16), true, usd, (p, t, d) => p.Base + d.ToString("yyMMdd"), "CW", "NW", "CQ", "NQ"));
            routes["hbs"] = new HuobiFutures(new Futures(m(17), true, usd, (p, t, d) => p.Base + "-USD", "PC"));
            routes["bgu"] = new BitgetFutures(new Futures(m(18), false, coin, (p, t, d) => p.Base + "USDT_UMCBL", "PC"));
            routes["bgs"] = new BitgetFutures(new Futures(m(19), true, usd, (p, t, d) => p.Base + "USD_DMCBL", "PC"));
            routes["bmc"] = new BitMEX(new Futures(m(20), true, p => 1, BitMEX.Symbol, "PC", "CQ", "NQ"));
            routes["fmc"] = new FMex(new Futures(m(21), true, p => 1, (p, t, d) => p.Base + "USD_P", "PC"));
        }
    }
}
