/*
 * Runs RuleUtils, the exchange utilities, the depth clients and HttpDataService against a local
 * StandIn.Server that VendorFixture starts once for each test class. The fixture points each route
 * code's entry in ExchangeHttp.BaseUrls, and BaseProcess.BaseDomain, at that server, so calls
 * meant for exchanges or the vendor reach it; on disposal it puts both back. Each test instance
 * points the static BaseProcess.DbFile at its own temporary database. Dispose resets the clock
 * offset, the backtest file cache and the temporary files. Quote replies are JSON objects whose
 * ret is "0" and whose price array holds rows; the Rows helper turns them into lists of arrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DataProcess;
using Entity;
using FuncUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// The stand-in (exchanges and the vendor's server) in this process: every api code's base URL and BaseDomain point at it.
    /// </summary>
    public class VendorFixture : IDisposable
    {
        public readonly StandIn.Server Server;
        /// <summary>
        /// The BaseDomain value before this fixture replaced it. Dispose restores it so later test
        /// classes see the usual value.
        /// </summary>
        private readonly string domain = BaseProcess.BaseDomain;

        public VendorFixture()
        {
            // The port comes from StandInFixture.FreePort and is reused below in every URL the
            // fixture writes.
            Server = new StandIn.Server(StandInFixture.FreePort(), 11, "USDT=10000,BTC=1,ETH=2", "B1");
            Server.Start();
            // BaseUrls is a static dictionary shared by all test classes. Writes go under a lock
            // on it, the same lock Dispose takes when removing entries.
            lock (ExchangeHttp.BaseUrls)
            {
                foreach (string code in Server.Routes.Keys) ExchangeHttp.BaseUrls[code] = "http://127.0.0.1:" + Server.Port + "/" + code;
            }
            BaseProcess.BaseDomain = "http://127.0.0.1:" + Server.Port + "/vendor/";
        }

        public void Dispose()
        {
            // Stops the server first, then removes only the codes this fixture added and restores
            // the saved BaseDomain.
            Server.Stop();
            lock (ExchangeHttp.BaseUrls)
            {
                foreach (string code in Server.Routes.Keys) ExchangeHttp.BaseUrls.Remove(code);
            }
            BaseProcess.BaseDomain = domain;
        }
    }

    /// <summary>
    /// RuleUtils' market, balance, contract and robot services, the depth clients and HttpDataService.
    /// </summary>
    public class MarketServiceTests : IClassFixture<VendorFixture>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a database file no other
        /// test writes to.
        /// </summary>
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "market_" + Guid.NewGuid().ToString("N") + ".db");
        /// <summary>
        /// Root of the recorded backtest data that WriteDat lays out as folder/coin/quote/time.dat.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "backtest_" + Guid.NewGuid().ToString("N"));

        private readonly StandIn.Server Server;

        public MarketServiceTests(VendorFixture fixture)
        {
            Server = fixture.Server;
            // DbFile is static, so it is set here for each instance. Every service call in the
            // test then uses this fresh database.
            BaseProcess.DbFile = dbFile;
        }

        public void Dispose()
        {
            // Resets the clock offset that the backtest calls may have moved, and empties the
            // cached backtest file contents, so later tests get the real clock and reread the
            // files.
            BaseProcess.TimeDiff = 0;
            RuleUtils.BackTestFileDataCache.Clear();
            File.Delete(dbFile);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>
        /// The random key part gives each call an account that no other test uses. The secret and
        /// passphrase are derived from the key, and the refusal cases below break that link by
        /// setting ApiSecret to "wrong".
        /// </summary>
        static CoinsAccountInfo Account(string code)
        {
            string key = code + Guid.NewGuid().ToString("N").Substring(0, 10);
            return new CoinsAccountInfo { ID = 3, ApiCode = code, ApiKey = key, ApiSecret = key + "-secret", PublicKey = key + "-pass" };
        }

        // The reply's rows with at least min elements, as FrmMain's polling threads read them
        static List<JArray> Rows(string content, int min)
        {
            // ret must be "0"; otherwise the assert fails before any row is read.
            JObject ret = JObject.Parse(content);
            Assert.Equal("0", ret["ret"].ToString());
            // Cast<JArray> throws if an element is not an array. Rows shorter than min are
            // dropped: min is 10 for spot rows and 6 for the max/min and contract replies.
            return ret["price"].Children().Cast<JArray>().Where(r => r.Count >= min).ToList();
        }

        [Fact]
        public void SpotQuotesAreReadAsFrmMainReadsThem()
        {
            // DOGEUSDT@BA gives no row of ten or more elements, so only BTC and ETH come back, in
            // the order they were requested.
            List<JArray> rows = Rows(RuleUtils.GetGlobalPriceJson("BTCUSDT@BA,ETHBTC@OK,DOGEUSDT@BA"), 10);
            Assert.Equal(new[] { "BA|BTCUSDT", "OK|ETHBTC" }, rows.Select(r => r[0] + "|" + r[1]));
            foreach (JArray r in rows)
            {
                // the stored value "[pubStamp,openStamp,bids,asks]" is a JSON array of [price, amount] levels
                JArray value = JArray.Parse("[" + Utils.GetLong(r[2].ToString()) + "," + Utils.GetLong(r[3].ToString()) + "," + r[4].ToString().Trim() + "," + r[5].ToString().Trim() + "]");
                // The best bid is below the best ask, and the bid levels run from high to low.
                Assert.True((decimal)value[2][0][0] < (decimal)value[3][0][0] && (decimal)value[2][0][0] > (decimal)value[2][1][0]);
                // r[8] must be positive and r[7] no greater than r[6]. r[10] must split on commas
                // into exactly four parts.
                Assert.True(Utils.GetDecimal(r[8].ToString()) > 0 && (decimal)r[7] <= (decimal)r[6]);
                Assert.Equal(4, r[10].ToString().Split(',').Length);
            }
            // The max/min reply is read with min 6 because its rows are shorter than spot rows.
            JArray last = Rows(RuleUtils.GetGlobalPriceJsonMaxMinPrice("BTCUSDT@BA"), 6).Single();
            Assert.True(Utils.GetDecimal(last[4].ToString()) > 0 && Utils.GetLong(last[2].ToString()) > Utils.GetLong(last[3].ToString()));
        }

        [Fact]
        public void ContractQuotesCarryTheMovingAverages()
        {
            // Contract quotes carry the same price rows plus an ma list with one entry per coin
            // name.
            JObject ret = JObject.Parse(RuleUtils.GetGlobalPriceJsonContract("BTCCW@OKC,ETHPC@BAC"));
            Assert.Equal(2, Rows(ret.ToString(), 6).Count);
            JToken btc = ret["ma"].Single(m => m["CoinName"].ToString() == "BTC");
            Assert.True((decimal)btc["MA1"] > 0 && (decimal)btc["MA43200"] > 0);
            // The MA-only call has no price key at all, just the ma list for the one requested
            // symbol.
            JObject ma = JObject.Parse(RuleUtils.GetGlobalPriceMaJsonContract("ETHPC@BAC"));
            Assert.Null(ma["price"]);
            Assert.Equal("ETH", ma["ma"].Single()["CoinName"].ToString());
        }

        [Fact]
        public void IndicatorValuesAreStoredForTheirKeys()
        {
            // Keys are code@indicator@coin@quote@period. Every value starts as "", so a key the
            // reply gives no value for, such as the NONE one, stays "".
            Dictionary<string, string> data = new Dictionary<string, string> { { "ba@RSI@BTC@USDT@1", "" }, { "ok@MACD@ETH@USDT@5", "" }, { "ba@NONE@BTC@USDT@1", "" } };
            JObject ret = JObject.Parse(RuleUtils.GetGlobalIndicatorsData(string.Join(",", data.Keys)));
            // Each list item carries the key it answers, so values are matched by key, not by
            // position.
            foreach (JToken item in ret["list"].Children()) data[item["key"].ToString()] = item["value"].ToString();
            // The value is a JSON BaseIndicatorInfo; its KlineType equals the key's last segment,
            // 5.
            BaseIndicatorInfo macd = JsonConvert.DeserializeObject<BaseIndicatorInfo>(data["ok@MACD@ETH@USDT@5"]);
            Assert.Equal(5, macd.KlineType);
            Assert.Contains(macd.SuggestCode, new[] { 0, 1, 3, 4 });
            Assert.True(macd.ExpiredTime > DateTime.Now.AddMinutes(90));
            Assert.NotEqual("", data["ba@RSI@BTC@USDT@1"]);
            Assert.Equal("", data["ba@NONE@BTC@USDT@1"]);
            // An empty key string still produces a list property, just with no items.
            Assert.Empty(JObject.Parse(RuleUtils.GetGlobalIndicatorsData(""))["list"]);
        }

        /// <summary>
        /// Writes one recorded file with one JSON row per line, laid out like a spot quote row.
        /// </summary>
        void WriteDat(string coin, string quote, long time, params string[] rows)
        {
            Directory.CreateDirectory(Path.Combine(folder, coin, quote));
            File.WriteAllLines(Path.Combine(folder, coin, quote, time + ".dat"), rows);
        }

        [Fact]
        public void BackTestPlaysTheRecordedFolderAndMovesTheClock()
        {
            // File 1000 lists its rows out of time order: the 1004500 ms row comes first, the
            // 1000000 ms row second. Playback still yields 100 before 101.
            WriteDat("BTC", "USDT", 1000, "[\"ba\",\"BTCUSDT\",1004500,0,[[100,1]],[[102,1]],103,99,101,1,\"0,0,0,0\"]",
                "[\"ba\",\"BTCUSDT\",1000000,0,[[99,1]],[[101,1]],103,99,100,0,\"0,0,0,0\"]");
            WriteDat("BTC", "USDT", 2000, "[\"ba\",\"BTCUSDT\",2000000,0,[[102,1]],[[104,1]],105,99,103,3,\"0,0,0,0\"]");
            // Lower-case coin_quote maps to the file times, in seconds, to play: 1000.dat, then
            // 2000.dat.
            Dictionary<string, ArrayList> index = new Dictionary<string, ArrayList> { { "btc_usdt", new ArrayList { 1000L, 2000L } } };
            long start = 990;
            decimal[] seen = new decimal[4];
            long[] times = new long[4];
            for (int i = 0; i < 4; i++)
            {
                // Trace: start 990 comes before file 1000, so the first call returns no row and
                // sets start to 1000. The second call plays the 1000000 ms row (100) and start
                // becomes 1005, from the next row's 1004500 ms. The third call plays that row
                // (101) and start becomes 2000. The fourth plays 103 and start stays 2000. Only
                // BTC has files, so each call gives at most one row, and r[0] is the requested
                // code HB, not the file's "ba".
                List<JArray> rows = Rows(RuleUtils.GetGlobalPriceJsonBackTest("BTCUSDT@HB,ETHUSDT@HB", folder, index, ref start), 10);
                seen[i] = rows.Select(r => (decimal)r[8]).SingleOrDefault();
                times[i] = start;
                Assert.True(rows.All(r => r[0].ToString() == "HB"));
            }
            // before the data: nothing, then the clock jumps to it; each row in turn; the last one stays
            Assert.Equal(new decimal[] { 0, 100, 101, 103 }, seen);
            Assert.Equal(new long[] { 1000, 1005, 2000, 2000 }, times);
            // After playback the program clock, BaseProcess.DateTimeUtcNow, sits within a second
            // of the last played time.
            Assert.InRange((BaseProcess.DateTimeUtcNow - Utils.From_UnixTime(2000)).TotalSeconds, -1, 1);

            // A contract row has only stamps and one bid and one ask level, with no further
            // fields.
            WriteDat("ETH", "CW", 1000, "[\"okc\",\"ETHCW\",1000000,0,[[10,1]],[[12,1]]]");
            index["eth_cw"] = new ArrayList { 1000L };
            // Starting exactly at the file time plays its row on the first call.
            start = 1000;
            JObject ret = JObject.Parse(RuleUtils.GetGlobalPriceJsonContractBackTest("ETHCW@OKC", folder, index, ref start));
            Assert.Equal("OKC", ret["price"][0][0].ToString());
            // MA60 comes out as 11, the mean of the recorded bid 10 and ask 12.
            Assert.Equal(11m, (decimal)ret["ma"].Single(m => m["CoinName"].ToString() == "ETH")["MA60"]);
        }

        /// <summary>
        /// A price row with just the coin, quote and close price, enough for the valuation cases
        /// below.
        /// </summary>
        static CoinsPriceInfo Price(string coin, string quote, decimal price)
        {
            return new CoinsPriceInfo { CoinName = coin, EqualCoinName = quote, ClosePrice = price };
        }

        [Fact]
        public void BalancesAreReadAndValuedInUsdtEthAndBtc()
        {
            CoinsAccountInfo a = Account("ba");
            string err = "";
            // err collects the exchange's error text and stays "" while every call succeeds.
            CoinsBalanceInfo[] all = RuleUtils.GetCoinBalances(a, ref err);
            Assert.Equal(new[] { "BTC", "ETH", "USDT" }, all.Select(b => b.CoinName).OrderBy(c => c));
            // "eth" finds the ETH balance, so coin names are matched without regard to case here.
            Assert.Equal(2m, RuleUtils.GetBalance(a, "eth", ref err).FreeBalance);
            // A coin the account does not hold gives 0, not an error.
            Assert.Equal(0m, RuleUtils.GetCoinBalance(a, "LTC"));
            Assert.Equal("", err);
            // valued as FrmBalances values a row: in USDT, then in ETH and BTC by their USDT prices
            CoinsPriceInfo[] prices = BAUtils.GetSymbols();
            decimal usdt = RuleUtils.GetUSDTBalance("ETH", 2, prices);
            Assert.Equal(2 * prices.Single(p => p.CoinName == "ETH" && p.EqualCoinName == "USDT").ClosePrice, usdt);
            Assert.Equal(2m, usdt / RuleUtils.GetETHUSDTPrice(prices));
            Assert.True(RuleUtils.GetBTCUSDTPrice(prices) > RuleUtils.GetETHUSDTPrice(prices));
            // a coin quoted only against BTC goes through BTC/USDT; without prices only USDT has a value
            Assert.Equal(600m, RuleUtils.GetUSDTBalance("XYZ", 2, new[] { Price("XYZ", "BTC", 0.01m), Price("BTC", "USDT", 30000) }));
            // With no prices, BTC is worth 0 while USDT keeps its own amount, 5.
            Assert.Equal(0m, RuleUtils.GetUSDTBalance("BTC", 2, null));
            Assert.Equal(5m, RuleUtils.GetUSDTBalance("USDT", 5, null));
            // errors: the exchange's refusal, an unknown exchange
            a.ApiSecret = "wrong";
            // A refused request returns null rather than an empty array, and the refusal's error
            // code appears in err.
            Assert.Null(RuleUtils.GetCoinBalances(a, ref err));
            Assert.Contains("-1022", err);
            err = "";
            // "xx" is not a known code. GetBalance still returns an info object with FreeBalance 0
            // and puts a message in err.
            Assert.Equal(0m, RuleUtils.GetBalance(new CoinsAccountInfo { ApiCode = "xx" }, "BTC", ref err).FreeBalance);
            Assert.NotEqual("", err);
        }

        [Fact]
        public void PositionsAndPreOrdersAreReadBackAndCancelled()
        {
            CoinsAccountInfo a = Account("bac");
            // OpenType 0 is compared with the position read back below.
            CoinsContractInfo rule = new CoinsContractInfo { ApiCode = "bac", AccountID = a.ID, CoinsName = "BTC", EqualCoinName = "PC", OpenType = 0, LeverageType = 10 };
            string id = "", err = "";
            decimal amount = 0, price = 0, tick = 0;
            // a resting open-long order below the price, and a filled one at the market
            decimal now = Server.Routes["bac"].Market.Find("BTCUSDT").Price, low = Math.Round(now * 0.8m, 0);
            // id receives the new order's id, which GetPreOrder and the cancel calls below use. On
            // failure err holds the exchange's message, which Assert.True shows.
            Assert.True(BACUtils.PlaceContract(ref id, "BTC", "PC", 10, 0.01m * low, low, 1, a.ApiKey, a.ApiSecret, a.PublicKey, 0, ref amount, ref price, ref tick, ref err), err);
            string market = "";
            Assert.True(BACUtils.PlaceContract(ref market, "BTC", "PC", 10, 0.01m * now, now, 1, a.ApiKey, a.ApiSecret, a.PublicKey, 1, ref amount, ref price, ref tick, ref err), err);
            bool problem = false;
            // Only the resting order is still pending, so exactly one pre-order comes back.
            ContractPreOrderInfo order = RuleUtils.GetPreOrder(a, rule, ref problem).Single();
            Assert.Equal(new object[] { id, low, 1 }, new object[] { order.OrderID, order.OrderPrice, order.OrderType });
            CoinsContractInfo position = RuleUtils.GetRemotePositions(a, ref problem).Single();
            Assert.Equal(new object[] { a.ID, "BTC", "PC", 0 }, new object[] { position.AccountID, position.CoinsName, position.EqualCoinName, position.OpenType });
            // The order filled at the market opened the position, so the position price lies above
            // low.
            Assert.True(position.CoinsAmt > 0 && position.PositionPrice > low);
            Assert.False(problem);
            // The first cancel succeeds. The same id then no longer appears among the pre-orders,
            // and a second cancel returns false.
            Assert.True(RuleUtils.CancelContractOrder(rule, a, id));
            Assert.Empty(RuleUtils.GetPreOrder(a, rule, ref problem));
            Assert.False(RuleUtils.CancelContractOrder(rule, a, id));
            // a refused query is a remote problem, not an empty account
            a.ApiSecret = "wrong";
            Assert.Empty(RuleUtils.GetRemotePositions(a, ref problem));
            Assert.True(problem);
        }

        [Fact]
        public void RuleProposalsAreParsedForTheRobot()
        {
            // Argument 0 and 1 select two proposal groups, whose IDs fall in 1–3 and 4–6.
            RuleProposeInfo byAmplitude = RuleUtils.GetRulePropose(0), byPercent = RuleUtils.GetRulePropose(1);
            Assert.InRange(byAmplitude.ID, 1, 3);
            Assert.InRange(byPercent.ID, 4, 6);
            Assert.True(byAmplitude.BuyPercentLimit > 0 && byAmplitude.ReinforcePercent > 0 && byAmplitude.RuleName != "");
            // V2: one entry per quote coin with the change of each period FrmBoard reads
            JObject v2 = JObject.Parse(RuleUtils.GetRuleProposeV2(1, "USDT,BTC"));
            // Quote coins come back in the order they were asked for, one data entry each.
            Assert.Equal(new[] { "USDT", "BTC" }, v2["data"].Select(d => d["EqualCoinName"].ToString()));
            Assert.All(v2["data"], d => Assert.InRange(Utils.GetDecimal(d["UpPercent1week"].ToString()), -100, 100));
        }

        [Fact]
        public void ContractSettingsFollowTheExchangeAndTheRule()
        {
            // Delivery times are worked out from the program clock. CW is a Friday at hour 8,
            // within the next week; CQ is a Friday in March, June, September or December.
            DateTime cw = RuleUtils.GetDeliveryTime("okc", "CW"), cq = RuleUtils.GetDeliveryTime("okc", "CQ");
            Assert.Equal(new object[] { DayOfWeek.Friday, 8, DayOfWeek.Friday, 0 }, new object[] { cw.DayOfWeek, cw.Hour, cq.DayOfWeek, cq.Month % 3 });
            Assert.InRange((cw - BaseProcess.DateTimeUtcNow).TotalDays, 0, 7);
            // The previous CW delivery is one week before CW, and NW is one week after it.
            Assert.Equal(cw.AddDays(-7), RuleUtils.GetPreDeliveryTime("okc", "CW"));
            Assert.Equal(cw.AddDays(7), RuleUtils.GetDeliveryTime("okc", "NW"));
            // A week after CQ the month has changed, so CQ is the last Friday of its month. The
            // previous CQ is three months earlier: a June CQ gives (6+9)%12+1 = 4, because a week
            // after the March delivery is in April.
            Assert.True(cq.AddDays(7).Month != cq.Month && RuleUtils.GetPreDeliveryTime("okc", "CQ").AddDays(7).Month == (cq.Month + 9) % 12 + 1);
            // bmc offers leverage up to 100. The spot code ba has no leverage list and returns
            // null.
            Assert.Equal(100, RuleUtils.GetLeverageType("bmc").Max(k => k.TypeValue));
            Assert.Null(RuleUtils.GetLeverageType("ba"));
            CoinsPrice prices = new CoinsPrice();
            // CQ is registered before CW, yet the list for okc/BTC returns CW first.
            foreach (string term in new[] { "CQ", "CW" }) prices.Add("okc", "BTC", term, "BTC-USD-" + term, 1, 1, 1, "BTC", 1, "BTCUSDT", 0);
            // BTCX is another coin, so its NW entry must not appear in BTC's term list.
            prices.Add("okc", "BTCX", "NW", "BTCX-USD", 1, 1, 1, "", 1, "", 0);
            Assert.Equal(new[] { "CW", "CQ" }, RuleUtils.GetTimeTypeList("okc", "BTC").Select(t => t.Value));
            // the next add uses the step after those made, then the last step again; without steps the rule's own values
            CoinsContractInfo rule = new CoinsContractInfo { ReinforceConfigJson = "0:2:5:1,1:1.5:8:2", HasReinforceTimes = 1, ReinforceRate = 3 };
            // Each step is four colon-separated numbers; the second is read as ReinforceRate and
            // the third as ReinforcePercent. With one add made, step index 1 applies, so the rate
            // is 1.5.
            Assert.Equal(1.5m, RuleUtils.GetContractReinforceLastConfig(rule).ReinforceRate);
            rule.HasReinforceTimes = 4;
            // Four adds go past the two steps, so the last step is reused and gives percent 8.
            Assert.Equal(8m, RuleUtils.GetContractReinforceLastConfig(rule).ReinforcePercent);
            rule.ReinforceConfigJson = "";
            // With no steps, the rule's own ReinforceRate of 3 is returned.
            Assert.Equal(3m, RuleUtils.GetContractReinforceLastConfig(rule).ReinforceRate);
        }

        [Fact]
        public void DepthClientsWriteTheMarketValues()
        {
            // Registers the ba spot and bac PC BTC symbols whose market values the clients below
            // must fill.
            new CoinsPrice().Add("ba", "BTC", "USDT", "BTCUSDT", 0.0001m, 2, 1, "", 1, "BTCUSDT", 0);
            new CoinsPrice().Add("bac", "BTC", "PC", "BTCUSDT", 0.001m, 2, 1, "USDT", 1, "BTCUSDT", 0);
            // StatusCode 0 is the stopped state; setting it back to 0 later is how this test stops
            // the clients.
            Assert.Equal(0, SpotMarketDepthClient.StatusCode);
            // Seeding "[]" lets the wait loop tell a written value from the initial one.
            BaseProcess.SpotMarketData["BTCUSDT@BA"] = "[]";
            BaseProcess.FutureMarketData["BTCPC@BAC"] = "[]";
            try
            {
                SpotMarketDepthClient.Start();
                FutureMarketDepthClient.Start();
                // Polls every 100 ms for up to 50 passes, about 5 s, until both seeded values have
                // been replaced.
                for (int i = 0; i < 50 && (BaseProcess.SpotMarketData["BTCUSDT@BA"] == "[]" || BaseProcess.FutureMarketData["BTCPC@BAC"] == "[]"); i++) Thread.Sleep(100);
                foreach (string value in new[] { BaseProcess.SpotMarketData["BTCUSDT@BA"], BaseProcess.FutureMarketData["BTCPC@BAC"] })
                {
                    JArray v = JArray.Parse(value);
                    // Each value holds 20 bid levels.
                    Assert.Equal(20, v[2].Count());
                    // The two stamps differ by less than 86400000 ms, one day.
                    Assert.True((decimal)v[2][0][0] < (decimal)v[3][0][0] && (long)v[0] - (long)v[1] < 86400000L);
                }
                // stopped (as a backtest start does) while a pass waits on the exchange: that pass writes nothing
                lock (Server.Routes["ba"].Market)
                {
                    Thread.Sleep(1500);
                    SpotMarketDepthClient.StatusCode = 0;
                    BaseProcess.SpotMarketData["BTCUSDT@BA"] = "[]";
                }
                // After the lock is released, the waiting pass gets 0.5 s to finish, and the value
                // must still be "[]".
                Thread.Sleep(500);
                Assert.Equal("[]", BaseProcess.SpotMarketData["BTCUSDT@BA"]);
            }
            finally
            {
                // Stops both clients and removes the keys, because the market dictionaries are
                // static and the other tests use them too.
                SpotMarketDepthClient.StatusCode = 0;
                FutureMarketDepthClient.StatusCode = 0;
                BaseProcess.SpotMarketData.Remove("BTCUSDT@BA");
                BaseProcess.FutureMarketData.Remove("BTCPC@BAC");
            }
        }

        [Fact]
        public void HttpServiceReportsProfitsAndSwitchesTemplates()
        {
            CoinsRule rules = new CoinsRule();
            rules.Add(new CoinsRuleInfo { ApiCode = "ba", AccountID = 1, CoinsName = "BTC", EqualCoinName = "USDT", ProfitsAmt = 5, InvestAmt = 100, PloyID = "9" });
            rules.Add(new CoinsRuleInfo { ApiCode = "ba", AccountID = 1, CoinsName = "ETH", EqualCoinName = "USDT", RuleType = 1, ProfitsAmt = 2, InvestAmt = 50 });
            new CoinsContract().Add(new CoinsContractInfo { ApiCode = "okc", AccountID = 1, CoinsName = "BTC", EqualCoinName = "CW", ProfitsAmt = 1, InvestAmt = 10 });
            // Worked totals: the two USDT spot rules give profit 5 + 2 = 7 and position 100 + 50 =
            // 150. The okc CW contract's profit of 1 is counted under BTC, whose entry comes
            // first.
            ProfitReportInfo[] report = HttpDataService.GetProfitReport();
            Assert.Equal(new object[] { "BTC", 1m, "USDT", 7m, 150m }, new object[] { report[0].CoinName, report[0].Profit, report[1].CoinName, report[1].Profit, report[1].Postion });
            // the week's rows: each settle coin each day, today first; records without profit do not count
            CoinsRecord records = new CoinsRecord();
            // Three closed records (Status 2) with profits 3, 4 and 0. Today's USDT row sums to 7
            // with 2 bills, because the zero-profit record is left out.
            foreach (decimal profit in new[] { 3m, 4m, 0m })
                records.AddByUser(new CoinsRecordInfo { ApiCode = "ba", AccountID = 1, CoinsName = "BTC", EqualCoinName = "USDT", ProfitsAmt = profit, Status = 2 });
            ProfitsReportItemInfo[] week = HttpDataService.GetPublicProfitReport();
            // Seven rows, one for each day of the week, since USDT is the only settle coin here.
            Assert.Equal(7, week.Length);
            Assert.Equal(new object[] { 0, "USDT", 7m, 2 }, new object[] { week[0].DateIndex, week[0].EqualCoinName, week[0].ProfitsAmt, week[0].BillCount });
            // a template switch copies the template's settings and ends the strategy follow
            new CoinsRuleTemplate().Add(new CoinsRuleTemplateInfo { CoinsTemplateName = "t", EqualCoinName = "USDT", BuyPercentLimit = 2.5m, BuyAmt = 20, ReinforceConfigJson = "0:2:5:1" });
            long templateId = new CoinsRuleTemplate().GetList("").Single().ID;
            long ruleId = rules.GetItem(1, "BTC", "USDT", 0).ID;
            string msg = "";
            // 999 names no rule, yet the switch still returns true for the list.
            Assert.True(HttpDataService.SwitchHFTByTemplateID(templateId, ruleId + ",999", ref msg));
            CoinsRuleInfo switched = rules.GetItem(ruleId);
            Assert.Equal(new object[] { 2.5m, 20m, "0:2:5:1", "BTC" }, new object[] { switched.BuyPercentLimit, switched.BuyAmt, switched.ReinforceConfigJson, switched.CoinsName });
            // The rule's PloyID "9" is cleared; either "" or "0" counts as cleared.
            Assert.True(switched.PloyID == "" || switched.PloyID == "0");
            // templateId + 1 names no template, so the switch fails and msg explains why.
            Assert.False(HttpDataService.SwitchHFTByTemplateID(templateId + 1, ruleId.ToString(), ref msg));
            Assert.NotEqual("", msg);
        }
    }
}
