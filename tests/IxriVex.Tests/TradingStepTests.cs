/*
 * Drives the trading steps one pass at a time against a fresh database for each test. A test
 * writes prices into BaseProcess's market and indicator dictionaries, runs the RuleUtils process
 * method, saves the cached data and reads the row back to check its status, amounts and
 * CoinsRecord rows. The constructor sets up the database, demo mode and two accounts, and Dispose
 * resets the statics a test changes. In demo mode orders fill at the dictionary prices. The live
 * tests turn demo mode off, add a third account and trade through the fixture's local server, then
 * compare its orders and positions.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using DataProcess;
using Entity;
using FuncUtility;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// The trading steps as the worker threads run them: load the rule through the data class, one step, SaveCachedData.
    /// Demo mode fills at the prices put into the market dictionaries; the live tests trade against the exchange stand-in.
    /// </summary>
    public class TradingStepTests : IClassFixture<StandInFixture>, IDisposable
    {
        /// <summary>
        /// A new file per test, since xUnit builds a new instance of the class for each test.
        /// </summary>
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "steps_" + Guid.NewGuid().ToString("N") + ".db");
        private readonly CoinsRule rules = new CoinsRule();
        private readonly CoinsRecord records = new CoinsRecord();
        private readonly StandInFixture standIn;

        public TradingStepTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            // Set first, so every query after it goes to this test's file.
            BaseProcess.DbFile = dbFile;
            BaseProcess.InitTradeFeeConfig();
            BaseProcess.IsDemoVersion = true;
            // Spot rules below use AccountID 1 and contracts AccountID 2; the live tests add a
            // third account, ID 3.
            BaseProcess.ExecuteNonQuery("INSERT INTO CoinsAccount (AccountName, ApiCode, ApiKey, ApiSecret) VALUES ('spot', 'ba', '', ''), ('future', 'bac', '', '')");
        }

        public void Dispose()
        {
            // These statics outlive the instance and are read by the other test classes, which run
            // one at a time. Resetting them keeps one test's prices, clock shift and settings out
            // of the next.
            BaseProcess.IsDemoVersion = false;
            BaseProcess.TimeDiff = 0;
            BaseProcess.StopTradeStartTime = 0;
            BaseProcess.StopTradeEndTime = 0;
            BaseProcess.FutureGridProfitSettelModel = 0;
            BaseProcess.SpotMarketData.Clear();
            BaseProcess.FutureMarketData.Clear();
            BaseProcess.IndicatorsData.Clear();
            File.Delete(dbFile);
        }

        private static string Book(decimal bid, decimal ask, long stamp = 0)
        {
            // One bid level and one ask level of 50 each, with the stamp first. The invariant
            // culture keeps the decimal point: Book(97.5m, 97.5m) gives
            // [0,0,[[97.5,50]],[[97.5,50]]].
            return string.Format(CultureInfo.InvariantCulture, "[{2},0,[[{0},50]],[[{1},50]]]", bid, ask, stamp);
        }

        private static void Spot(decimal price)
        {
            // Bid and ask both at the price, so demo buys and sells fill exactly at it.
            BaseProcess.SpotMarketData["ETHUSDT@BA"] = Book(price, price);
        }

        /// <summary>
        /// The fixed limits are the percentages that the spot test's prices are chosen against: a
        /// 2% drop, a 0.5% rebound, a 3% sell target, and two top-ups at 5% drops.
        /// </summary>
        private static CoinsRuleInfo NewRule(int ruleType, int status, decimal buyAmt, decimal buyPrice)
        {
            return new CoinsRuleInfo
            {
                ApiCode = "ba", AccountID = 1, CoinsName = "ETH", EqualCoinName = "USDT", RuleType = ruleType, Status = status, BuyAmt = buyAmt, BuyPrice = buyPrice,
                BuyTimeLimit = 60, BuyPercentLimit = 2, BuyPercentBack = 0.5m, SellPercentLimit = 3, ReinforceTimes = 2, ReinforcePercent = 5,
                ReinforceRate = 100, ReinforceType = 2, ReinforceSale = 2, CancelExpireLen = 1
            };
        }

        private long AddRule(CoinsRuleInfo r)
        {
            Assert.True(rules.Add(r));
            // The ID is the last entry of the list chosen by whether the rule is of type 0, which
            // relies on the new rule being listed last.
            return rules.GetList("", "", "", 0, r.RuleType != 0, "").Last().ID;
        }

        /// <summary>
        /// One pass of FrmBoard.WorkThread for the rule
        /// </summary>
        private CoinsRuleInfo Step(long id)
        {
            // The same dispatch as the worker thread: type 0 runs ProcessRule, and every other
            // type runs ProcessRuleNormal.
            foreach (CoinsRuleInfo r in rules.GetEnableListByIDS(id.ToString()))
            {
                if (r.RuleType == 0)
                {
                    RuleUtils.ProcessRule(r);
                }
                else
                {
                    RuleUtils.ProcessRuleNormal(r);
                }
            }
            // Writes what the pass changed before GetItem reads the row back.
            CoinsRule.SaveCachedData();
            return rules.GetItem(id);
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(1, 5)]
        public void SpotRuleBuysOnReboundReinforcesOnDropAndSellsAtTarget(int loopStop, int endStatus)
        {
            CoinsRuleInfo rule = NewRule(0, 1, 100, 0);
            rule.LoopStop = loopStop;
            long id = AddRule(rule);
            Spot(100);
            // 100 becomes the reference price, and the rule keeps waiting.
            Assert.Equal(1, Step(id).Status);
            Spot(97.5m);
            // 97.5 is 2.5% under 100, past the 2% drop, so the rule now waits for a rebound and
            // says so in LastMessage.
            Assert.Contains("回调", Step(id).LastMessage);
            Spot(97);
            // 97 is a new low, with no rebound yet.
            Assert.Equal(1, Step(id).Status);
            Spot(97.5m);
            // From 97 to 97.5 is a rebound of about 0.52%, over the 0.5% BuyPercentBack, so it
            // buys: 100 / 97.5 = 1.0256410256 coins, kept to eight decimals.
            CoinsRuleInfo r = Step(id);
            Assert.Equal(3, r.Status);
            Assert.Equal(97.5m, r.BuyPrice);
            Assert.Equal(1.02564102m, r.CoinsAmt);

            // 92 is 5.6% under the buy at 97.5, past ReinforcePercent 5. ReinforceRate 100 adds
            // another 100 USDT: 100 / 92 = 1.08695652 coins.
            Spot(92);
            r = Step(id);
            Assert.Equal(1, r.HasReinforceTimes);
            Assert.Equal(1.02564102m + 1.08695652m, r.CoinsAmt);
            // 200 USDT over 2.11259754 coins puts the average near 94.67.
            Assert.True(r.BuyPrice < 95 && r.BuyPrice > 94);

            Spot(r.BuyPrice * 1.02m);
            // Only 2% over the average, below the 3% sell target.
            Assert.Equal(3, Step(id).Status);
            Spot(r.BuyPrice * 1.04m);
            // 4% over the average, so everything is sold.
            r = Step(id);
            // 1 when LoopStop is 0 and the rule starts over; 5 when LoopStop is 1 and it stops.
            Assert.Equal(endStatus, r.Status);
            Assert.Equal(0, r.CoinsAmt);
            Assert.True(r.ProfitsAmt > 0);
            CoinsRecordInfo[] recs = BaseProcess.Query<CoinsRecordInfo>("SELECT * FROM CoinsRecord ORDER BY ID");
            // Two buys (type 0) and then one sell (type 1). Both buys point to the sell through
            // SaleRecordID, and the sell carries the rule's profit.
            Assert.Equal(new[] { 0, 0, 1 }, recs.Select(x => x.RecordType).ToArray());
            Assert.All(recs.Take(2), x => Assert.Equal(recs[2].ID, x.SaleRecordID));
            Assert.Equal(r.ProfitsAmt, recs[2].ProfitsAmt);
        }

        [Fact]
        public void NormalOrdersFillWhenThePriceReachesTheirs()
        {
            // A type 1 buy of 2 coins at 95 and a type 2 sell of 1.5 coins at 105. The sell starts
            // in status 3, as a holding rule.
            long buy = AddRule(NewRule(1, 1, 2, 95));
            long sell = AddRule(NewRule(2, 3, 1.5m, 105));
            Spot(100);
            // At 100 neither price is reached, so each rule keeps its status.
            Assert.Equal(1, Step(buy).Status);
            Assert.Equal(3, Step(sell).Status);
            Spot(94);
            CoinsRuleInfo b = Step(buy);
            // 94 is under 95, so the buy fills and the rule ends in status 5 holding the 2 coins.
            Assert.Equal(5, b.Status);
            Assert.Equal(2, b.CoinsAmt);
            Spot(106);
            Assert.Equal(5, Step(sell).Status);
            CoinsRecordInfo[] recs = BaseProcess.Query<CoinsRecordInfo>("SELECT * FROM CoinsRecord ORDER BY ID");
            // Each record reads as rule type, record type, amount and price. The fills are at the
            // market prices 94 and 106, not the rules' 95 and 105.
            Assert.Equal(new[] { "1:0:2:94", "2:1:1.5:106" }, recs.Select(x => x.RuleType + ":" + x.RecordType + ":" + x.TradeCoinAmt + ":" + x.TradePrice).ToArray());
        }

        [Fact]
        public void StopTradeHoursHoldABuy()
        {
            long buy = AddRule(NewRule(1, 1, 2, 95));
            Spot(90);
            // The stop window runs from this hour to the next, wrapping 23 to 0, so the clock is
            // inside it.
            BaseProcess.StopTradeStartTime = BaseProcess.DateTimeNow.Hour;
            BaseProcess.StopTradeEndTime = (BaseProcess.DateTimeNow.Hour + 1) % 24;
            CoinsRuleInfo r = Step(buy);
            // At 90 the buy at 95 would fill, but it is held with a message.
            Assert.Equal(1, r.Status);
            Assert.Contains("禁止交易", r.LastMessage);
            // With start equal to end the same step is no longer held, and the buy fills.
            BaseProcess.StopTradeStartTime = BaseProcess.StopTradeEndTime;
            Assert.Equal(5, Step(buy).Status);
        }

        private readonly CoinsContract contracts = new CoinsContract();

        /// <summary>
        /// A USDT-settled BTC perpetual of 0.01 BTC a contract, so that near the price 100 an amount in USDT is about as many contracts
        /// </summary>
        private long AddContract(int openGridPosition)
        {
            // MinAmt 0.01 and settle coin USDT, so one contract is worth 0.01 × price, e.g. 0.989
            // USDT at 98.9.
            Assert.True(new CoinsPrice().Add("bac", "BTC", "PC", "BTCUSDT", 0.01m, 2, 0, "USDT", 0, "", 0));
            // Opens with 10 USDT after a 1% drop, adds 10 more per 2% drop up to 30 invested, and
            // closes 1.5% over the position price.
            Assert.True(contracts.Add(new CoinsContractInfo
            {
                ApiCode = "bac", AccountID = 2, CoinsName = "BTC", EqualCoinName = "PC", OpenType = 0, LeverageType = 10, OpenDirect = 0, KlineType = -1,
                OpenTimeLimit = 60, OpenPercentLimit = 1, OpenAmt = 10, MaxReinforceAmount = 30, ReinforcePercent = 2, ReinforceRate = 100, ReinforceType = 1,
                ClosePercentLimit = 1.5m, CancelExpireLen = 10, Status = 1, OpenGridPosition = openGridPosition
            }));
            // The fresh database holds only this contract.
            return contracts.GetList("", "", 0, "", -1)[0].ID;
        }

        /// <summary>
        /// One pass of FrmCoinsContract's WorkThread at a price of the exchange's BTC perpetual, with the batch-close list
        /// </summary>
        private CoinsContractInfo ContractStep(long id, decimal price, string closeIds = "", string exchange = "BAC", long stamp = 0)
        {
            // The stamp becomes the quote's first field; the clock tests set it ahead of or behind
            // the clock.
            BaseProcess.FutureMarketData["BTCPC@" + exchange] = Book(price, price, stamp);
            foreach (CoinsContractInfo c in contracts.GetEnableListByIDS(id.ToString()))
            {
                // closeIds is the comma-separated list of contract IDs asked to close in this
                // pass.
                RuleUtils.ProcessContract(c, closeIds, false);
            }
            CoinsContract.SaveCachedData();
            return contracts.GetItem(id);
        }

        [Fact]
        public void ContractOpensAddsAndClosesAtProfitAndOnRequest()
        {
            long id = AddContract(0);
            // 100 becomes the reference price.
            Assert.Equal(1, ContractStep(id, 100).Status);
            // 98.9 is 1.1% down, so it opens: 10 USDT / 0.989 per contract = 10.1, rounded to 10
            // contracts.
            CoinsContractInfo r = ContractStep(id, 98.9m);
            Assert.Equal(3, r.Status);
            Assert.Equal(10, r.CoinsAmt);
            // 96.5 is 2.4% under 98.9, so one top-up: 10 / 0.965 = 10.4, again 10. The position
            // price is (98.9 + 96.5) / 2 = 97.7.
            r = ContractStep(id, 96.5m);
            Assert.Equal(20, r.CoinsAmt);
            Assert.Equal(1, r.HasReinforceTimes);
            Assert.Equal(97.7m, r.PositionPrice);
            // 99.3 is about 1.6% over 97.7, past the 1.5% close, so the position closes at a
            // profit and the contract waits again.
            r = ContractStep(id, 99.3m);
            Assert.Equal(1, r.Status);
            Assert.True(r.ProfitsAmt > 0);

            ContractStep(id, 100);
            Assert.Equal(3, ContractStep(id, 98.9m).Status);
            // The list names this contract and an unrelated 99, so the open position closes at
            // 98.5 before it reaches its target.
            r = ContractStep(id, 98.5m, id + ",99");
            Assert.Equal(1, r.Status);
            Assert.Equal(0, r.CoinsAmt);
            // A close request with nothing held leaves the contract waiting and writes no record.
            Assert.Equal(1, ContractStep(id, 97, id.ToString()).Status);
            CoinsRecordInfo[] recs = BaseProcess.Query<CoinsRecordInfo>("SELECT * FROM CoinsRecord ORDER BY ID");
            // The records are open 2, top-up 2, close 3, open 2, close 3. The top-up is position
            // order 1, and the second close, at 98.5 against its 98.9 open, makes a loss.
            Assert.Equal(new[] { 2, 2, 3, 2, 3 }, recs.Select(x => x.RecordType).ToArray());
            Assert.Equal(1, recs[2].PositionOrder);
            Assert.True(recs[4].ProfitsAmt < 0);
        }

        [Fact]
        public void AReferencePriceStampedLaterThanTheClockIsReplaced()
        {
            // a backtest moves the clock back to the recorded data after the rules took the live price
            long id = AddContract(0);
            ContractStep(id, 100);
            long spot = AddRule(NewRule(0, 1, 100, 0));
            Spot(100);
            Step(spot);
            // The clock moves an hour back, so the reference prices now carry times later than the
            // clock.
            BaseProcess.TimeDiff = -3600 * 1000;
            CoinsContractInfo c = ContractStep(id, 98.9m);
            // 98.9 would be a 1.1% drop from 100 and would open, but the later-stamped reference
            // is replaced and 98.9 becomes the new one.
            Assert.Equal(1, c.Status);
            Assert.Equal(98.9m, c.CheckPointPrice);
            Spot(97);
            // The spot rule does the same: 97 becomes its reference instead of counting as a 3%
            // drop from 100.
            Assert.Equal(97m, Step(spot).CheckPointPrice);
        }

        [Fact]
        public void AQuoteStampedLaterThanTheClockIsNotTaken()
        {
            // a slow PC clock with no time sync: the live quotes are taken
            long id = AddContract(0), ahead = Utils.GetLong(ExchangeHttp.UnixMs()) + 3600 * 1000;
            // With TimeDiff 0, a quote stamped an hour ahead is still used: 100 becomes the
            // reference, and then 98.9 opens.
            Assert.Equal(100m, ContractStep(id, 100, stamp: ahead).CheckPointPrice);
            Assert.Equal(3, ContractStep(id, 98.9m, stamp: ahead).Status);
            // a backtest has moved the clock to the recorded data before the recorded quotes are written
            BaseProcess.TimeDiff = -3600 * 1000;
            // live is an hour past now, the amount TimeDiff moved the clock back.
            long now = Utils.GetLong(ExchangeHttp.UnixMs()), live = now + 3600 * 1000;
            // Stamped after the clock, this quote is skipped. Had it been taken, 100.5 would be
            // 1.6% over 98.9 and would close.
            Assert.Equal(3, ContractStep(id, 100.5m, stamp: live).Status);
            // Stamped at the clock, the same price is used and the position closes.
            Assert.Equal(1, ContractStep(id, 100.5m, stamp: now).Status);
        }

        [Fact]
        public void ContractTopUpThatWouldReachTheMaximumPositionIsNotMade()
        {
            long id = AddContract(0);
            ContractStep(id, 100);
            ContractStep(id, 98.9m);
            // An open of 10 contracts at 98.9 (9.89) and a top-up of 10 at 96.5 (9.65), so 19.54
            // is invested.
            ContractStep(id, 96.5m);
            // invested 19.54 + 10 contracts at 95.7 (9.57) stays under the maximum 30
            CoinsContractInfo r = ContractStep(id, 95.7m);
            Assert.Equal(30, r.CoinsAmt);
            Assert.Equal(2, r.HasReinforceTimes);
            // 29.11 + 11 contracts at 94.5 (10.395) would pass it: no top-up, not even a partial one
            r = ContractStep(id, 94.5m);
            Assert.Equal(30, r.CoinsAmt);
            Assert.Equal(2, r.HasReinforceTimes);
        }

        [Theory]
        [InlineData("USDT", 0.001, 100, 3, 96.93678)] // 100 / (0.001 × 32312.26) = 3.09 contracts; their value 0.001 × 3 × 32312.26
        [InlineData("BTC", 100, 0.01, 3, 0.0092844)] // coin-settled, 100 USD a contract: 32312.26 × 0.01 / 100 = 3.23; value 100 × 3 / 32312.26
        public void ContractOpenAmountInTheSettleCoinOrdersWholeContracts(string settleCoin, double minAmt, double openAmt, int expected, double invest)
        {
            Assert.True(new CoinsPrice().Add("bac", "BTC", "PC", "BTCUSDT", (decimal)minAmt, 2, 0, settleCoin, 0, "", 0));
            Assert.True(contracts.Add(new CoinsContractInfo
            {
                ApiCode = "bac", AccountID = 2, CoinsName = "BTC", EqualCoinName = "PC", LeverageType = 10, KlineType = -1, OpenTimeLimit = 60, OpenPercentLimit = 1,
                OpenAmt = (decimal)openAmt, MaxReinforceAmount = (decimal)openAmt * 10, Status = 1
            }));
            long id = contracts.GetList("", "", 0, "", -1)[0].ID;
            // 32640 × 0.99 = 32313.6, and 32312.26 is below it, so the next price is a drop of
            // just over 1% and opens.
            ContractStep(id, 32640);
            CoinsContractInfo r = ContractStep(id, 32312.26m);
            Assert.Equal(3, r.Status);
            Assert.Equal(expected, r.CoinsAmt);
            Assert.Equal(invest, (double)Math.Round(r.InvestAmt, 7));
            // The order record holds the same whole number of contracts as the contract row.
            Assert.Equal(expected, records.GetItems(r.CurrentRecordGID).Single().TradeCoinAmt);
        }

        [Fact]
        public void LiveCoinSettledBitGetRuleHoldsItsCoinAmountAndClosesItAll()
        {
            // Live mode: the steps send requests to the base URL set next.
            BaseProcess.IsDemoVersion = false;
            ExchangeHttp.BaseUrls["bgs"] = "http://127.0.0.1:" + standIn.Server.Port + "/bgs";
            try
            {
                // A random key gives this test its own account on the server, so Held(key) sees
                // only its positions.
                string key = "bgs" + Guid.NewGuid().ToString("N").Substring(0, 10);
                Assert.True(new CoinsAccount().Add(new CoinsAccountInfo { AccountName = "bgs", ApiCode = "bgs", ApiKey = key, ApiSecret = key + "-secret", PublicKey = key + "-pass" }));
                // the symbol as FrmMain stores it from BGSUtils.GetSymbols
                CoinsPriceInfo s = BGSUtils.GetSymbols().Single(x => x.CoinName == "BTC");
                Assert.True(new CoinsPrice().Add(s.ApiCode, s.CoinName, s.EqualCoinName, s.TradePair, s.MinAmt, s.PricePrecision, s.PriceStep, s.SettleCoin, s.IndicatorsEnabled, s.QuoteDataID, s.BoardLotSize));
                Assert.True(contracts.Add(new CoinsContractInfo
                {
                    ApiCode = "bgs", AccountID = 3, CoinsName = "BTC", EqualCoinName = "PC", LeverageType = 10, KlineType = -1, OpenTimeLimit = 60, OpenPercentLimit = 1,
                    OpenAmt = 0.1m, MaxReinforceAmount = 1, MarketOrderEnabled = 1, CancelExpireLen = 10, Status = 1
                }));
                long id = contracts.GetList("", "", 0, "", -1)[0].ID;
                StandIn.Futures f = ((StandIn.FuturesExchange)standIn.Server.Routes["bgs"]).F;
                // The server's own price, so a market order fills near it.
                decimal price = f.Find("BTCUSD_DMCBL").Pair.Price;
                // The reference is set 2% above, so the next pass sees a drop of about 1.96%, past
                // the 1% open.
                ContractStep(id, price * 1.02m, "", "BGS");
                // Status 2 while the order is out; the next pass finds it filled and holds the
                // position in status 3.
                Assert.Equal(2, ContractStep(id, price, "", "BGS").Status);
                CoinsContractInfo r = ContractStep(id, price, "", "BGS");
                Assert.Equal(3, r.Status);
                // FrmContractRiskTest.GetRealOpenAmt's count for a coin-settled contract: price × amount / MinAmt
                Assert.Equal(Math.Round(price * 0.1m / s.MinAmt), r.CoinsAmt);
                StandIn.Position held = f.Held(key).Single();
                Assert.Equal(r.CoinsAmt, held.Qty);
                // Valued at its entry price, the held position must come to about 0.1 coin.
                Assert.InRange(held.C.Value(held.Qty, held.Entry), 0.098m, 0.102m);

                // A close request moves the contract to status 4 while the close order is out; the
                // next pass finds it done and empties the position.
                Assert.Equal(4, ContractStep(id, price, id.ToString(), "BGS").Status);
                r = ContractStep(id, price, "", "BGS");
                Assert.Equal(1, r.Status);
                Assert.Equal(0, r.CoinsAmt);
                Assert.Empty(f.Held(key));
            }
            finally
            {
                // Removed so that later tests do not reach the server under this code.
                ExchangeHttp.BaseUrls.Remove("bgs");
            }
        }

        [Theory]
        [InlineData(0, 1)]
        [InlineData(1, -1)]
        public void GridLotClosesAloneWithProfitBySettleModel(int model, int profitSign)
        {
            // The theory runs both settle models and expects a different sign of profit from each.
            BaseProcess.FutureGridProfitSettelModel = model;
            long id = AddContract(1);
            ContractStep(id, 100);
            // Opens 10 contracts at 98.9.
            ContractStep(id, 98.9m);
            // 10 USDT at 95 are 10.5 contracts of 0.01 BTC, rounded to 11
            Assert.Equal(21m, ContractStep(id, 95).CoinsAmt);
            // 96.5 is 1.6% over the lot bought at 95, and that lot closes alone: its 11 contracts
            // go, 10 stay, and the top-up count goes back to 0.
            CoinsContractInfo r = ContractStep(id, 96.5m);
            Assert.Equal(3, r.Status);
            Assert.Equal(10, r.CoinsAmt);
            Assert.Equal(0, r.HasReinforceTimes);
            // The lot gained 96.5 − 95 per contract, yet 96.5 is under the whole position's
            // average, (10 × 98.9 + 11 × 95) / 21 ≈ 96.86. The test expects a gain under model 0
            // and a loss under model 1.
            Assert.Equal(profitSign, Math.Sign(r.ProfitsAmt));
            CoinsRecordInfo[] recs = BaseProcess.Query<CoinsRecordInfo>("SELECT * FROM CoinsRecord ORDER BY ID");
            // Among the opens, only the grid lot is marked sold.
            Assert.Equal(new[] { 0, 1 }, recs.Where(x => x.RecordType == 2).Select(x => x.SaleStatus).ToArray());
        }

        [Fact]
        public void TrendRuleBuysOnSignalsSellsOnSignalAndWaitsOutTheBar()
        {
            CoinsTrend trends = new CoinsTrend();
            // Buys with 100 USDT on two indicator signals and sells on one; the indicator data is
            // read on bars of KlineType 5.
            Assert.True(trends.Add(new CoinsTrendInfo
            {
                ApiCode = "ba", AccountID = 1, CoinsName = "ETH", EqualCoinName = "USDT", BuyAmt = 100, KlineType = 5, Status = 1,
                BuyIndicators = ",MACD,RSI,", BuyIndicatorAmt = 2, SellIndicators = ",MACD,", SellIndicatorAmt = 1
            }));
            // Writes the price and each indicator's SuggestCode under the key
            // ApiCode@indicator@coin@quote@KlineType. It then runs one pass over the enabled trend
            // rules and reads back the only one.
            Func<decimal, string, string, CoinsTrendInfo> step = (price, macd, rsi) =>
            {
                Spot(price);
                BaseProcess.IndicatorsData["ba@MACD@ETH@USDT@5"] = "{\"SuggestCode\":" + macd + "}";
                BaseProcess.IndicatorsData["ba@RSI@ETH@USDT@5"] = "{\"SuggestCode\":" + rsi + "}";
                foreach (CoinsTrendInfo t in trends.GetEnableList())
                {
                    RuleUtils.ProcessTrendRule(t);
                }
                CoinsTrend.SaveCachedData();
                return trends.GetList("", "", 0, "")[0];
            };
            Assert.Equal(1, step(100, "0", "3").Status);
            CoinsTrendInfo r = step(100, "0", "4");
            Assert.Equal((int)TrendStatus.PendingSell, r.Status);
            // 100 USDT at 100 buys 1 coin.
            Assert.Equal(1, r.CoinsAmt);
            Assert.Equal((int)TrendStatus.PendingSell, step(110, "0", "4").Status);
            r = step(112, "3", "4");
            Assert.Equal((int)TrendStatus.HaveCompleted, r.Status);
            // Sold at 112 for 1 coin bought at 100: 12 before fees, so more than 11.
            Assert.True(r.ProfitsAmt > 11);
            // Still completed within the same bar.
            Assert.Equal((int)TrendStatus.HaveCompleted, step(112, "0", "4").Status);
            // Moves the clock six minutes on; only then does the rule leave HaveCompleted and wait
            // to buy again.
            BaseProcess.TimeDiff = 6 * 60 * 1000;
            Assert.Equal((int)TrendStatus.PendingBuy, step(112, "0", "3").Status);
        }

        /// <summary>
        /// A live BTC/USDT rule on the stand-in's "ba" market: the depth as SpotMarketDepthClient would write it, with the price
        /// first shown 10% higher so the rule sees the drop it buys on
        /// </summary>
        private long LiveRule(decimal depthFactor)
        {
            BaseProcess.IsDemoVersion = false;
            string key = "ba" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // A random key gives the test its own account on the server; as the third account it
            // is ID 3, the one set on the rule.
            Assert.True(new CoinsAccount().Add(new CoinsAccountInfo { AccountName = "live", ApiCode = "ba", ApiKey = key, ApiSecret = key + "-secret" }));
            Assert.True(new CoinsPrice().Add("ba", "BTC", "USDT", "BTCUSDT", 0.0001m, 2, 0, "", 0, "", 0));
            CoinsRuleInfo rule = NewRule(0, 1, 100, 0);
            rule.AccountID = 3;
            rule.CoinsName = "BTC";
            // No rebound is needed, so the rule buys as soon as the drop is reached.
            rule.BuyPercentBack = 0;
            rule.DepthType = 2;
            rule.CancelExpireLen = 5;
            long id = AddRule(rule);
            // The first pass sees the ask 10% up and takes it as the reference. The server's real
            // ask is then about 9.1% lower (1 / 1.1), past the 2% drop.
            LiveDepth(1.1m);
            Step(id);
            // The factor sets the ask that the next step sees; 1 leaves the server's depth as it
            // is.
            LiveDepth(depthFactor);
            return id;
        }

        private static void LiveDepth(decimal factor)
        {
            string bids = "", asks = "", err = "";
            // Reads the server's current depth as JSON arrays; the error text becomes the
            // assertion's message.
            Assert.True(BAUtils.GetDepth("BTC", "USDT", ref bids, ref asks, ref err), err);
            if (factor != 1)
            {
                // The first ask level's price times the factor, written as a single level of 1
                // rounded to two decimals. Bids stay as the server gave them.
                decimal ask = Newtonsoft.Json.Linq.JArray.Parse(asks)[0][0].ToObject<decimal>() * factor;
                asks = string.Format(CultureInfo.InvariantCulture, "[[{0},1]]", Math.Round(ask, 2));
            }
            // The same layout as Book, with stamp 0.
            BaseProcess.SpotMarketData["BTCUSDT@BA"] = "[0,0," + bids + "," + asks + "]";
        }

        [Fact]
        public void LiveStepPlacesFillsAndRecordsAnOrder()
        {
            long id = LiveRule(1);
            CoinsRuleInfo r = Step(id);
            // Status 2: the order is out, and its record is pending (0) with the server's order
            // ID.
            Assert.Equal(2, r.Status);
            CoinsRecordInfo placed = records.GetItems(r.CurrentRecordGID).Single();
            Assert.Equal(0, placed.Status);
            Assert.NotEqual("", placed.ApiBillID);
            // The next pass finds the order filled: the record turns to status 2, and the rule
            // holds its amount at its price with a fee charged.
            r = Step(id);
            Assert.Equal(3, r.Status);
            CoinsRecordInfo filled = records.GetItem(placed.ID);
            Assert.Equal(2, filled.Status);
            Assert.Equal(filled.TradeCoinAmt, r.CoinsAmt);
            Assert.Equal(filled.TradePrice, r.BuyPrice);
            Assert.True(filled.TradeFee > 0);
        }

        [Fact]
        public void LiveOrderTimesOutAndIsRepriced()
        {
            long id = LiveRule(0.9m);
            CoinsRuleInfo r = Step(id);
            Assert.Equal(2, r.Status);
            // The next pass only waits.
            Assert.Contains("等待成交", Step(id).LastMessage);
            // The clock moves 10 seconds on, past the order's expiry.
            BaseProcess.TimeDiff = 10000;
            // The ask is now slightly higher: 0.91 of the server's instead of 0.9.
            LiveDepth(0.91m);
            r = Step(id);
            Assert.Equal(2, r.Status);
            Assert.Contains("超时改价", r.LastMessage);
            CoinsRecordInfo[] recs = records.GetItems(r.CurrentRecordGID);
            // The old order is cancelled (3) and a new one for the same amount is placed (0) at
            // the higher price.
            Assert.Equal(new[] { 3, 0 }, recs.Select(x => x.Status).ToArray());
            Assert.True(recs[1].TradePrice > recs[0].TradePrice);
            Assert.Equal(recs[0].TradeCoinAmt, recs[1].TradeCoinAmt);
        }

        [Fact]
        public void OrderCancelledOnTimeoutPartlyFilledIsListedAsACancelRequest()
        {
            long id = LiveRule(0.9m);
            CoinsRecordInfo placed = records.GetItems(Step(id).CurrentRecordGID).Single();
            // the exchange fills part of the resting order before it times out
            StandIn.Order order = standIn.Server.Routes["ba"].Market.Orders[long.Parse(placed.ApiBillID)];
            // Half the order, to four decimals, is marked filled on the server, with its value,
            // before the timeout.
            order.Filled = Math.Round(order.Amount / 2, 4);
            order.Value = order.Filled * order.Price;
            BaseProcess.TimeDiff = 10000;
            CoinsRuleInfo r = Step(id);
            // The cancel keeps the filled part, and the rule holds it in status 3.
            Assert.Equal(3, r.Status);
            Assert.Equal(order.Filled, r.CoinsAmt);
            CoinsRecordCancelInfo request = new CoinsRecordCancel().GetList("BTC/USDT", DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)).Single();
            // The cancel request row holds the same record GID, record type and status 0, the
            // total and filled amounts, unfilled as total minus filled, and the order's price.
            Assert.Equal(new object[] { placed.RecordGID, 0, 0, placed.TradeCoinAmt, order.Filled, placed.TradeCoinAmt - order.Filled, placed.TradePrice },
                new object[] { request.RecordGID, request.RecordType, request.Status, request.TotalCoinAmt, request.TradeCoinAmt, request.UnFilledAmt, request.TradePrice });
        }
    }
}
