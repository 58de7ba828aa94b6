// Stand-in: the in-memory market behind each exchange's stand-in endpoints (pairs, a price per pair
// moving by a seeded walk, a book around it, accounts by API key, orders). Not any exchange's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace StandIn
{
    public class Pair
    {
        public string Base, Quote;
        public int PriceScale, AmountScale;
        public decimal Price, Vol;
    }

    public class Account
    {
        public long Id;
        public bool Traded;
        public Dictionary<string, decimal> Free = new Dictionary<string, decimal>();
        public Dictionary<string, decimal> Locked = new Dictionary<string, decimal>();

        public decimal FreeOf(string coin) { decimal d; return Free.TryGetValue(coin, out d) ? d : 0; }

        public decimal LockedOf(string coin) { decimal d; return Locked.TryGetValue(coin, out d) ? d : 0; }
    }

    /// <summary>
    /// An order. State is "new" (resting), "filled" or "canceled". Amount is in the base coin; Locked is
    /// what the order holds of the account (quote coin for a buy, base coin for a sell).
    /// </summary>
    public class Order
    {
        public long Id, Time;
        public string Key, State = "new";
        public Pair Pair;
        public bool Buy, IsMarket;
        public decimal Price, Amount, Filled, Value, Locked;
    }

    public class Market
    {
        public readonly List<Pair> Pairs = new List<Pair>();
        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public readonly Dictionary<long, Order> Orders = new Dictionary<long, Order>();
        public long Steps;
        private readonly Random rnd;
        private readonly Dictionary<string, decimal> start;
        private long nextId = 1000;

        public Market(int seed, Dictionary<string, decimal> start)
        {
            rnd = new Random(seed);
            this.start = start;
            Add("BTC", "USDT", 2, 4, 30000);
            Add("ETH", "USDT", 2, 4, 2000);
            Add("ETH", "BTC", 6, 3, 0.065m);
            Add("LTC", "USDT", 2, 3, 80);
        }

        private void Add(string b, string q, int priceScale, int amountScale, decimal price)
        {
            Pairs.Add(new Pair
            {
                Base = b, Quote = q, PriceScale = priceScale, AmountScale = amountScale,
                Price = Math.Round(price * (0.95m + (decimal)rnd.NextDouble() / 10), priceScale),
                Vol = Math.Round((decimal)rnd.NextDouble() * 10000, amountScale)
            });
        }

        /// <summary>
        /// "USDT=10000,BTC=1" as coin -> amount
        /// </summary>
        public static Dictionary<string, decimal> ParseBalances(string text)
        {
            return text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Split('='))
                .ToDictionary(kv => kv[0].Trim().ToUpper(), kv => decimal.Parse(kv[1], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// 10^-scale, e.g. 0.01 for 2
        /// </summary>
        public static decimal Unit(int scale)
        {
            decimal d = 1;
            for (int i = 0; i < scale; i++) d /= 10;
            return d;
        }

        /// <summary>
        /// The pair by any exchange's spelling: BTCUSDT, btcusdt, btc_usdt, BTC-USDT
        /// </summary>
        public Pair Find(string symbol)
        {
            string s = (symbol ?? "").Replace("_", "").Replace("-", "");
            return Pairs.FirstOrDefault(p => string.Equals(p.Base + p.Quote, s, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The account of an API key; a new key gets the starting balances
        /// </summary>
        public Account Acct(string key)
        {
            Account a;
            if (!Accounts.TryGetValue(key, out a))
            {
                a = new Account { Id = 100 + Accounts.Count, Free = new Dictionary<string, decimal>(start) };
                Accounts[key] = a;
            }
            return a;
        }

        /// <summary>
        /// The key's order with that id, or null
        /// </summary>
        public Order Get(string key, string id)
        {
            long n;
            Order o;
            return long.TryParse(id, out n) && Orders.TryGetValue(n, out o) && o.Key == key ? o : null;
        }

        private static void Move(Dictionary<string, decimal> d, string coin, decimal delta)
        {
            decimal v;
            d.TryGetValue(coin, out v);
            d[coin] = v + delta;
        }

        /// <summary>
        /// Places an order. A market order, or a limit order that crosses the price, fills at once at the
        /// price; a market buy's amount is the quote coin to spend. err: "balance", "amount", or "maker"
        /// for a maker-only order that would fill at once.
        /// </summary>
        public Order Place(string key, Pair p, bool buy, bool market, decimal price, decimal amount, bool makerOnly, out string err)
        {
            err = null;
            Account a = Acct(key);
            bool takes = market || (buy ? price >= p.Price : price <= p.Price);
            decimal qty = market && buy ? Math.Floor(amount / p.Price / Unit(p.AmountScale)) * Unit(p.AmountScale) : amount;
            decimal need = buy ? (market ? amount : price * qty) : qty;
            string coin = buy ? p.Quote : p.Base;
            if (makerOnly && takes) err = "maker";
            else if (qty <= 0 || qty % Unit(p.AmountScale) != 0 || (!market && price <= 0)) err = "amount";
            else if (a.FreeOf(coin) < need) err = "balance";
            if (err != null) return null;
            Order o = new Order { Id = nextId++, Key = key, Pair = p, Buy = buy, IsMarket = market, Price = market ? 0 : price, Amount = qty, Locked = need, Time = Environment.TickCount };
            Move(a.Free, coin, -need);
            Move(a.Locked, coin, need);
            Orders[o.Id] = o;
            a.Traded = true;
            if (takes) Fill(o, p.Price);
            return o;
        }

        private void Fill(Order o, decimal at)
        {
            Account a = Accounts[o.Key];
            decimal value = o.Amount * at;
            if (o.Buy)
            {
                Move(a.Locked, o.Pair.Quote, -o.Locked);
                Move(a.Free, o.Pair.Quote, o.Locked - value);
                Move(a.Free, o.Pair.Base, o.Amount);
            }
            else
            {
                Move(a.Locked, o.Pair.Base, -o.Locked);
                Move(a.Free, o.Pair.Quote, value);
            }
            o.Locked = 0;
            o.Filled = o.Amount;
            o.Value = value;
            o.State = "filled";
        }

        /// <summary>
        /// Cancels a resting order and frees what it held; false when it is no longer resting
        /// </summary>
        public bool Cancel(Order o)
        {
            if (o.State != "new") return false;
            Account a = Accounts[o.Key];
            string coin = o.Buy ? o.Pair.Quote : o.Pair.Base;
            Move(a.Locked, coin, -o.Locked);
            Move(a.Free, coin, o.Locked);
            o.Locked = 0;
            o.State = "canceled";
            return true;
        }

        /// <summary>
        /// One step of the walk (each price moves up to 0.2% either way), then the resting orders the new
        /// price crosses fill at their own price
        /// </summary>
        public void Step()
        {
            Steps++;
            foreach (Pair p in Pairs)
            {
                decimal moved = Math.Round(p.Price * (1 + ((decimal)rnd.NextDouble() - 0.5m) / 250), p.PriceScale);
                p.Price = Math.Max(moved, Unit(p.PriceScale));
                p.Vol += Math.Round((decimal)rnd.NextDouble(), p.AmountScale);
            }
            foreach (Order o in Orders.Values.Where(o => o.State == "new" && (o.Buy ? o.Price >= o.Pair.Price : o.Price <= o.Pair.Price)).ToList())
            {
                Fill(o, o.Price);
            }
        }

        /// <summary>
        /// n levels on one side of the price, about 0.1% apart, amounts varying with the step count
        /// </summary>
        public List<decimal[]> Book(Pair p, bool bids, int n)
        {
            decimal gap = Math.Max(Unit(p.PriceScale), Math.Round(p.Price / 1000, p.PriceScale));
            List<decimal[]> levels = new List<decimal[]>();
            for (int i = 1; i <= n; i++)
            {
                decimal amount = Math.Round(0.1m + ((i * 7 + Steps * 3) % 17) / 4m, p.AmountScale);
                levels.Add(new[] { p.Price + (bids ? -i : i) * gap, amount });
            }
            return levels;
        }
    }
}
