/*
 * Runs the same scenarios against every contract exchange adapter. Each adapter's base URL points
 * at one in-process server, which the class fixture starts once for the class and stops
 * afterwards. The Apis table reaches each adapter's static methods through ref-taking delegates.
 * It also holds the term, settle coin and minimum amount that Amount uses to turn a contract count
 * into the amount PlaceContract gets. Each test makes an account with a random key and expects it
 * to start from the server's opening balances. Quote reads the live book first, so order prices
 * are set relative to the current bid and ask.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataProcess;
using Entity;
using FuncUtility;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// The exchange stand-in started in this process on a free local port; each contract api code's base URL points at it.
    /// </summary>
    public class ContractStandInFixture : IDisposable
    {
        /// <summary>
        /// These are the api codes the theories run over. The constructor and Dispose both walk
        /// this list, so every redirect added here is removed again.
        /// </summary>
        public static readonly string[] Codes = { "bac", "okc", "oku", "oks", "okp", "hbc", "hbs", "bgu", "bgs", "bmc", "fmc" };
        public readonly StandIn.Server Server;

        public ContractStandInFixture()
        {
            // The balance string matches the starts RestingOrderHoldsMarginListsAndCancels checks
            // for: 10000 USDT or 1 BTC. BROKER1 is the broker id that
            // RebateChecksNeedTheBrokerOrAWorkingKey expects the server to accept.
            Server = new StandIn.Server(StandInFixture.FreePort(), 9, "USDT=10000,BTC=1,ETH=0.2", "BROKER1");
            Server.Start();
            foreach (string code in Codes)
            {
                // The code becomes the first path segment, so one server on one port takes the
                // calls of all eleven codes, each under its own prefix.
                ExchangeHttp.BaseUrls[code] = "http://127.0.0.1:" + Server.Port + "/" + code;
            }
        }

        public void Dispose()
        {
            Server.Stop();
            foreach (string code in Codes)
            {
                // BaseUrls is static, so an entry left behind would keep pointing that code at a
                // stopped port for any later user.
                ExchangeHttp.BaseUrls.Remove(code);
            }
        }
    }

    /// <summary>
    /// xUnit builds ContractStandInFixture once for this class and disposes it after the class's
    /// last test, so all theories share one server.
    /// </summary>
    public class ContractAdapterTests : IClassFixture<ContractStandInFixture>
    {
        /// <summary>
        /// Func and Action cannot take ref parameters. These delegate types let the table hold the
        /// adapters' static methods, which report failure through ref string err.
        /// </summary>
        delegate CoinsBalanceInfo[] BalFn(string amount, CoinsAccountInfo a, ref string err);
        delegate CoinsContractInfo[] PosFn(CoinsAccountInfo a, ref string err);
        delegate ContractPreOrderInfo[] OrdersFn(CoinsAccountInfo a, string coin, string term, ref string err);
        delegate bool CancelFn(CoinsAccountInfo a, string coin, string term, string id, ref string err);
        delegate bool DepthFn(string coin, string term, ref string bids, ref string asks, ref string err);

        class Api
        {
            public BalFn Bal; public PosFn Pos; public OrdersFn Orders; public CancelFn Cancel; public DepthFn Depth;
            /// <summary>
            /// These are the defaults for any entry that leaves them unset: term PC, settle coin
            /// BTC and MinAmt 100. Each Apis entry sets only what differs.
            /// </summary>
            public string Term = "PC", Settle = "BTC";
            public decimal MinAmt = 100;
        }

        // The contracts' terms and the CoinsPrice facts the form sizes orders with (MinAmt, SettleCoin), as the stand-in lists them.
        static readonly Dictionary<string, Api> Apis = new Dictionary<string, Api>
        {
            { "bac", new Api { Bal = BACUtils.GetBalanceListForAmonnt, Pos = BACUtils.GetPositions, Orders = BACUtils.GetOpenOrders, Cancel = BACUtils.CancelOrder, Depth = BACUtils.GetDepth, Settle = "USDT", MinAmt = 0.0001m } },
            { "okc", new Api { Bal = OKCUtils.GetBalanceListForAmonnt, Pos = OKCUtils.GetPositions, Orders = OKCUtils.GetOpenOrders, Cancel = OKCUtils.CancelOrder, Depth = OKCUtils.GetDepth, Term = "CQ" } },
            { "oku", new Api { Bal = OKUUtils.GetBalanceListForAmonnt, Pos = OKUUtils.GetPositions, Orders = OKUUtils.GetOpenOrders, Cancel = OKUUtils.CancelOrder, Depth = OKUUtils.GetDepth, Term = "CQ", Settle = "USDT", MinAmt = 0.01m } },
            { "oks", new Api { Bal = OKSUtils.GetBalanceListForAmonnt, Pos = OKSUtils.GetPositions, Orders = OKSUtils.GetOpenOrders, Cancel = OKSUtils.CancelOrder, Depth = OKSUtils.GetDepth } },
            { "okp", new Api { Bal = OKPUtils.GetBalanceListForAmonnt, Pos = OKPUtils.GetPositions, Orders = OKPUtils.GetOpenOrders, Cancel = OKPUtils.CancelOrder, Depth = OKPUtils.GetDepth, Settle = "USDT", MinAmt = 0.01m } },
            { "hbc", new Api { Bal = HBCUtils.GetBalanceListForAmonnt, Pos = HBCUtils.GetPositions, Orders = HBCUtils.GetOpenOrders, Cancel = HBCUtils.CancelOrder, Depth = HBCUtils.GetDepth, Term = "CQ" } },
            { "hbs", new Api { Bal = HBSUtils.GetBalanceListForAmonnt, Pos = HBSUtils.GetPositions, Orders = HBSUtils.GetOpenOrders, Cancel = HBSUtils.CancelOrder, Depth = HBSUtils.GetDepth } },
            { "bgu", new Api { Bal = BGUUtils.GetBalanceListForAmonnt, Pos = BGUUtils.GetPositions, Orders = BGUUtils.GetOpenOrders, Cancel = BGUUtils.CancelOrder, Depth = BGUUtils.GetDepth, Settle = "USDT", MinAmt = 0.0001m } },
            { "bgs", new Api { Bal = BGSUtils.GetBalanceListForAmonnt, Pos = BGSUtils.GetPositions, Orders = BGSUtils.GetOpenOrders, Cancel = BGSUtils.CancelOrder, Depth = BGSUtils.GetDepth } },
            { "bmc", new Api { Bal = BMCUtils.GetBalanceListForAmonnt, Pos = BMCUtils.GetPositions, Orders = BMCUtils.GetOpenOrders, Cancel = BMCUtils.CancelOrder, Depth = BMCUtils.GetDepth, MinAmt = 1 } },
            { "fmc", new Api { Bal = FMCUtils.GetBalanceListForAmonnt, Pos = FMCUtils.GetPositions, Orders = FMCUtils.GetOpenOrders, Cancel = FMCUtils.CancelOrder, Depth = FMCUtils.GetDepth, MinAmt = 1 } },
        };

        static CoinsAccountInfo Account(string code, bool rightSecret = true)
        {
            // A new Guid per call gives every test its own account on the shared server. The
            // secret key + "-secret" is the pair the tests expect to work, and "wrong" must fail.
            // ID 5 comes back as AccountID on positions.
            string key = code + Guid.NewGuid().ToString("N").Substring(0, 10);
            return new CoinsAccountInfo { ID = 5, ApiCode = code, ApiKey = key, ApiSecret = rightSecret ? key + "-secret" : "wrong", PublicKey = key + "-pass", PrivateKey = "" };
        }

        /// <summary>
        /// The amount FrmCoinsContract.Event passes for count contracts: MinAmt×count/price (okc, oks, bgs, hbc, hbs always; the others when
        /// the settle coin is the coin), else MinAmt×count×price, cut to 8 decimals
        /// </summary>
        static decimal Amount(string code, int count, decimal price)
        {
            Api api = Apis[code];
            // These five codes always divide, with no rounding. For okc at price 30000, count 3
            // gives 100×3/30000 = 0.01.
            if (new[] { "okc", "oks", "bgs", "hbc", "hbs" }.Contains(code))
            {
                return api.MinAmt * count / price;
            }
            // The rest divide when settling in BTC: bmc at 30000 with count 3 gives 1×3/30000 =
            // 0.0001. They multiply when settling in USDT: oku gives 0.01×3×30000 = 900. Either
            // result is then cut to 8 decimals.
            return Utils.RoundDecimalDrop(api.Settle == "BTC" ? api.MinAmt * count / price : api.MinAmt * count * price, 8);
        }

        /// <summary>
        /// PlaceContract as FrmCoinsContract.Event calls it (hbc and hbs also take the private key), leverage 10
        /// </summary>
        static bool Place(string code, CoinsAccountInfo a, int type, int count, decimal price, int match, ref string id, ref decimal tick, ref decimal newPrice, ref string err)
        {
            string t = Apis[code].Term;
            // na starts as the requested amount, and newPrice and tick start as the price and
            // count. Whatever the adapter does not write back still holds the request, and the
            // tests read price and tick from these refs.
            decimal amount = Amount(code, count, price), na = amount;
            newPrice = price;
            tick = count;
            switch (code)
            {
                case "bac": return BACUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref na, ref newPrice, ref tick, ref err);
                case "okc": return OKCUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref na, ref newPrice, ref tick, ref err);
                case "oku": return OKUUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref na, ref newPrice, ref tick, ref err);
                case "oks": return OKSUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref na, ref newPrice, ref tick, ref err);
                case "okp": return OKPUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref na, ref newPrice, ref tick, ref err);
                case "hbc": return HBCUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, a.PrivateKey, match, ref na, ref newPrice, ref tick, ref err);
                case "hbs": return HBSUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, a.PrivateKey, match, ref na, ref newPrice, ref tick, ref err);
                case "bgu": return BGUUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref na, ref newPrice, ref tick, ref err);
                case "bgs": return BGSUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref na, ref newPrice, ref tick, ref err);
                case "bmc": return BMCUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref na, ref newPrice, ref tick, ref err);
                // fmc lands here, as does any code not matched above.
                default: return FMCUtils.PlaceContract(ref id, "BTC", t, 10, amount, price, type, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref na, ref newPrice, ref tick, ref err);
            }
        }

        /// <summary>
        /// Best bid and ask of the BTC contract, checking the book is sorted both ways
        /// </summary>
        static decimal[] Quote(string code)
        {
            string bids = "", asks = "", err = "";
            Assert.True(Apis[code].Depth("BTC", Apis[code].Term, ref bids, ref asks, ref err), err);
            // Each level is a JSON array whose first element is the price, and only prices are
            // kept.
            decimal[] b = JArray.Parse(bids).Select(l => (decimal)l[0]).ToArray(), a = JArray.Parse(asks).Select(l => (decimal)l[0]).ToArray();
            Assert.NotEmpty(b);
            // Bids must run highest first and asks lowest first, with the best bid below the best
            // ask. That makes b[0] and a[0] the top of each side.
            Assert.Equal(b.OrderByDescending(x => x), b);
            Assert.Equal(a.OrderBy(x => x), a);
            Assert.True(b[0] < a[0]);
            return new[] { b[0], a[0] };
        }

        static CoinsBalanceInfo Settle(string code, CoinsAccountInfo a)
        {
            string err = "";
            // An empty string is passed as the amount. Single fails unless exactly one entry
            // carries the settle coin.
            CoinsBalanceInfo[] list = Apis[code].Bal("", a, ref err);
            Assert.True(list != null, err);
            return list.Single(b => b.CoinName == Apis[code].Settle);
        }

        public static IEnumerable<object[]> AllCodes()
        {
            // There is one row per api code, so each theory runs eleven times.
            return ContractStandInFixture.Codes.Select(c => new object[] { c });
        }

        [Theory]
        [MemberData(nameof(AllCodes))]
        public void PositionOpensReadsBackAndClosesAtMarket(string code)
        {
            CoinsAccountInfo acct = Account(code);
            decimal[] q = Quote(code);
            string id = "", err = "";
            decimal tick = 0, price = 0;

            // Above the ask: fills at once; the exchange's tick comes back as a whole number of contracts.
            Assert.True(Place(code, acct, 1, 3, q[1] * 1.05m, 0, ref id, ref tick, ref price, ref err), err);
            Assert.NotEqual("", id);
            // Comparing text also checks scale: 3.0m prints as "3.0", so a tick that comes back
            // with trailing decimals fails.
            Assert.Equal("3", tick.ToString());
            // newPrice must stay near the asked 1.05×ask. The 1.04 to 1.06 band accepts a price
            // the adapter adjusted slightly.
            Assert.InRange(price, q[1] * 1.04m, q[1] * 1.06m);

            CoinsContractInfo[] held = Apis[code].Pos(acct, ref err);
            Assert.True(held != null, err);
            CoinsContractInfo p = held.Single();
            Assert.Equal(code, p.ApiCode);
            Assert.Equal(5, p.AccountID);
            Assert.Equal("BTC", p.CoinsName);
            Assert.Equal(Apis[code].Term, p.EqualCoinName);
            // The long opened with type 1 reads back as OpenType 0, and the leverage is the 10
            // that Place always passes.
            Assert.Equal(0, p.OpenType);
            Assert.Equal(3m, p.CoinsAmt);
            Assert.Equal(10, p.LeverageType);
            Assert.InRange(p.PositionPrice, q[0] * 0.98m, q[1] * 1.02m);
            Assert.True(p.InvestAmt > 0);
            // Margin for the open position must show as locked settle-coin balance.
            Assert.True(Settle(code, acct).LockedBalance > 0);

            // Closing the whole long at the counterparty price leaves no position and no margin in use.
            Assert.True(Place(code, acct, 3, 3, q[0], 1, ref id, ref tick, ref price, ref err), err);
            Assert.Empty(Apis[code].Pos(acct, ref err));
            Assert.Equal(0m, Settle(code, acct).LockedBalance);
        }

        [Theory]
        [MemberData(nameof(AllCodes))]
        public void RestingOrderHoldsMarginListsAndCancels(string code)
        {
            CoinsAccountInfo acct = Account(code);
            // These are the opening balances from the fixture's balance string, in the entry's
            // settle coin.
            decimal start = Apis[code].Settle == "USDT" ? 10000 : 1;
            Assert.Equal(start, Settle(code, acct).FreeBalance);
            decimal[] q = Quote(code);
            string id = "", err = "";
            decimal tick = 0, price = 0;

            // The order is 2 contracts at half the best bid, rounded to a whole price, which is
            // far enough below the book to stay open.
            Assert.True(Place(code, acct, 1, 2, Math.Round(q[0] * 0.5m), 0, ref id, ref tick, ref price, ref err), err);
            ContractPreOrderInfo o = Apis[code].Orders(acct, "BTC", Apis[code].Term, ref err).Single();
            Assert.Equal(id, o.OrderID);
            Assert.Equal(2, o.TicketAmt);
            Assert.Equal(1, o.OrderType);
            // price is the newPrice the adapter wrote back, so the listed order must match
            // whatever price the adapter settled on.
            Assert.Equal(price, o.OrderPrice);
            CoinsBalanceInfo held = Settle(code, acct);
            Assert.True(held.LockedBalance > 0);
            // Placing the order moves margin from free to locked without spending it, so free plus
            // locked still equals the start.
            Assert.Equal(start, held.FreeBalance + held.LockedBalance);

            Assert.True(Apis[code].Cancel(acct, "BTC", Apis[code].Term, id, ref err), err);
            Assert.Empty(Apis[code].Orders(acct, "BTC", Apis[code].Term, ref err));
            Assert.Equal(start, Settle(code, acct).FreeBalance);
            err = "";
            // A second cancel of the same id must fail and fill err.
            Assert.False(Apis[code].Cancel(acct, "BTC", Apis[code].Term, id, ref err));
            Assert.NotEqual("", err);
        }

        [Theory]
        [MemberData(nameof(AllCodes))]
        public void FailedOrdersAndBadKeysGiveTheErrorText(string code)
        {
            CoinsAccountInfo acct = Account(code);
            decimal[] q = Quote(code);
            string id = "", err = "";
            decimal tick = 0, price = 0;

            // Margin far over the balance, then a close with no position, then a term the exchange does not list.
            Assert.False(Place(code, acct, 1, 1000000, q[1] * 1.05m, 0, ref id, ref tick, ref price, ref err));
            Assert.NotEqual("", err);
            err = "";
            Assert.False(Place(code, acct, 3, 1, q[1], 0, ref id, ref tick, ref price, ref err));
            Assert.NotEqual("", err);
            // Both orders failed, so id must still hold its starting empty string.
            Assert.Equal("", id);
            err = "";
            // XX is a term the exchange does not list. The call must return null, not an empty
            // array, and fill err.
            Assert.Null(Apis[code].Orders(acct, "BTC", "XX", ref err));
            Assert.NotEqual("", err);

            // This is a new key whose secret is "wrong". Positions and balances must both come
            // back null with error text.
            CoinsAccountInfo bad = Account(code, false);
            err = "";
            Assert.Null(Apis[code].Pos(bad, ref err));
            Assert.NotEqual("", err);
            err = "";
            Assert.Null(Apis[code].Bal("", bad, ref err));
            Assert.NotEqual("", err);
        }

        /// <summary>
        /// Attribute arguments cannot be decimal, so minAmt arrives as double and is cast.
        /// (decimal)0.0001 gives 0.0001m exactly.
        /// </summary>
        [Theory]
        [InlineData("bac", "BTCUSDT", "USDT", 0.0001)]
        [InlineData("bgu", "BTCUSDT_UMCBL", "USDT", 0.0001)]
        [InlineData("bgs", "BTCUSD_DMCBL", "BTC", 100)]
        public void SymbolsAreListedAsPerpetualsWithSettleCoinAndSteps(string code, string pair, string settle, double minAmt)
        {
            // Each of the three adapters has its own GetSymbols, chosen by code.
            CoinsPriceInfo[] list = code == "bac" ? BACUtils.GetSymbols() : code == "bgu" ? BGUUtils.GetSymbols() : BGSUtils.GetSymbols();
            CoinsPriceInfo btc = list.Single(p => p.CoinName == "BTC");
            Assert.Equal(code, btc.ApiCode);
            // All three list BTC under the perpetual term PC with a price step of 1.
            Assert.Equal("PC", btc.EqualCoinName);
            Assert.Equal(pair, btc.TradePair);
            Assert.Equal(settle, btc.SettleCoin);
            Assert.Equal((decimal)minAmt, btc.MinAmt);
            Assert.Equal(2, btc.PricePrecision);
            Assert.Equal(1, btc.PriceStep);
            Assert.InRange(btc.ClosePrice, 25000m, 35000m);
        }

        [Fact]
        public void RebateChecksNeedTheBrokerOrAWorkingKey()
        {
            // BacBrokerID is static and shared by every test. It is saved here and put back in
            // finally, even when an assertion throws.
            string broker = BaseProcess.BacBrokerID;
            try
            {
                CoinsAccountInfo acct = Account("bac");
                string info = "", id = "", err = "";
                decimal tick = 0, price = 0;
                BaseProcess.BacBrokerID = "OTHER";
                // OTHER is not BROKER1, the broker the fixture started the server with. The check
                // must fail and say why in info.
                Assert.False(BACUtils.IsCanRebate(acct, ref info));
                Assert.NotEqual("", info);
                BaseProcess.BacBrokerID = "BROKER1";
                Assert.True(BACUtils.IsCanRebate(acct, ref info), info);
                // This places a resting buy at half the bid. After the account has placed an
                // order, the rebate check must fail.
                Assert.True(Place("bac", acct, 1, 1, Quote("bac")[0] * 0.5m, 0, ref id, ref tick, ref price, ref err), err);
                Assert.False(BACUtils.IsCanRebate(acct, ref info));
            }
            finally
            {
                BaseProcess.BacBrokerID = broker;
            }

            // The bgu check passes with a working key pair and no broker id.
            CoinsAccountInfo bg = Account("bgu");
            string bgInfo = "";
            Assert.True(BGUUtils.IsCanRebate(bg, ref bgInfo), bgInfo);
            bg.PublicKey = "wrong";
            // After PublicKey is changed, the BGS check on the same account must fail, with info
            // starting with the error code 40012.
            Assert.False(BGSUtils.IsCanRebate(bg, ref bgInfo));
            Assert.StartsWith("40012:", bgInfo);
        }
    }
}
