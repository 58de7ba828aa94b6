/*
 * Checks the data classes for spot rules, rule templates, trade records, cancel records, the robot
 * config and three other task tables. xUnit builds a new instance per test, so the constructor
 * points the static BaseProcess.DbFile at a new temporary file and Dispose deletes it; each test
 * thus starts from an empty store with two "ba" accounts. Helpers insert rules and records with
 * fixed defaults. Tests then compare what the query, update and reset methods return or leave
 * behind. Some tests switch the thread culture to de-DE, whose decimal separator is a comma, to
 * check that built SQL and parsed step lists still use points.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using DataProcess;
using Entity;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// Spot rules, templates, records, cancel records and robot settings on a fresh database per test.
    /// </summary>
    public class SpotDataTests : IDisposable
    {
        /// <summary>
        /// A Guid in the name keeps each test's file apart from other tests and earlier runs.
        /// </summary>
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "spot_" + Guid.NewGuid().ToString("N") + ".db");
        private readonly CoinsRule rules = new CoinsRule();
        private readonly long acc;

        public SpotDataTests()
        {
            // DbFile is static, so every data class used below reads and writes this file until
            // the next test sets it again.
            BaseProcess.DbFile = dbFile;
            BaseProcess.ExecuteNonQuery("INSERT INTO CoinsAccount (AccountName, ApiCode) VALUES ('main', 'ba'), ('spare', 'ba')");
            // 'main' is the first row inserted into the new table, so its ID is taken as 1.
            // 'spare' becomes 2 and serves as a second account.
            acc = 1;
        }

        public void Dispose()
        {
            File.Delete(dbFile);
        }

        /// <summary>
        /// Every rule gets BuyAmt 10 and BuyTimeLimit 5, which later asserts treat as the untouched
        /// values. Add reports only success, so the new ID is read back by account, coin pair and
        /// rule type.
        /// </summary>
        private long AddRule(string coin, string equal = "USDT", int status = 0, int ruleType = 0, long account = 1, string tag = "")
        {
            CoinsRuleInfo r = new CoinsRuleInfo();
            r.ApiCode = "ba"; r.AccountID = account; r.CoinsName = coin; r.EqualCoinName = equal;
            r.Status = status; r.RuleType = ruleType; r.RuleTag = tag; r.BuyAmt = 10; r.BuyTimeLimit = 5;
            Assert.True(rules.Add(r));
            return rules.GetItem(account, coin, equal, ruleType).ID;
        }

        /// <summary>
        /// Sets the eight fields IsEqual compares to non-default values. ExceptPercent is set to 7,
        /// though IsEqual ignores it. ReinforceConfigJson holds two steps.
        /// </summary>
        private static CoinsRuleTemplateInfo Template()
        {
            CoinsRuleTemplateInfo t = new CoinsRuleTemplateInfo();
            t.CoinsTemplateName = "grid"; t.EqualCoinName = "USDT"; t.BuyAmt = 20; t.BuyTimeLimit = 30;
            t.BuyPercentLimit = 1.5m; t.SellPercentLimit = 2.25m; t.ReinforceTimes = 3; t.ExceptPercent = 7;
            t.ReinforceConfigJson = "0:1.5:2:0.5,1:2:3:0.5"; t.CancelExpireLen = 4; t.MinTradeAmt = 0.001m; t.LoopStop = 1;
            return t;
        }

        [Fact]
        public void RuleAddEditStartStopDelete()
        {
            long id = AddRule("ETH");
            CoinsRuleInfo r = rules.GetItem(id);
            Assert.Equal("main", r.AccountName);
            // AccountName and ApiName are filled from the CoinsAccount row and the api code.
            // CurrentRecordGID comes back as an empty string, not null.
            Assert.Equal("币安", r.ApiName);
            Assert.Equal("", r.CurrentRecordGID);
            // Coin names match in any case, but the account must match: account 2 has no ETH rule.
            Assert.True(rules.IsExisted("ba", acc, "eth", "usdt"));
            Assert.False(rules.IsExisted("ba", 2, "ETH", "USDT"));
            // A missing ID yields an empty item with ID 0 instead of null, so callers test ID
            // rather than null.
            Assert.Equal(0, rules.GetItem(999).ID);

            // A running rule edited from the form keeps its state, holdings, tag and strategy link.
            BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET Status=3, CoinsAmt=2, BuyPrice=100, RuleTag='t1', PloyID='9' WHERE ID=@p0", id);
            CoinsRuleInfo edit = new CoinsRuleInfo();
            edit.ID = id; edit.ApiCode = "ba"; edit.AccountID = acc; edit.CoinsName = "ETH"; edit.EqualCoinName = "USDT";
            edit.BuyAmt = 50; edit.BuyPercentLimit = 3; edit.BuyPrice = 1;
            // The edit object leaves Status, CoinsAmt, RuleTag and PloyID at their defaults and
            // sets BuyPrice to 1. Yet for rule type 0 the stored values survive, while BuyAmt and
            // BuyPercentLimit change.
            Assert.True(rules.Update(edit));
            r = rules.GetItem(id);
            Assert.Equal(50m, r.BuyAmt);
            Assert.Equal(3m, r.BuyPercentLimit);
            Assert.Equal(3, r.Status);
            Assert.Equal(2m, r.CoinsAmt);
            Assert.Equal(100m, r.BuyPrice);
            Assert.Equal("t1", r.RuleTag);
            Assert.Equal("9", r.PloyID);
            // For an ordinary rule the buy price is a setting.
            edit.RuleType = 1;
            // With RuleType 1 the same Update writes BuyPrice, so the stored 100 becomes 1.
            rules.Update(edit);
            Assert.Equal(1m, rules.GetItem(id).BuyPrice);
            edit.ID = 999;
            // Update of an ID that has no row returns false.
            Assert.False(rules.Update(edit));

            Assert.True(rules.SetStatus(id, 1));
            Assert.Equal(1, rules.GetItem(id).Status);
            Assert.True(rules.SetStatus(id, 0));
            // Deleting twice shows that Delete reports whether a row was removed.
            Assert.True(rules.Delete(id));
            Assert.False(rules.Delete(id));
            Assert.False(rules.IsExisted("ba", acc, "ETH", "USDT"));
        }

        [Fact]
        public void ResetsClearHoldingsAndSetTheNextStatus()
        {
            long a = AddRule("A"), b = AddRule("B"), c = AddRule("C");
            // There is no WHERE clause, so all three rules get the same running state before the
            // resets.
            BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET Status=3, CoinsAmt=2, InvestAmt=20, BuyPrice=10, HasReinforceTimes=1, CurrentRecordGID='g', ProfitsAmt=5, LastMessage='m', LoopStop=1");
            // The second argument picks the status after the reset: 0 leads to status 1, and 1 to
            // status 0. Reset clears holdings, cost, buy price, reinforcement count and record
            // GID, but keeps ProfitsAmt and LoopStop.
            Assert.True(rules.Reset(a, 0));
            Assert.True(rules.Reset(b, 1));
            CoinsRuleInfo ra = rules.GetItem(a);
            Assert.Equal(1, ra.Status);
            Assert.Equal(0m, ra.CoinsAmt + ra.InvestAmt + ra.BuyPrice + ra.HasReinforceTimes);
            Assert.Equal("", ra.CurrentRecordGID);
            Assert.Equal(5m, ra.ProfitsAmt);
            Assert.Equal(1, ra.LoopStop);
            Assert.Equal(0, rules.GetItem(b).Status);

            // ResetAll also zeroes ProfitsAmt and LastMessage, leaving status 1.
            Assert.True(rules.ResetAll(c));
            Assert.Equal(1, rules.GetItem(c).Status);
            Assert.Equal(0m, rules.GetItem(c).ProfitsAmt);
            Assert.Equal("", rules.GetItem(c).LastMessage);
            rules.SetStatus(c, 3);
            // ResetAllNotLoop ends at status 0, even from status 3.
            Assert.True(rules.ResetAllNotLoop(c));
            Assert.Equal(0, rules.GetItem(c).Status);

            // ClearProfitTotal zeroes profits across all rules, so rule a's 5 is gone too.
            Assert.True(rules.ClearProfitTotal());
            Assert.Equal(0m, rules.GetItem(a).ProfitsAmt);
            DateTime stop = new DateTime(2000, 1, 1, 0, 0, 0);
            Assert.True(rules.SetPullStopTime(a, stop));
            Assert.Equal(stop, rules.GetItem(a).PullStopTime);
            // A reset of a missing ID returns false.
            Assert.False(rules.Reset(999, 0));
        }

        [Fact]
        public void ListQueriesApplyTheirFilters()
        {
            long eth = AddRule("ETH", "USDT", 1, 0, 1, "x");
            long btc = AddRule("BTC", "USDT", 3);
            long ltc = AddRule("LTC", "BTC", 0, 0, 2, "y");
            long sell = AddRule("ETH", "USDT", 3, 2);
            // The rules set up above are eth (tag x, status 1), btc (status 3), ltc (quote BTC,
            // account 2, tag y) and sell (rule type 2). The first argument filters by quote coin;
            // with the boolean false, sell is left out of every list.
            Assert.Equal(new[] { eth, btc }, Ids(rules.GetList("USDT", "", "ba", 0, false, "")));
            Assert.Equal(new[] { eth }, Ids(rules.GetList("", "x", "", 0, false, "")));
            Assert.Equal(new[] { ltc }, Ids(rules.GetList("", "", "ba", 2, false, "")));
            // The sixth argument matches coin names in any case. "b" finds BTC but not LTC, whose
            // BTC is only the quote coin.
            Assert.Equal(new[] { btc }, Ids(rules.GetList("", "", "", 0, false, "b")));
            // The optional last argument filters by status. sell also has status 3, but the false
            // flag leaves it out.
            Assert.Equal(new[] { btc }, Ids(rules.GetList("", "", "", 0, false, "", 3)));
            // true returns only the rule of type 2.
            Assert.Equal(new[] { sell }, Ids(rules.GetList("", "", "", 0, true, "")));
            Assert.Empty(rules.GetList("", "", "hb", 0, false, ""));
            Assert.Equal(new[] { eth, btc, ltc }, Ids(rules.GetList("", 0, false, "")));
            // Each tag comes back once, and the empty tag is left out.
            Assert.Equal(new[] { "x", "y" }, rules.GetRuleTagList());

            // Enabled means status 1 to 4, by id list too (quotes and junk ignored).
            Assert.Equal(new[] { eth, btc, sell }, Ids(rules.GetEnableList()));
            // ltc is in the ID list but has status 0, so only btc is returned. The quotes around
            // ltc's ID and the trailing x do not make the call fail.
            Assert.Equal(new[] { btc }, Ids(rules.GetEnableListByIDS(btc + ",'" + ltc + "',x")));
            Assert.Empty(rules.GetEnableListByIDS(""));
            // SaveCachedData empties the static cache, so nothing these lists left there carries
            // over into the next test's database.
            CoinsRule.SaveCachedData();
        }

        private static long[] Ids(CoinsRuleInfo[] list)
        {
            return Array.ConvertAll(list, r => r.ID);
        }

        [Fact]
        public void StrategyFollowLinksAndLoopStop()
        {
            long eth = AddRule("ETH"), btc = AddRule("BTC"), ltc = AddRule("LTC");
            // The coin matches in any case, and the ID is stored as the text "12".
            Assert.True(rules.SetPloyID("ba", acc, "eth", "USDT", 12));
            Assert.True(rules.SetPloyID("ba", acc, "BTC", "USDT", 12));
            rules.SetPloyID("ba", acc, "LTC", "USDT", 40);
            // GetItemByPloyID returns the first match, eth, and an item with ID 0 when nothing
            // matches.
            Assert.Equal(eth, rules.GetItemByPloyID("12").ID);
            Assert.Equal(new[] { eth, btc }, Ids(rules.GetListByPloyID("12")));
            Assert.Equal(0, rules.GetItemByPloyID("77").ID);

            // Rules of strategies no longer listed lose the link; an empty list changes nothing.
            Assert.False(rules.DisablePloyFollowByPloyIDS(""));
            // ltc's 40 is not among the listed IDs, so only ltc loses its link; eth and btc keep
            // 12.
            Assert.True(rules.DisablePloyFollowByPloyIDS("'12','50'"));
            Assert.Equal("", rules.GetItem(ltc).PloyID);
            // DisablePloyFollow works the other way round: it clears the rules that follow the
            // named strategy.
            Assert.True(rules.DisablePloyFollow("12"));
            Assert.Empty(rules.GetListByPloyID("12"));
            rules.SetPloyID("ba", acc, "ETH", "USDT", 5);
            // Setting ID 0 stores an empty link rather than "0".
            Assert.True(rules.SetPloyID("ba", acc, "ETH", "USDT", 0));
            Assert.Equal("", rules.GetItem(eth).PloyID);

            Assert.True(rules.SetLoopStop(btc, 1));
            Assert.Equal(1, rules.GetItem(btc).LoopStop);
        }

        [Fact]
        public void BatchUpdatesTouchOnlyTheMatchingHighFrequencyRules()
        {
            long eth = AddRule("ETH", "USDT", 1, 0, 1, "x");
            long btc = AddRule("BTC", "USDT", 3);
            long other = AddRule("LTC", "BTC");
            long normal = AddRule("XRP", "USDT", 5, 1);
            long spare = AddRule("ETH", "USDT", 1, 0, 2);

            CoinsRuleInfo bat = new CoinsRuleInfo();
            bat.ApiCode = "ba"; bat.AccountID = acc; bat.EqualCoinName = "USDT"; bat.BuyAmt = 7; bat.BuyPercentLimit = 4; bat.CloseGridProfit = 1;
            // UpdateBat touches only rules of account 1 with quote USDT and rule type 0, which are
            // eth and btc, hence the count 2. other (quote BTC), normal (type 1) and spare
            // (account 2) keep BuyAmt 10. Status is not part of the batch, so btc stays at 3.
            Assert.Equal(2, rules.UpdateBat(bat));
            Assert.Equal(4m, rules.GetItem(btc).BuyPercentLimit);
            Assert.Equal(1, rules.GetItem(eth).CloseGridProfit);
            Assert.Equal(3, rules.GetItem(btc).Status);
            Assert.Equal(10m, rules.GetItem(other).BuyAmt);
            Assert.Equal(10m, rules.GetItem(normal).BuyAmt);
            Assert.Equal(10m, rules.GetItem(spare).BuyAmt);

            // The ID overload returns a bool. The grouped overload below returns a count, limited
            // by tag when one is given.
            Assert.True(rules.UpdateBuyAmt(other, 3));
            Assert.Equal(3m, rules.GetItem(other).BuyAmt);
            Assert.Equal(1, rules.UpdateBuyAmt("ba", acc, "USDT", "x", 9));
            // An empty tag means no tag filter, so eth and btc both match. eth ends with 8 because
            // this call runs after the tag-x one.
            Assert.Equal(2, rules.UpdateBuyAmt("ba", acc, "USDT", "", 8));
            Assert.Equal(8m, rules.GetItem(eth).BuyAmt);

            // Applies to account 1 with quote USDT: btc takes the new limits, while spare on
            // account 2 keeps BuyTimeLimit 5. With EUR no rule matches, so it returns false.
            Assert.True(rules.UpdateByRulePropose(60, 1, 0.2m, 2, 0.3m, 5, 1, "", acc, "USDT"));
            Assert.Equal(60, rules.GetItem(btc).BuyTimeLimit);
            Assert.Equal(0.3m, rules.GetItem(btc).SellPercentBack);
            Assert.Equal(5, rules.GetItem(spare).BuyTimeLimit);
            Assert.False(rules.UpdateByRulePropose(60, 1, 0.2m, 2, 0.3m, 5, 1, "", acc, "EUR"));

            // Banned coins lose their rules that hold nothing; finished ordinary rules can be cleared.
            Assert.True(rules.DeleteBanedCoin("eth"));
            // The coin name matches in any case, and the deleted rule now reads back with ID 0.
            Assert.Equal(0, rules.GetItem(eth).ID);
            Assert.False(rules.DeleteBanedCoin("BTC"));
            // Only normal, with rule type 1 and status 5, is removed, so the count is 1.
            Assert.Equal(1, rules.DeleteFinishedForNormalBill());
            Assert.Equal(0, rules.GetItem(normal).ID);
        }

        [Fact]
        public void IsEqualComparesTheTemplateFieldsButNotExceptPercent()
        {
            CoinsRuleTemplateInfo t = Template();
            CoinsRuleInfo r = new CoinsRuleInfo();
            // Copies exactly the compared fields by reflection. The rule then matches the template
            // on those fields and differs in BuyAmt (99) and ExceptPercent (0 against 7).
            foreach (string name in new[] { "BuyTimeLimit", "BuyPercentLimit", "SellPercentLimit", "ReinforceTimes", "ReinforceConfigJson", "CancelExpireLen", "MinTradeAmt", "LoopStop" })
            {
                typeof(CoinsRuleInfo).GetProperty(name).SetValue(r, typeof(CoinsRuleTemplateInfo).GetProperty(name).GetValue(t, null), null);
            }
            r.BuyAmt = 99;
            // The two are equal despite those differences, so neither BuyAmt nor ExceptPercent is
            // compared.
            Assert.True(rules.IsEqual(t, r));
            r.MinTradeAmt = 0.002m;
            Assert.False(rules.IsEqual(t, r));
            r.MinTradeAmt = t.MinTradeAmt;
            r.ReinforceConfigJson = "";
            Assert.False(rules.IsEqual(t, r));
        }

        [Fact]
        public void BuiltSqlRunsAndRoundTripsQuotedText()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so culture-bound formatting in the built SQL
            // would write 2.25 as 2,25.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                CoinsRuleTemplateInfo t = Template();
                t.Status = 1;
                t.ReinforceConfigJson = "it's";
                // Both statements are joined into one string and run together. The quotes in O'K
                // and it's must be escaped for the insert to run at all.
                string sql = rules.BuildAddSQL("ba", acc, "O'K", "USDT", t) + rules.BuildAddSQL("ba", acc, "BTC", "USDT", t);
                BaseProcess.ExecuteNonQuery(sql);
                // The read-back uses the raw name O'K, so the stored value holds the name without
                // the escaping.
                CoinsRuleInfo r = rules.GetItem(acc, "O'K", "USDT", 0);
                Assert.True(r.ID > 0);
                Assert.True(rules.IsEqual(t, r));
                Assert.Equal(1, r.Status);
                Assert.Equal(20m, r.BuyAmt);
                Assert.Equal(2.25m, r.SellPercentLimit);
                Assert.Equal("", r.CurrentRecordGID);

                t.SellPercentLimit = 0.75m;
                // Text with a doubled quote and a lone quote must come back exactly as given.
                t.ReinforceConfigJson = "a''b'";
                t.BuyAmt = 1;
                // The first update names the pair in lower case yet still matches. BuyAmt stays 20
                // although the template now has 1, so the update does not write BuyAmt.
                BaseProcess.ExecuteNonQuery(rules.BuildUpdateSQL("ba", acc, "o'k", "usdt", t, r.ID) + rules.BuildUpdateSQL("ba", 2, "O'K", "USDT", t, rules.GetItem(acc, "BTC", "USDT", 0).ID));
                r = rules.GetItem(r.ID);
                Assert.True(rules.IsEqual(t, r));
                Assert.Equal("a''b'", r.ReinforceConfigJson);
                Assert.Equal(20m, r.BuyAmt);
                // The second statement names another account, so that rule keeps its settings.
                Assert.Equal(2.25m, rules.GetItem(acc, "BTC", "USDT", 0).SellPercentLimit);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SaveCachedDataWritesWorkerChangesButNotOverUserChanges()
        {
            // Three enabled rules. The worker's copies come from GetEnableListByIDS, and changes
            // to them are written only by SaveCachedData.
            long a = AddRule("A", "USDT", 1), b = AddRule("B", "USDT", 1), c = AddRule("C", "USDT", 1);
            CoinsRuleInfo[] work = rules.GetEnableListByIDS(a + "," + b + "," + c);
            work[0].Status = 3; work[0].CoinsAmt = 1.5m; work[0].CurrentRecordGID = "g1"; work[0].LastMessage = "bought";
            work[1].Status = 2;
            work[2].CurrentPrice = 9;
            // The worker may also have written A's new status itself; meanwhile the user pauses B and edits C.
            rules.SetStatus(a, 3);
            rules.SetStatus(b, 0);
            rules.UpdateBuyAmt(c, 77);
            // The save writes A's worker fields and leaves B at the user's status 0 rather than
            // the worker's 2. For C it writes CurrentPrice and keeps the user's BuyAmt of 77.
            CoinsRule.SaveCachedData();

            CoinsRuleInfo ra = rules.GetItem(a);
            Assert.Equal(3, ra.Status);
            Assert.Equal(1.5m, ra.CoinsAmt);
            Assert.Equal("g1", ra.CurrentRecordGID);
            Assert.Equal("bought", ra.LastMessage);
            Assert.Equal(0, rules.GetItem(b).Status);
            Assert.Equal(9m, rules.GetItem(c).CurrentPrice);
            Assert.Equal(77m, rules.GetItem(c).BuyAmt);

            // The cache is emptied by the save: later changes to these objects are not written.
            work[0].CoinsAmt = 5;
            CoinsRule.SaveCachedData();
            Assert.Equal(1.5m, rules.GetItem(a).CoinsAmt);
        }

        /// <summary>
        /// Inserts a record row directly. ApiBillID is built from coin and amount, so records in
        /// one test stay distinct as long as those differ. reverseID holds another record's ID.
        /// </summary>
        private static CoinsRecordInfo Record(string coin, string gid, int status, int recordType, decimal amt, decimal price, DateTime time, long reverseID = 0)
        {
            CoinsRecordInfo r = new CoinsRecordInfo();
            r.ApiCode = "ba"; r.AccountID = 1; r.CoinsName = coin; r.EqualCoinName = "USDT"; r.RecordGID = gid; r.ApiBillID = "b" + coin + amt;
            r.Status = status; r.RecordType = recordType; r.TradeCoinAmt = amt; r.TradePrice = price; r.ReverseID = reverseID; r.CreateTime = time;
            BaseProcess.InsertEntity("CoinsRecord", r);
            return r;
        }

        [Fact]
        public void PositionAdjustmentRebuildsHoldingsFromBuyRecords()
        {
            long id = AddRule("ETH", "USDT", 1);
            CoinsRecord records = new CoinsRecord();
            DateTime now = DateTime.Now;
            Record("ETH", "g", 2, 0, 9, 1, now);
            Record("ETH", "g", 2, 1, 9, 2, now);
            Record("ETH", "other", 2, 0, 4, 1, now);
            // An empty GID deletes nothing yet still returns true. With "g", the type-0 record of
            // g goes, while its type-1 record and the other GID's record remain.
            Assert.True(records.DeleteBuyRecord(""));
            Assert.Equal(3, records.GetItems("g").Length + records.GetItems("other").Length);
            Assert.True(records.DeleteBuyRecord("g"));
            Assert.Single(records.GetItems("g"));

            foreach (decimal[] lot in new[] { new[] { 2m, 100m }, new[] { 2m, 50m } })
            {
                CoinsRecordInfo r = new CoinsRecordInfo();
                r.ApiCode = "ba"; r.AccountID = 1; r.CoinsName = "ETH"; r.EqualCoinName = "USDT"; r.RecordGID = "g";
                r.Status = 2; r.TradeCoinAmt = lot[0]; r.TradePrice = lot[1];
                // After these inserts g holds the type-1 record first and then the two lots, so
                // index 1 is the 2 × 100 lot.
                Assert.True(records.AddByUser(r));
            }
            long firstLot = records.GetItems("g")[1].ID;
            // Reverses one coin of that lot at price 100.
            Record("ETH", "g", 2, 1, -1, 100, now, firstLot);
            Assert.True(rules.SetCurrentRecordGID(id, "g"));
            // The expected totals come from the lots: 2 × 100 + 2 × 50 = 300 for 4 coins, less the
            // reversed 1 × 100, gives 3 coins, 200 invested and an average price of 200 / 3.
            Assert.True(rules.ReSumBuyDetal("g"));
            Assert.True(rules.ChangeReinforce(id, 6));

            CoinsRuleInfo rule = rules.GetItem(id);
            Assert.Equal(3m, rule.CoinsAmt);
            Assert.Equal(200m, rule.InvestAmt);
            Assert.Equal(200m / 3m, rule.BuyPrice, 10);
            Assert.Equal(1, rule.HasReinforceTimes);
            Assert.Equal(3, rule.Status);
            Assert.Equal(6, rule.ReinforceTimes);
            // An empty GID returns false.
            Assert.False(rules.ReSumBuyDetal(""));
        }

        [Fact]
        public void StepListsReadPointDecimalsInACommaCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // "feeType:rate:percent:percentBack", as the rule forms write a step list
                CoinsRuleInfo r = new CoinsRuleInfo();
                // Under de-DE a culture-bound parse would read 1.5 as 15, so this shows the step
                // list is read with points.
                r.ReinforceConfigJson = "0:1.5:2:0.5";
                CoinReinforceInfo step = Assert.Single(r.ReinforceConfig);
                Assert.Equal(new[] { 1.5m, 2m, 0.5m }, new[] { step.ReinforceRate, step.ReinforcePercent, step.ReinforcePercentBack });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TemplatesAddListEditDelete()
        {
            CoinsRuleTemplate templates = new CoinsRuleTemplate();
            CoinsRuleTemplateInfo t = Template();
            Assert.True(templates.Add(t));
            t.EqualCoinName = "BTC";
            t.CoinsTemplateName = "second";
            Assert.True(templates.Add(t));
            // false lists grid before second, and true puts second first. A quote coin filters the
            // list, and an empty one returns all.
            Assert.Equal(new[] { "grid", "second" }, Array.ConvertAll(templates.GetList(false), x => x.CoinsTemplateName));
            Assert.Equal("second", templates.GetList(true)[0].CoinsTemplateName);
            Assert.Equal("grid", Assert.Single(templates.GetList("USDT")).CoinsTemplateName);
            Assert.Equal(2, templates.GetList("").Length);

            CoinsRuleTemplateInfo item = templates.GetList("USDT")[0];
            DateTime created = item.CreateTime;
            CoinsRuleTemplateInfo edit = Template();
            edit.ID = item.ID;
            edit.CoinsTemplateName = "renamed";
            edit.ReinforceTimes = 8;
            Assert.True(templates.Update(edit));
            item = templates.GetItem(item.ID);
            Assert.Equal("renamed", item.CoinsTemplateName);
            Assert.Equal(8, item.ReinforceTimes);
            // Update rewrites the settings but keeps the original CreateTime.
            Assert.Equal(created, item.CreateTime);

            Assert.True(templates.Delete(item.ID));
            // A deleted template reads back with ID 0, and deleting it again returns false.
            Assert.Equal(0, templates.GetItem(item.ID).ID);
            Assert.False(templates.Delete(item.ID));
        }

        [Fact]
        public void RecordQueriesStatusAndFeeCheckout()
        {
            CoinsRecord records = new CoinsRecord();
            DateTime day = new DateTime(2024, 5, 1);
            // Three records: ETH completed one hour in, ETH with status 3 two hours in, and BTC
            // completed a day later, which is moved to account 2 below.
            CoinsRecordInfo done = Record("ETH", "g1", 2, 1, 1, 10, day.AddHours(1));
            Record("ETH", "g1", 3, 0, 1, 10, day.AddHours(2));
            Record("BTC", "g2", 2, 1, 1, 10, day.AddDays(1));
            BaseProcess.ExecuteNonQuery("UPDATE CoinsRecord SET AccountID=2 WHERE CoinsName='BTC'");

            // The first argument is the account, with 0 meaning all; account 1 holds the two ETH
            // records.
            Assert.Equal(3, records.GetList(0, "", 0, "", day, day.AddDays(2)).Length);
            Assert.Equal(2, records.GetList(1, "", 0, "", day, day.AddDays(2)).Length);
            Assert.Equal(3, records.GetList("", 0, "", day, day.AddDays(2)).Length);
            Assert.Single(records.GetList("ba", 2, "", day, day.AddDays(2)));
            // The pair filter matches "ETH/USDT" in any case.
            Assert.Equal(2, records.GetList("ba", 0, "eth/usdt", day, day.AddDays(2)).Length);
            Assert.Empty(records.GetList("hb", 0, "", day, day.AddDays(2)));
            // A window ending 23 hours in leaves out the BTC record at 24 hours.
            Assert.Equal(2, records.GetList("", 0, "", day, day.AddHours(23)).Length);
            CoinsRecordInfo first = records.GetList(0, "ba", 1, "ETH", day, day.AddDays(1))[1];
            Assert.Equal("main", first.AccountName);
            Assert.Equal("币安", first.ApiName);
            // Score upload: completed records of one quote coin in [day, next day).
            Assert.Single(records.GetList("USDT", day, day.AddDays(1)));
            Assert.Empty(records.GetList("BTC", day, day.AddDays(1)));

            long id = records.GetItems("g1")[0].ID;
            Assert.Equal(10m, records.GetItem(id).TradePrice);
            Assert.Equal(0, records.GetItem(999).ID);
            Assert.True(records.SetStatus(id, 3));
            Assert.Equal(3, records.GetItem(id).Status);
            // IsExisted needs both the api code and the exchange bill ID to match.
            Assert.True(records.IsExisted("ba", done.ApiBillID));
            Assert.False(records.IsExisted("hb", done.ApiBillID));

            BaseProcess.ExecuteNonQuery("UPDATE CoinsRecord SET PloyFeeUnCheckout=1, TradeFeeUnCheckout=1");
            // Only rows with the uncheckout flag set are listed, so clearing one row's flag drops
            // the count to 2.
            Assert.Equal(3, records.GetLastPloyFeeUnCheckout().Length);
            Assert.True(records.SetPloyFeeCheckout(id, 0));
            Assert.True(records.SetTradeFeeCheckout(id, 0));
            Assert.Equal(2, records.GetLastPloyFeeUnCheckout().Length);
            Assert.Equal(0, records.GetItem(id).TradeFeeUnCheckout);

            // ClearAllRecord empties the table, so the wide window finds nothing afterwards.
            Assert.True(records.ClearAllRecord());
            Assert.Empty(records.GetList("", 0, "", day, day.AddDays(2)));
        }

        [Fact]
        public void CancelRecordsListByPairAndTimeAndDelete()
        {
            DateTime day = new DateTime(2024, 5, 1);
            foreach (string title in new[] { "ETH/USDT", "BTC/USDT" })
            {
                CoinsRecordCancelInfo c = new CoinsRecordCancelInfo();
                c.ApiCode = "ba"; c.AccountID = 1; c.RecordTitle = title; c.TotalCoinAmt = 3; c.CreateTime = day.AddHours(1);
                BaseProcess.InsertEntity("CoinsRecordCancel", c);
            }
            CoinsRecordCancel cancels = new CoinsRecordCancel();
            // An empty title filter returns both rows. "eth" matches ETH/USDT in any case, and the
            // row comes back joined with its account name.
            Assert.Equal(2, cancels.GetList("", day, day.AddDays(1)).Length);
            CoinsRecordCancelInfo eth = Assert.Single(cancels.GetList("eth", day, day.AddDays(1)));
            Assert.Equal("main", eth.AccountName);
            // Both rows were created one hour in, so a window starting two hours in finds none.
            Assert.Empty(cancels.GetList("", day.AddHours(2), day.AddDays(1)));
            Assert.True(cancels.Delete(eth.ID));
            Assert.False(cancels.Delete(eth.ID));
            Assert.Single(cancels.GetList("", day, day.AddDays(1)));
        }

        [Fact]
        public void RobotConfigSaveKeepsTheWorkStatus()
        {
            CoinsRobotConfig robot = new CoinsRobotConfig();
            // With no row yet, GetItem returns an empty object rather than null, and SetWorkStatus
            // has nothing to update.
            Assert.Null(robot.GetItem().AccountIDS);
            Assert.False(robot.SetWorkStatus(1));

            CoinsRobotConfigInfo cfg = new CoinsRobotConfigInfo();
            cfg.AccountIDS = ",1:USDT,"; cfg.CoinPercent = 80; cfg.BanCoins = "DOGE"; cfg.RuleConfig = "";
            Assert.True(robot.Add(cfg));
            Assert.True(robot.SetWorkStatus(1));
            cfg.AccountIDS = ",2:BTC,"; cfg.CoinSelectType = 25;
            // A second Add replaces the single row instead of inserting another, and keeps the
            // IsWorking value of 1 set in between.
            Assert.True(robot.Add(cfg));

            CoinsRobotConfigInfo item = robot.GetItem();
            Assert.Equal(",2:BTC,", item.AccountIDS);
            Assert.Equal(25, item.CoinSelectType);
            Assert.Equal(1, item.IsWorking);
            // COUNT(*) comes back as a long, so the expected value is 1L.
            Assert.Equal(1L, BaseProcess.ExecuteScalar("SELECT COUNT(*) FROM CoinsRobotConfig"));
            Assert.True(robot.SetWorkStatus(0));
            Assert.Equal(0, robot.GetItem().IsWorking);
        }

        [Fact]
        public void OtherTaskEnableListsSkipIdleAndFinishedTasks()
        {
            BaseProcess.ExecuteNonQuery("INSERT INTO AutoShopingRule (ApiCode, CoinsName, EqualCoinName, RuleStatus) VALUES ('ba','A','USDT',0),('ba','B','USDT',1),('ba','C','USDT',2)");
            BaseProcess.ExecuteNonQuery("INSERT INTO CoinsFarming (ApiCode, CoinsName, EqualCoinName, Status) VALUES ('ba','A','USDT',0),('ba','B','USDT',4),('ba','C','USDT',5)");
            BaseProcess.ExecuteNonQuery("INSERT INTO CoinsHedging (ApiCodeA, ApiCodeB, CoinName, EqualCoin, Status) VALUES ('ba','hb','A','USDT',0),('ba','hb','B','USDT',2),('ba','hb','C','USDT',3)");
            // Only RuleStatus 0 is left out, so statuses 1 and 2 are enabled.
            Assert.Equal(new[] { "B", "C" }, Array.ConvertAll(new AutoShopingRule().GetEnableList(), x => x.CoinsName));
            // Status 4 counts as enabled; 0 and 5 do not.
            Assert.Equal("B", Assert.Single(new CoinsFarming().GetEnableList()).CoinsName);
            // Statuses 2 and 3 are enabled, and 0 is not.
            Assert.Equal(new[] { "B", "C" }, Array.ConvertAll(new CoinsHedging().GetEnableList(), x => x.CoinName));
        }
    }
}
