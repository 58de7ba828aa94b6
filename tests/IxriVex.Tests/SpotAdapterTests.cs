/*
 * Exercises each spot exchange adapter (BAUtils, HBUtils, HBUtils2, LXUtils, FCUtils, ZBUtils,
 * OKUtils) against one StandIn.Server, which StandInFixture starts once for the whole test class.
 * The fixture also points each code's entry in the static ExchangeHttp.BaseUrls at that server.
 * Small switch helpers turn an api code into the matching adapter call, with the argument order
 * that adapter expects, so each theory runs the same checks over every code. Tests that change
 * statics (base URLs, makerOnley, BaBrokerID) put them back in finally blocks, because every test
 * in the class shares the fixture and those statics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DataProcess;
using Entity;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// The exchange stand-in started in this process on a free local port; each spot api code's base URL points at it.
    /// </summary>
    public class StandInFixture : IDisposable
    {
        /// <summary>
        /// Every api code the fixture routes to the server. Dispose removes exactly these keys
        /// again, so a code added here is both set and cleaned up.
        /// </summary>
        public static readonly string[] Codes = { "ba", "hb", "hb2", "lx", "fc", "zb", "ok" };
        public readonly StandIn.Server Server;

        public StandInFixture()
        {
            // The balance string matches what the tests expect a new account to hold: 1 BTC, 0.2
            // ETH and 10000 USDT before trading. "BROKER1" is the broker code the rebate test must
            // set to be accepted.
            Server = new StandIn.Server(FreePort(), 7, "USDT=10000,BTC=1,ETH=0.2", "BROKER1");
            Server.Start();
            foreach (string code in Codes)
            {
                // Each code gets its own path under the one port: the server's port, then "/" and
                // the code.
                ExchangeHttp.BaseUrls[code] = "http://127.0.0.1:" + Server.Port + "/" + code;
            }
        }

        /// <summary>
        /// Binding to port 0 lets the operating system pick an unused port. The listener is stopped
        /// right away, so nothing listens there afterwards; the failure test relies on that to
        /// build a URL with no server behind it.
        /// </summary>
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            // The server is stopped before the URLs are removed, so BaseUrls holds none of these
            // codes once the class is done.
            Server.Stop();
            foreach (string code in Codes)
            {
                ExchangeHttp.BaseUrls.Remove(code);
            }
        }
    }

    public class SpotAdapterTests : IClassFixture<StandInFixture>
    {
        // Order states as each exchange writes them (FrmBillCancel): resting, filled, cancelled.
        static readonly Dictionary<string, string[]> States = new Dictionary<string, string[]>
        {
            { "ba", new[] { "NEW", "FILLED", "CANCELED" } }, { "hb", new[] { "submitted", "filled", "canceled" } },
            { "hb2", new[] { "submitted", "filled", "canceled" } }, { "lx", new[] { "0", "2", "-1" } },
            { "fc", new[] { "submitted", "filled", "canceled" } }, { "zb", new[] { "0", "2", "1" } }, { "ok", new[] { "0", "2", "-1" } }
        };

        /// <summary>
        /// Expected TradePair spelling per code. It has no "hb2" entry because only the order and
        /// failure theories run that code.
        /// </summary>
        static readonly Dictionary<string, string> BtcUsdt = new Dictionary<string, string>
        {
            { "ba", "BTCUSDT" }, { "hb", "btcusdt" }, { "lx", "btc_usdt" }, { "fc", "btcusdt" }, { "zb", "btc_usdt" }, { "ok", "BTC-USDT" }
        };

        /// <summary>
        /// The Guid prefix gives every call a key that no other call used, so each test starts from
        /// an account the server has not seen. With rightSecret the secret is the key plus
        /// "-secret", the form the tests expect to be accepted; otherwise it is "wrong", which they
        /// expect to be refused.
        /// </summary>
        static CoinsAccountInfo Account(string code, bool rightSecret = true)
        {
            string key = code + Guid.NewGuid().ToString("N").Substring(0, 10);
            return new CoinsAccountInfo { ID = 7, ApiCode = code, ApiKey = key, ApiSecret = rightSecret ? key + "-secret" : "wrong", PublicKey = key + "-pass" };
        }

        // The calls as the forms make them (FrmBalances, FrmBillCancel) and as the trading steps will.
        static CoinsPriceInfo[] Symbols(string code)
        {
            // There is no "hb2" case here or in Balances and Depth: that code would fall to the
            // default OKUtils branch, which is why symbol, depth and balance checks never use hb2.
            switch (code)
            {
                case "ba": return BAUtils.GetSymbols();
                case "hb": return HBUtils.GetSymbols();
                case "lx": return LXUtils.GetSymbols();
                case "fc": return FCUtils.GetSymbols();
                case "zb": return ZBUtils.GetSymbols();
                default: return OKUtils.GetSymbols();
            }
        }

        /// <summary>
        /// amount is the typed threshold: coins holding less than it are left out, and an empty
        /// string leaves nothing out.
        /// </summary>
        static CoinsBalanceInfo[] Balances(string code, string amount, CoinsAccountInfo a, ref string err)
        {
            switch (code)
            {
                case "ba": return BAUtils.GetBalanceListForAmonnt(amount, a, ref err);
                case "hb": return HBUtils.GetBalanceListForAmonnt(amount, a, ref err);
                case "lx": return LXUtils.GetBalanceListForAmonnt(amount, a, ref err);
                case "fc": return FCUtils.GetBalanceListForAmonnt(amount, a, ref err);
                case "zb": return ZBUtils.GetBalanceListForAmonnt(amount, a, ref err);
                default: return OKUtils.GetBalanceListForAmonnt(amount, a, ref err);
            }
        }

        static bool Depth(string code, ref string bids, ref string asks, ref string err)
        {
            switch (code)
            {
                case "ba": return BAUtils.GetDepth("BTC", "USDT", ref bids, ref asks, ref err);
                case "hb": return HBUtils.GetDepth("BTC", "USDT", ref bids, ref asks, ref err);
                case "lx": return LXUtils.GetDepth("BTC", "USDT", ref bids, ref asks, ref err);
                case "fc": return FCUtils.GetDepth("BTC", "USDT", ref bids, ref asks, ref err);
                case "zb": return ZBUtils.GetDepth("BTC", "USDT", ref bids, ref asks, ref err);
                default: return OKUtils.GetDepth("BTC", "USDT", ref bids, ref asks, ref err);
            }
        }

        /// <summary>
        /// The true argument marks a buy, and only OKUtils also takes PublicKey. The market-order
        /// step passes price 0, with amount as the USDT to spend.
        /// </summary>
        static bool Buy(string code, CoinsAccountInfo a, decimal price, decimal amount, ref string id, ref string err)
        {
            switch (code)
            {
                case "ba": return BAUtils.PlaceOrder(ref id, "BTC", "USDT", true, price, amount, a.ApiKey, a.ApiSecret, ref err);
                case "hb": return HBUtils.PlaceOrder(ref id, "BTC", "USDT", true, price, amount, a.ApiKey, a.ApiSecret, ref err);
                case "hb2": return HBUtils2.PlaceOrder(ref id, "BTC", "USDT", true, price, amount, a.ApiKey, a.ApiSecret, ref err);
                case "lx": return LXUtils.PlaceOrder(ref id, "BTC", "USDT", true, price, amount, a.ApiKey, a.ApiSecret, ref err);
                case "fc": return FCUtils.PlaceOrder(ref id, "BTC", "USDT", true, price, amount, a.ApiKey, a.ApiSecret, ref err);
                case "zb": return ZBUtils.PlaceOrder(ref id, "BTC", "USDT", true, price, amount, a.ApiKey, a.ApiSecret, ref err);
                default: return OKUtils.PlaceOrder(ref id, "BTC", "USDT", true, price, amount, a.ApiKey, a.ApiSecret, a.PublicKey, ref err);
            }
        }

        /// <summary>
        /// Returns the adapter's state string, which tests compare with States. qty and money come
        /// back as the filled coin amount and the quote spent. In the failure test, ret is what
        /// must be non-empty.
        /// </summary>
        static string Status(string code, CoinsAccountInfo a, string id, ref string ret, ref decimal qty, ref decimal money)
        {
            switch (code)
            {
                case "ba": return BAUtils.QueryBillStatus("BTC" + "USDT", id, a.ApiKey, a.ApiSecret, ref ret, ref qty, ref money);
                case "hb": return HBUtils.QueryBillStatus(id, a.ApiKey, a.ApiSecret, a.PrivateKey, ref ret, ref qty, ref money);
                case "hb2": return HBUtils2.QueryBillStatus(id, a.ApiKey, a.ApiSecret, a.PrivateKey, ref ret, ref qty, ref money);
                case "lx": return LXUtils.QueryBillStatus(id, "BTC", "USDT", a.ApiKey, a.ApiSecret, a.PrivateKey, ref ret, ref qty, ref money);
                case "fc": return FCUtils.QueryBillStatus(id, a.ApiKey, a.ApiSecret, ref ret, ref qty, ref money);
                case "zb": return ZBUtils.QueryBillStatus("BTC", "USDT", id, a.ApiKey, a.ApiSecret, ref ret, ref qty, ref money);
                default: return OKUtils.QueryBillStatus("BTC", "USDT", id, a.ApiKey, a.ApiSecret, a.PublicKey, ref ret, ref qty, ref money);
            }
        }

        /// <summary>
        /// The tests expect log to be non-empty whenever the call returns false.
        /// </summary>
        static bool Cancel(string code, CoinsAccountInfo a, string id, ref string log)
        {
            switch (code)
            {
                case "ba": return BAUtils.CancelBill("BTCUSDT", id, a.ApiKey, a.ApiSecret, ref log);
                case "hb": return HBUtils.CancelBill(id, a.ApiKey, a.ApiSecret, a.PrivateKey, ref log);
                case "hb2": return HBUtils2.CancelBill(id, a.ApiKey, a.ApiSecret, a.PrivateKey, ref log);
                case "lx": return LXUtils.CancelBill(id, "BTC", "USDT", a.ApiKey, a.ApiSecret, "", ref log);
                case "fc": return FCUtils.CancelBill(id, a.ApiKey, a.ApiSecret, ref log);
                case "zb": return ZBUtils.CancelBill("BTC", "USDT", id, a.ApiKey, a.ApiSecret, ref log);
                default: return OKUtils.CancelBill("BTC", "USDT", id, a.ApiKey, a.ApiSecret, a.PublicKey, ref log);
            }
        }

        [Theory]
        [InlineData("ba")] [InlineData("hb")] [InlineData("lx")] [InlineData("fc")] [InlineData("zb")] [InlineData("ok")]
        public void SymbolsCarryScalesAndPricesAndDepthIsSorted(string code)
        {
            // Single also proves the list holds exactly one BTC/USDT pair. The close price band
            // 25000–35000 is what the order test's money range rests on: 0.01 BTC costs 250–350
            // USDT.
            CoinsPriceInfo btc = Symbols(code).Single(p => p.CoinName == "BTC" && p.EqualCoinName == "USDT");
            Assert.Equal(code, btc.ApiCode);
            Assert.Equal(BtcUsdt[code], btc.TradePair);
            Assert.Equal(2, btc.PricePrecision);
            Assert.Equal(0.0001m, btc.MinAmt);
            Assert.InRange(btc.ClosePrice, 25000m, 35000m);

            string bids = "", asks = "", err = "";
            Assert.True(Depth(code, ref bids, ref asks, ref err), err);
            // Each depth level is a JSON array whose first element is the price; only prices are
            // checked.
            decimal[] b = JArray.Parse(bids).Select(l => (decimal)l[0]).ToArray(), a = JArray.Parse(asks).Select(l => (decimal)l[0]).ToArray();
            Assert.Equal(20, b.Length);
            // Bids must run from highest to lowest and asks from lowest to highest. Then b[0] and
            // a[0] are the best prices, and the best bid must sit below the best ask.
            Assert.Equal(b.OrderByDescending(x => x), b);
            Assert.Equal(a.OrderBy(x => x), a);
            Assert.True(b[0] < a[0]);
        }

        [Theory]
        [InlineData("ba")] [InlineData("hb")] [InlineData("lx")] [InlineData("fc")] [InlineData("zb")] [InlineData("ok")]
        public void BalancesLeaveOutCoinsUnderTheTypedAmount(string code)
        {
            CoinsAccountInfo acct = Account(code);
            string err = "";
            // With threshold 0.5, BTC (1) and USDT (10000) stay and ETH (0.2) is left out. A null
            // list means failure, with the reason in err.
            CoinsBalanceInfo[] list = Balances(code, "0.5", acct, ref err);
            Assert.True(list != null, err);
            Assert.Equal(new[] { "BTC", "USDT" }, list.Select(x => x.CoinName).OrderBy(x => x));
            CoinsBalanceInfo btc = list.Single(x => x.CoinName == "BTC");
            Assert.Equal(1m, btc.FreeBalance);
            Assert.Equal(0m, btc.LockedBalance);
            Assert.Equal(code, btc.ApiCode);
            Assert.Equal(7, btc.AccountID);
            // An empty threshold leaves nothing out, so ETH's 0.2 appears again.
            Assert.Contains(Balances(code, "", acct, ref err), x => x.CoinName == "ETH" && x.FreeBalance == 0.2m);
        }

        [Theory]
        [InlineData("ba")] [InlineData("hb")] [InlineData("hb2")] [InlineData("lx")] [InlineData("fc")] [InlineData("zb")] [InlineData("ok")]
        public void OrdersRestCancelAndFill(string code)
        {
            CoinsAccountInfo acct = Account(code);
            string id = "", err = "", ret = "", log = "";
            decimal qty = 0, money = 0;

            // Far under the price: rests, holds its 100 USDT, then cancels once.
            Assert.True(Buy(code, acct, 10000m, 0.01m, ref id, ref err), err);
            // A price of 10000 sits far below the market, so the order rests and reports no filled
            // quantity.
            Assert.Equal(States[code][0], Status(code, acct, id, ref ret, ref qty, ref money));
            Assert.Equal(0m, qty);
            // hb2 is skipped because the Balances helper has no hb2 branch.
            if (code != "hb2")
            {
                // Locked USDT equals price × amount: 10000 × 0.01 = 100.
                Assert.Equal(100m, Balances(code, "", acct, ref err).Single(x => x.CoinName == "USDT").LockedBalance);
            }
            Assert.True(Cancel(code, acct, id, ref log), log);
            Assert.Equal(States[code][2], Status(code, acct, id, ref ret, ref qty, ref money));
            // A second cancel of the same order must fail and still leave a message in log.
            Assert.False(Cancel(code, acct, id, ref log));
            Assert.NotEqual("", log);

            // Over the price: fills at once at the market price.
            Assert.True(Buy(code, acct, 60000m, 0.01m, ref id, ref err), err);
            Assert.Equal(States[code][1], Status(code, acct, id, ref ret, ref qty, ref money));
            // The buy fills completely. money is the quote spent at the market price: 0.01 × a
            // close between 25000 and 35000 gives 250–350.
            Assert.Equal(0.01m, qty);
            Assert.InRange(money, 250m, 350m);
            if (code != "hb2")
            {
                CoinsBalanceInfo[] after = Balances(code, "", acct, ref err);
                // BTC rises from 1 to 1.01 and free USDT falls by exactly money, so the cancelled
                // order's 100 USDT must have been released.
                Assert.Equal(1.01m, after.Single(x => x.CoinName == "BTC").FreeBalance);
                Assert.Equal(10000m - money, after.Single(x => x.CoinName == "USDT").FreeBalance);
            }

            // A market buy spends the amount in USDT; ZB has no market orders.
            err = "";
            // err is cleared first so that on ZB the message is known to come from this call.
            bool market = Buy(code, acct, 0m, 300m, ref id, ref err);
            Assert.Equal(code != "zb", market);
            if (market)
            {
                Assert.Equal(States[code][1], Status(code, acct, id, ref ret, ref qty, ref money));
                // The bought quantity is about 300 divided by the market price, for example close
                // to 0.01 at 30000.
                Assert.InRange(qty, 0.0085m, 0.0106m);
            }
            else
            {
                Assert.NotEqual("", err);
            }
        }

        [Theory]
        [InlineData("ba")] [InlineData("hb")] [InlineData("hb2")] [InlineData("lx")] [InlineData("fc")] [InlineData("zb")] [InlineData("ok")]
        public void BadSecretOrStandInDownGiveNullOrFalseWithTheError(string code)
        {
            // With a refused secret, Cancel must return false with a message, and Status must
            // return an empty state with the reason in ret.
            CoinsAccountInfo bad = Account(code, false);
            string err = "", log = "", ret = "";
            decimal qty = 0, money = 0;
            Assert.False(Cancel(code, bad, "1000", ref log));
            Assert.NotEqual("", log);
            Assert.Equal("", Status(code, bad, "1000", ref ret, ref qty, ref money));
            Assert.NotEqual("", ret);
            // hb2 stops here because its balances would route to OKUtils in the helper.
            if (code == "hb2")
            {
                return;
            }
            Assert.Null(Balances(code, "", bad, ref err));
            Assert.NotEqual("", err);

            // Points the code at a port nothing listens on, so each call fails at the connection.
            // The old URL is restored in finally, so later tests in this class, which share the
            // fixture, still reach the server.
            string url = ExchangeHttp.BaseUrls[code];
            ExchangeHttp.BaseUrls[code] = "http://127.0.0.1:" + StandInFixture.FreePort() + "/" + code;
            try
            {
                err = "";
                // Symbols gives no error text, so only its null return is checked.
                Assert.Null(Symbols(code));
                Assert.Null(Balances(code, "", Account(code), ref err));
                Assert.NotEqual("", err);
            }
            finally
            {
                ExchangeHttp.BaseUrls[code] = url;
            }
        }

        [Fact]
        public void HuobiMakerOnlyRefusesOrdersThatWouldFillAtOnce()
        {
            CoinsAccountInfo acct = Account("hb");
            string id = "", err = "", ret = "";
            decimal qty = 0, money = 0;
            // makerOnley is static, so it is set inside try and cleared in finally, which keeps it
            // from leaking into other tests.
            HBUtils.makerOnley = true;
            try
            {
                // At 60000 the buy would fill at once, so a maker-only order is refused with the
                // limit-maker error. At 10000 it can rest, so it is accepted.
                Assert.False(HBUtils.PlaceOrder(ref id, "BTC", "USDT", true, 60000m, 0.01m, acct.ApiKey, acct.ApiSecret, ref err));
                Assert.StartsWith("order-limitmaker-price-error:", err);
                Assert.True(HBUtils.PlaceOrder(ref id, "BTC", "USDT", true, 10000m, 0.01m, acct.ApiKey, acct.ApiSecret, ref err), err);
                Assert.Equal("submitted", HBUtils.QueryBillStatus(id, acct.ApiKey, acct.ApiSecret, "", ref ret, ref qty, ref money));
            }
            finally
            {
                HBUtils.makerOnley = false;
            }
        }

        [Fact]
        public void BinanceRebateNeedsTheBrokerCodeAndANewUser()
        {
            // BaBrokerID is static; its value is saved here and restored in finally so other tests
            // see it unchanged.
            string broker = BaseProcess.BaBrokerID;
            try
            {
                CoinsAccountInfo acct = Account("ba");
                string info = "", id = "", err = "";
                // A broker code other than the server's "BROKER1" must be refused, with a reason
                // in info.
                BaseProcess.BaBrokerID = "OTHER";
                Assert.False(BAUtils.IsCanRebate(acct, ref info));
                Assert.NotEqual("", info);

                BaseProcess.BaBrokerID = "BROKER1";
                info = "";
                Assert.True(BAUtils.IsCanRebate(acct, ref info), info);
                // false makes this a sell, and at 90000 it rests above the market. Once the
                // account has placed an order it no longer counts as new, so the rebate check that
                // follows fails.
                Assert.True(BAUtils.PlaceOrder(ref id, "BTC", "USDT", false, 90000m, 0.01m, acct.ApiKey, acct.ApiSecret, ref err), err);
                Assert.False(BAUtils.IsCanRebate(acct, ref info));
                Assert.NotEqual("", info);
            }
            finally
            {
                BaseProcess.BaBrokerID = broker;
            }
        }
    }
}
