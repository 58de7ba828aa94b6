/*
 * Exercises CoinsContract, CoinsTrend and their two template classes against a SQLite file. Each
 * test gets its own temporary database: the constructor points the static BaseProcess.DbFile at a
 * new path and inserts account acc1 for api code bac, and Dispose clears the path and deletes the
 * file. Rules and trends are added through the data classes and read back. Raw SQL sets up states
 * such as profits, live positions or a missing account. Several tests act as the worker: they
 * change lists from GetEnableList or GetEnableListByIDS in memory and write them with the static
 * SaveCachedData, or cache pre-orders that reach the table only on SaveCachedPreOrderData. They
 * check what a save writes, skips, or leaves to an edit made in between.
 */
using System;
using System.IO;
using DataProcess;
using Entity;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// CoinsContract, CoinsTrend and their templates against a fresh database per test
    /// </summary>
    public class ContractTrendDataTests : IDisposable
    {
        /// <summary>
        /// A new Guid per instance keeps tests apart, because xUnit builds a new class instance for
        /// every test.
        /// </summary>
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "ixrivex-ct-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly long account;

        public ContractTrendDataTests()
        {
            // DbFile is static, so every data class used in the test reads and writes this file.
            // The tests expect a new file to come with its tables and with CoinsApi rows such as
            // bac.
            BaseProcess.DbFile = dbFile;
            // The INSERT and last_insert_rowid() run in one call, so the scalar returned is the
            // new account's ID.
            account = Convert.ToInt64(BaseProcess.ExecuteScalar("INSERT INTO CoinsAccount (AccountName, ApiCode) VALUES ('acc1', 'bac'); SELECT last_insert_rowid();"));
        }

        public void Dispose()
        {
            BaseProcess.DbFile = null;
            File.Delete(dbFile);
        }

        private CoinsContractInfo Rule(string coin, int openType, int status)
        {
            CoinsContractInfo c = new CoinsContractInfo();
            c.ApiCode = "bac";
            c.AccountID = account;
            c.CoinsName = coin;
            c.EqualCoinName = "PC";
            c.OpenType = openType;
            c.LeverageType = 20;
            c.OpenAmt = 50;
            c.MaxReinforceAmount = 200;
            c.Status = status;
            // Add reports only success, so the new row is fetched back by the highest ID. The
            // fetched object carries joined fields such as AccountName and ApiName.
            Assert.True(new CoinsContract().Add(c));
            return new CoinsContract().GetItem(Convert.ToInt64(BaseProcess.ExecuteScalar("SELECT MAX(ID) FROM CoinsContract")));
        }

        private CoinsTrendInfo Trend(string coin, int status)
        {
            CoinsTrendInfo t = new CoinsTrendInfo();
            t.ApiCode = "ba";
            t.AccountID = account;
            t.CoinsName = coin;
            t.EqualCoinName = "USDT";
            t.BuyAmt = 10;
            t.Status = status;
            Assert.True(new CoinsTrend().Add(t));
            // Trends are keyed by api code ba. The lowercase usdt here still finds the USDT row,
            // because lookups ignore case.
            return new CoinsTrend().GetItem(account, coin, "usdt");
        }

        [Fact]
        public void Contract_AddListAndGetItem()
        {
            CoinsContract cc = new CoinsContract();
            CoinsContractInfo a = Rule("BTC", 0, 0);
            Rule("ETH", 0, 1);
            Assert.Equal("acc1", a.AccountName);
            Assert.Equal("币安合约", a.ApiName);
            Assert.NotEqual(DateTime.MinValue, a.CreateTime);
            // IsExisted ignores case in coin and term but counts OpenType as part of the key.
            // BTC/PC with OpenType 0 exists; OpenType 1 does not.
            Assert.True(cc.IsExisted("bac", account, "btc", "pc", 0));
            Assert.False(cc.IsExisted("bac", account, "BTC", "PC", 1));
            // Empty strings, 0 and -1 switch a filter off, so both rules come back. The next call
            // filters by term, code, account and Status 1.
            Assert.Equal(2, cc.GetList("", "", 0, "", -1).Length);
            Assert.Equal("ETH", cc.GetList("PC", "bac", account, "", 1)[0].CoinsName);
            Assert.Empty(cc.GetList("CW", "", 0, "", -1));
            // A missing ID yields an empty object with ID 0, not null.
            Assert.Equal(0, cc.GetItem(999).ID);
        }

        [Fact]
        public void Contract_UpdateWritesSettingsButKeepsLiveState()
        {
            CoinsContract cc = new CoinsContract();
            CoinsContractInfo a = Rule("BTC", 0, 3);
            // This gives the rule a live position, price 100 and 5 contracts, that Update must
            // keep.
            cc.RewriteLocal(a, new CoinsContractInfo { PositionPrice = 100, CoinsAmt = 5 });
            // the edit form saves a new object holding only the settings
            CoinsContractInfo edit = new CoinsContractInfo { ID = a.ID, ApiCode = "bac", AccountID = account, CoinsName = "BTC", EqualCoinName = "PC", LeverageType = 10, OpenAmt = 7, ClosePercentLimit = 1.5m, PloyID = "" };
            Assert.True(cc.Update(edit));
            CoinsContractInfo b = cc.GetItem(a.ID);
            Assert.Equal(10, b.LeverageType);
            Assert.Equal(1.5m, b.ClosePercentLimit);
            // Status, position and CreateTime come from the row, not from the zeros in edit.
            Assert.Equal(3, b.Status);
            Assert.Equal(100m, b.PositionPrice);
            Assert.Equal(5m, b.CoinsAmt);
            Assert.Equal(a.CreateTime, b.CreateTime);
        }

        [Fact]
        public void Contract_StartStopLoopStopAndDelete()
        {
            CoinsContract cc = new CoinsContract();
            CoinsContractInfo a = Rule("BTC", 0, 0);
            Assert.True(cc.SetStatus(a.ID, 1));
            Assert.True(cc.SetLoopStop(a.ID, 1));
            Assert.Equal(1, cc.GetItem(a.ID).Status);
            Assert.Equal(1, cc.GetItem(a.ID).LoopStop);
            Assert.True(cc.SetStatus(a.ID, 0));
            Assert.Equal(0, cc.GetItem(a.ID).Status);
            Assert.True(cc.Delete(a.ID));
            // Deleting an ID that is already gone returns false.
            Assert.False(cc.Delete(a.ID));
            Assert.Equal(0, cc.GetItem(a.ID).ID);
        }

        [Fact]
        public void Contract_ResetClearsPositionAndFollowsLoopStop()
        {
            CoinsContract cc = new CoinsContract();
            CoinsContractInfo looping = Rule("BTC", 0, 3);
            CoinsContractInfo once = Rule("ETH", 0, 3);
            CoinsContractInfo idle = Rule("EOS", 0, 0);
            foreach (CoinsContractInfo r in new[] { looping, once, idle })
            {
                // All three get a position and a pending open order. The pre-order string stays
                // cached until SaveCachedPreOrderData writes it, and Reset must then clear it.
                cc.RewriteLocal(r, new CoinsContractInfo { PositionPrice = 10, CoinsAmt = 3, InvestAmt = 3 });
                cc.SetPreOpenData(r.ID, "9,1,o1,1");
                cc.SetStatus(r.ID, r.CoinsName == "EOS" ? 0 : 3);
            }
            CoinsContract.SaveCachedPreOrderData();
            // The second argument sets LoopStop. With 0, a running rule restarts at Status 1 with
            // its position cleared. With 1, it stops at Status 0. A rule already at 0 stays at 0.
            Assert.True(cc.Reset(looping.ID, 0));
            Assert.True(cc.Reset(once.ID, 1));
            Assert.True(cc.Reset(idle.ID, 0));
            CoinsContractInfo l = cc.GetItem(looping.ID);
            Assert.Equal(1, l.Status);
            Assert.Equal(0m, l.PositionPrice);
            Assert.Equal(0m, l.CoinsAmt);
            Assert.Equal(0m, l.InvestAmt);
            Assert.Equal("", l.PreOpenInfo.OrderID);
            Assert.Equal(0, cc.GetItem(once.ID).Status);
            Assert.Equal(1, cc.GetItem(once.ID).LoopStop);
            Assert.Equal(0, cc.GetItem(idle.ID).Status);
        }

        [Fact]
        public void Contract_OpenAmtPositionPriceForbiddenTimeAndProfits()
        {
            CoinsContract cc = new CoinsContract();
            CoinsContractInfo a = Rule("BTC", 0, 3);
            // ProfitsAmt is set on every row by SQL. ClearProfitTotal returns the number of rows
            // it cleared, here 1.
            BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET ProfitsAmt=4.5");
            DateTime end = new DateTime(2021, 3, 4, 5, 6, 7);
            Assert.True(cc.UpdateOpenAmt(a.ID, 12.5m));
            Assert.True(cc.UpdatePositionPrice(a.ID, 201.5m));
            Assert.True(cc.UpdateForbiddenEndTime(a.ID, end));
            Assert.Equal(1, cc.ClearProfitTotal());
            CoinsContractInfo b = cc.GetItem(a.ID);
            Assert.Equal(12.5m, b.OpenAmt);
            Assert.Equal(201.5m, b.PositionPrice);
            // The forbidden end time must round-trip to the second.
            Assert.Equal(end, b.ForbiddenEndTime);
            Assert.Equal(0m, b.ProfitsAmt);
        }

        [Fact]
        public void Contract_RewriteLocalTakesRemotePosition()
        {
            CoinsContract cc = new CoinsContract();
            CoinsContractInfo a = Rule("BTC", 0, 1);
            // This BTC/PC price row supplies the 0.001 contract size that RewriteLocal multiplies
            // by.
            Assert.True(new CoinsPrice().Add("bac", "BTC", "PC", "BTCUSDT", 0.001m, 2, 0, "USDT", 0, "", 0));
            // The rule is waiting at Status 1 and receives a remote position, so it must move to
            // holding, Status 3. The InvestAmt of 0.6 passed in is not kept.
            Assert.True(cc.RewriteLocal(a, new CoinsContractInfo { PositionPrice = 201.5m, CoinsAmt = 30, InstrumentID = "BTCUSDT", InvestAmt = 0.6m }));
            CoinsContractInfo b = cc.GetItem(a.ID);
            Assert.Equal(3, b.Status);
            Assert.Equal(201.5m, b.PositionPrice);
            Assert.Equal(30m, b.CoinsAmt);
            Assert.Equal("BTCUSDT", b.InstrumentID);
            // the position's value in the settle coin (30 contracts of 0.001 BTC at 201.5), not the exchange's margin
            Assert.Equal(6.045m, b.InvestAmt);
            // A first position stamps PositionTime with the current time.
            Assert.True((DateTime.Now - b.PositionTime).TotalMinutes < 1);
            // a rule already holding keeps its open time
            BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET PositionTime='2020-01-01 00:00:00.000' WHERE ID=@p0", a.ID);
            cc.RewriteLocal(b, new CoinsContractInfo { PositionPrice = 190, CoinsAmt = 40 });
            Assert.Equal(new DateTime(2020, 1, 1), cc.GetItem(a.ID).PositionTime);
            // 40 × 0.001 × 190 = 7.6, so InvestAmt is recomputed from the new remote position.
            Assert.Equal(7.6m, cc.GetItem(a.ID).InvestAmt);
        }

        [Fact]
        public void Contract_EnableListsNeedAccountAndExchange()
        {
            CoinsContract cc = new CoinsContract();
            CoinsContractInfo idle = Rule("BTC", 0, 0);
            CoinsContractInfo waiting = Rule("ETH", 0, 1);
            CoinsContractInfo holding = Rule("EOS", 1, 3);
            CoinsContractInfo closing = Rule("LTC", 0, 4);
            CoinsContractInfo orphan = Rule("XRP", 0, 1);
            BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET AccountID=999 WHERE ID=@p0", orphan.ID);
            // Statuses 0, 1, 3 and 4 are all enabled, and the list comes in ID order. The rule
            // whose account 999 does not exist is left out.
            Assert.Equal(new long[] { idle.ID, waiting.ID, holding.ID, closing.ID }, Array.ConvertAll(cc.GetEnableList(), r => r.ID));
            // The sync list keeps only waiting (1) and holding (3) rules.
            Assert.Equal(new long[] { waiting.ID, holding.ID }, Array.ConvertAll(cc.GetEnableForSyncList(), r => r.ID));
            // The ID list is comma separated. The orphan and the non-number x are dropped, and an
            // empty string gives an empty array.
            Assert.Equal(new long[] { idle.ID, holding.ID }, Array.ConvertAll(cc.GetEnableListByIDS(idle.ID + "," + holding.ID + "," + orphan.ID + ",x"), r => r.ID));
            Assert.Empty(cc.GetEnableListByIDS(""));
            // an exchange cleared from CoinsApi takes its rules out of the enable lists
            BaseProcess.ExecuteNonQuery("DELETE FROM CoinsApi WHERE ApiCode='bac'");
            Assert.Empty(cc.GetEnableList());
            // GetList does not need the CoinsApi row, so all five rules still list.
            Assert.Equal(5, cc.GetList("", "", 0, "", -1).Length);
        }

        [Fact]
        public void Contract_SaveCachedDataWritesWhatTheWorkerChangedButNotOverAReset()
        {
            CoinsContract cc = new CoinsContract();
            CoinsContractInfo a = Rule("BTC", 0, 1), b = Rule("ETH", 0, 3);
            // B starts with a position and a checkpoint, so the reset below has something to
            // clear.
            BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET CoinsAmt=3, InvestAmt=30, CheckPointPrice=9, CheckPointTime=@p1 WHERE ID=@p0", b.ID, DateTime.Now);
            // work holds the worker's copies in ID order: work[0] is A and work[1] is B. The
            // changes below stay in memory until SaveCachedData.
            CoinsContractInfo[] work = cc.GetEnableListByIDS(a.ID + "," + b.ID);
            work[0].CurrentPrice = 123.4m;
            work[0].LastMessage = "checked";
            work[1].CurrentPrice = 9.5m;
            work[1].CheckPointPrice = 9.5m;
            work[1].CoinsAmt = 4;
            // during the pass the user edits A's open amount and resets B
            Assert.True(cc.UpdateOpenAmt(a.ID, 7));
            Assert.True(cc.Reset(b.ID, 0));
            // Only A is written. Its CurrentPrice and LastMessage are saved next to the user's
            // OpenAmt of 7. B's reset wins over the worker's CoinsAmt of 4 and checkpoint of 9.5.
            Assert.Equal(1, CoinsContract.SaveCachedData());
            CoinsContractInfo ra = cc.GetItem(a.ID), rb = cc.GetItem(b.ID);
            Assert.Equal(new object[] { 123.4m, "checked", 7m, 1 }, new object[] { ra.CurrentPrice, ra.LastMessage, ra.OpenAmt, ra.Status });
            Assert.Equal(new object[] { 1, 0m, 0m, 0m, DateTime.MinValue }, new object[] { rb.Status, rb.CoinsAmt, rb.InvestAmt, rb.CheckPointPrice, rb.CheckPointTime });
            // A second save finds nothing pending and writes 0 rows.
            Assert.Equal(0, CoinsContract.SaveCachedData());
        }

        [Fact]
        public void Contract_PreOrderDataIsWrittenOncePerPass()
        {
            CoinsContract cc = new CoinsContract();
            CoinsContractInfo a = Rule("BTC", 0, 3);
            // The asserts read these fields as price first, order id third and order type fourth.
            // Open and close data are kept apart.
            cc.SetPreOpenData(a.ID, "196,15,o1,1");
            cc.SetPreCloseData(a.ID, "210,30,o2,3");
            // Until the cache is saved, the row has no pre-open data.
            Assert.Null(cc.GetItem(a.ID).PreOpenData);
            // The cached open and close count as two writes.
            Assert.Equal(2, CoinsContract.SaveCachedPreOrderData());
            CoinsContractInfo b = cc.GetItem(a.ID);
            Assert.Equal("o1", b.PreOpenInfo.OrderID);
            Assert.Equal(196m, b.PreOpenInfo.OrderPrice);
            Assert.Equal(3, b.PreCloseInfo.OrderType);
            // The save empties the cache, so a second save writes nothing.
            Assert.Equal(0, CoinsContract.SaveCachedPreOrderData());
        }

        [Fact]
        public void Contract_PloyFollowLinks()
        {
            CoinsContract cc = new CoinsContract();
            CoinsContractInfo a = Rule("BTC", 0, 1);
            CoinsContractInfo b = Rule("ETH", 1, 1);
            CoinsContractInfo c = Rule("EOS", 0, 1);
            // Matching ignores the case of the coin but not OpenType. BTC with OpenType 0 takes
            // ploy 12; OpenType 1 matches no rule, so the call returns false.
            Assert.True(cc.SetPloyID("bac", account, "btc", "PC", 0, 12));
            Assert.False(cc.SetPloyID("bac", account, "BTC", "PC", 1, 12));
            cc.SetPloyID("bac", account, "ETH", "PC", 1, 15);
            cc.SetPloyID("bac", account, "EOS", "PC", 0, 17);
            Assert.Equal(a.ID, cc.GetListByPloyID("12")[0].ID);
            // An empty ploy ID matches nothing.
            Assert.Empty(cc.GetListByPloyID(""));
            Assert.True(cc.DisablePloyFollow("15"));
            Assert.Equal("", cc.GetItem(b.ID).PloyID);
            // only the ploys still on the server stay linked
            Assert.True(cc.DisablePloyFollowByPloyIDS("'12','99'"));
            Assert.Equal("12", cc.GetItem(a.ID).PloyID);
            Assert.Equal("", cc.GetItem(c.ID).PloyID);
            Assert.False(cc.DisablePloyFollowByPloyIDS(""));
            // Ploy ID 0 clears the link to an empty string.
            Assert.True(cc.SetPloyID("bac", account, "BTC", "PC", 0, 0));
            Assert.Equal("", cc.GetItem(a.ID).PloyID);
        }

        [Fact]
        public void Contract_IsEqualScalesAmountsByOpenAmt()
        {
            CoinsContractTemplateInfo t = new CoinsContractTemplateInfo { OpenAmt = 100, MaxReinforceAmount = 400, DropAmt = 30, ClosePercentLimit = 1.2m, ReinforceConfigJson = "0:2:5:1", LoopStop = 1 };
            CoinsContractInfo r = new CoinsContractInfo { OpenAmt = 50, MaxReinforceAmount = 200, DropAmt = 15, ClosePercentLimit = 1.2m, ReinforceConfigJson = "0:2:5:1", IndicatorName = null };
            CoinsContract cc = new CoinsContract();
            // The template's amounts are scaled by the rule's OpenAmt over the template's: 50/100
            // turns 400 into 200 and 30 into 15, matching the rule. The template's LoopStop of 1
            // and the rule's null IndicatorName do not break equality.
            Assert.True(cc.IsEqual(t, r));
            r.MaxReinforceAmount = 400;
            // 400 no longer equals the scaled 200.
            Assert.False(cc.IsEqual(t, r));
            r.MaxReinforceAmount = 200;
            r.ReinforceConfigJson = "";
            // A different ReinforceConfigJson alone makes the two unequal.
            Assert.False(cc.IsEqual(t, r));
            // a template without OpenAmt compares amounts as they are
            t.OpenAmt = 0;
            r.ReinforceConfigJson = "0:2:5:1";
            r.MaxReinforceAmount = 400;
            r.DropAmt = 30;
            // Unscaled, 400 and 30 match the rule directly.
            Assert.True(cc.IsEqual(t, r));
        }

        [Fact]
        public void Trend_AddListUpdateAndBatchUpdate()
        {
            CoinsTrend ct = new CoinsTrend();
            CoinsTrendInfo a = Trend("BTC", 0);
            CoinsTrendInfo b = Trend("ETH", 1);
            Assert.Equal("acc1", a.AccountName);
            Assert.True(ct.IsExisted("ba", account, "btc", "usdt"));
            Assert.False(ct.IsExisted("ba", account, "BTC", "BTC"));
            // The last argument matches part of the coin name, so ET finds ETH only.
            Assert.Equal(new long[] { b.ID }, Array.ConvertAll(ct.GetList("USDT", "ba", account, "ET"), r => r.ID));
            Assert.Equal(0, ct.GetItem(account, "BTC", "BTC").ID);
            // These live fields are set by SQL, and Update must leave them alone.
            BaseProcess.ExecuteNonQuery("UPDATE CoinsTrend SET BuyPrice=2, CoinsAmt=5 WHERE ID=@p0", b.ID);
            b.SellPercentLimit = 3;
            b.BuyIndicators = ",MACD,";
            Assert.True(ct.Update(b));
            CoinsTrendInfo b2 = ct.GetItem(b.ID);
            Assert.Equal(3m, b2.SellPercentLimit);
            Assert.Equal(",MACD,", b2.BuyIndicators);
            Assert.Equal(2m, b2.BuyPrice);
            Assert.Equal(5m, b2.CoinsAmt);
            CoinsTrendInfo bat = new CoinsTrendInfo { ApiCode = "ba", AccountID = account, EqualCoinName = "USDT", BuyAmt = 33, ReinforceTimes = 4 };
            // UpdateBat writes the batch settings to every trend with that code, account and quote
            // coin, and returns the row count, 2. Each trend keeps its own coin and Status.
            Assert.Equal(2, ct.UpdateBat(bat));
            Assert.Equal(33m, ct.GetItem(a.ID).BuyAmt);
            Assert.Equal("BTC", ct.GetItem(a.ID).CoinsName);
            Assert.Equal(1, ct.GetItem(b.ID).Status);
            // No trend quotes BTC, so nothing is updated.
            Assert.Equal(0, ct.UpdateBat(new CoinsTrendInfo { ApiCode = "ba", AccountID = account, EqualCoinName = "BTC" }));
        }

        [Fact]
        public void Trend_StatusResetAndDelete()
        {
            CoinsTrend ct = new CoinsTrend();
            CoinsTrendInfo a = Trend("BTC", 0);
            CoinsTrendInfo b = Trend("ETH", 0);
            Assert.True(ct.SetStatus(a.ID, (int)EnumCoinsTrendStatus.运行));
            // SetStatus stores EnumCoinsTrendStatus.运行 as TrendStatus.PendingBuy.
            Assert.Equal((int)TrendStatus.PendingBuy, ct.GetItem(a.ID).Status);
            // Every trend is pushed to Status 5 with holdings and profit before the reset, and B
            // is then set to 暂停.
            BaseProcess.ExecuteNonQuery("UPDATE CoinsTrend SET Status=5, BuyPrice=2, CoinsAmt=5, InvestAmt=10, HasReinforceTimes=2, ProfitsAmt=1");
            ct.SetStatus(b.ID, (int)EnumCoinsTrendStatus.暂停);
            // ResetAll clears holdings, buy price and reinforce count but keeps ProfitsAmt. A
            // comes back to 1 from 5, while B, set to 暂停, comes out at 0.
            Assert.True(ct.ResetAll(a.ID));
            Assert.True(ct.ResetAll(b.ID));
            CoinsTrendInfo a2 = ct.GetItem(a.ID);
            Assert.Equal(1, a2.Status);
            Assert.Equal(0m, a2.CoinsAmt);
            Assert.Equal(0m, a2.BuyPrice);
            Assert.Equal(0, a2.HasReinforceTimes);
            Assert.Equal(1m, a2.ProfitsAmt);
            Assert.Equal(0, ct.GetItem(b.ID).Status);
            Assert.True(ct.Delete(b.ID));
            Assert.Equal(0, ct.GetItem(b.ID).ID);
        }

        [Fact]
        public void Trend_EnableListSkipsPausedAndSavesWorkerChanges()
        {
            CoinsTrend ct = new CoinsTrend();
            Trend("BTC", 0);
            CoinsTrendInfo running = Trend("ETH", 1);
            CoinsTrendInfo done = Trend("EOS", 5);
            // Status 0 is left out. Status 1 and 5 both list, in ID order.
            CoinsTrendInfo[] list = ct.GetEnableList();
            Assert.Equal(new long[] { running.ID, done.ID }, Array.ConvertAll(list, r => r.ID));
            list[0].CurrentPrice = 2.5m;
            list[0].Status = (int)TrendStatus.PendingSell;
            ct.Update(ct.GetItem(running.ID)); // a settings save in between writes no live state
            // Only the trend the worker changed is written, and the PendingSell it set reads back
            // as 3.
            Assert.Equal(1, CoinsTrend.SaveCachedData());
            Assert.Equal(3, ct.GetItem(running.ID).Status);
            Assert.Equal(2.5m, ct.GetItem(running.ID).CurrentPrice);
        }

        [Fact]
        public void Trend_PloyFollowAndIsEqual()
        {
            CoinsTrend ct = new CoinsTrend();
            CoinsTrendInfo a = Trend("BTC", 1);
            Assert.True(ct.SetPloyID("ba", account, "BTC", "USDT", 21));
            // GetItemByPloyID returns the linked trend, or an object with ID 0 when no trend has
            // that ploy.
            Assert.Equal(a.ID, ct.GetItemByPloyID("21").ID);
            Assert.Single(ct.GetListByPloyID("21"));
            Assert.Equal(0, ct.GetItemByPloyID("22").ID);
            Assert.True(ct.DisablePloyFollow("21"));
            Assert.Equal("", ct.GetItem(a.ID).PloyID);
            CoinsTrendTemplateInfo t = new CoinsTrendTemplateInfo { SellPercentLimit = 3, ReinforceTimes = 2, BuyIndicators = null, BuyAmt = 99 };
            CoinsTrendInfo r = new CoinsTrendInfo { SellPercentLimit = 3, ReinforceTimes = 2, BuyIndicators = "", BuyAmt = 10 };
            // Null and empty BuyIndicators compare equal, and BuyAmt takes no part. A different
            // ReinforceTimes makes the two unequal.
            Assert.True(ct.IsEqual(t, r));
            r.ReinforceTimes = 3;
            Assert.False(ct.IsEqual(t, r));
        }

        [Fact]
        public void Templates_AddGetUpdateDelete()
        {
            CoinsContractTemplate cct = new CoinsContractTemplate();
            Assert.True(cct.Add(new CoinsContractTemplateInfo { TemplateName = "c1", CoinsName = "BTC", LeverageType = 20, OpenAmt = 1 }));
            CoinsContractTemplateInfo c = cct.GetList()[0];
            Assert.Equal("c1", c.TemplateName);
            // Update writes the new name and leverage but keeps CreateTime.
            Assert.True(cct.Update(new CoinsContractTemplateInfo { ID = c.ID, TemplateName = "c2", LeverageType = 10 }));
            Assert.Equal("c2", cct.GetItem(c.ID).TemplateName);
            Assert.Equal(c.CreateTime, cct.GetItem(c.ID).CreateTime);
            Assert.True(cct.Delete(c.ID));
            // After Delete, GetItem gives an empty object with ID 0.
            Assert.Equal(0, cct.GetItem(c.ID).ID);

            CoinsTrendTemplate ctt = new CoinsTrendTemplate();
            Assert.True(ctt.Add(new CoinsTrendTemplateInfo { TemplateName = "t1", BuyIndicators = ",RSI,", SellPercentLimit = 2.5m }));
            CoinsTrendTemplateInfo t = ctt.GetList()[0];
            Assert.Equal(2.5m, t.SellPercentLimit);
            t.TemplateName = "t2";
            Assert.True(ctt.Update(t));
            Assert.Equal("t2", ctt.GetItem(t.ID).TemplateName);
            Assert.True(ctt.Delete(t.ID));
            // The trend template list is empty again once its one row is deleted.
            Assert.Empty(ctt.GetList());
        }
    }
}
