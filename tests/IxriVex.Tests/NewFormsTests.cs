/*
 * Drives the program's WinForms dialogs through their designer-named controls. FormDriver finds
 * controls, clicks buttons, answers message boxes and pumps the message loop. Each test instance
 * points BaseProcess.DbFile at its own temporary database, seeds rows through the data classes or
 * BaseProcess.InsertEntity, opens a form, then checks its controls, its DialogResult and what it
 * saved. A click that opens a message box would block, so Messages runs a WinForms timer that
 * closes open boxes and collects their text. VendorFixture points the vendor address at the local
 * server, which the register form calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataProcess;
using Entity;
using FuncUtility;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// Drives forms through their controls, and answers the message boxes they show (Mono's MessageBox).
    /// </summary>
    internal static class FormDriver
    {
        /// <summary>
        /// The control the designer named so
        /// </summary>
        public static T Find<T>(this Control parent, string name) where T : Control
        {
            // Searches every nested control. Single throws if the name is missing or appears
            // twice, so a renamed control fails the test at once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Press(this Control parent, string button)
        {
            // PerformClick runs the Click handlers on this thread before returning. A handler that
            // shows a modal box blocks here until the box is answered, which is why such clicks go
            // through Messages.
            parent.Find<Button>(button).PerformClick();
        }

        /// <summary>
        /// Answers every open message box with its first button (OK) and adds its text to texts
        /// </summary>
        public static void AnswerMessageBoxes(List<string> texts)
        {
            // OpenForms is copied to a list first, because clicking a box closes it and would
            // change the collection during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Matched by type name, and only visible boxes are taken, so a box that is already
                // closing is not clicked again.
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    // The text is read from the private msgbox_text field by reflection. If that
                    // field is absent, GetField returns null and GetValue throws.
                    texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    // For an OK box the first button is OK; for other button sets it is whichever
                    // button the form lists first.
                    f.Controls.OfType<Button>().First().PerformClick();
                }
            }
        }

        /// <summary>
        /// Runs the action, answering the message boxes it shows; returns their texts
        /// </summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            // A WinForms timer ticks on the UI thread inside the modal loop a message box runs, so
            // it can close boxes while action() is blocked. Disposing it at the end of the using
            // block stops further ticks.
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer())
            {
                // Ticks every 100 ms, so a box waits at most about that long before it is
                // answered.
                answer.Interval = 100;
                answer.Tick += delegate { AnswerMessageBoxes(texts); };
                answer.Start();
                action();
            }
            // The texts are in the order the boxes were answered; an action that shows no box
            // returns an empty list.
            return texts;
        }

        /// <summary>
        /// Runs the message loop until done() or the time is up
        /// </summary>
        public static void Pump(Func<bool> done, int milliseconds)
        {
            // done is checked before each pass, so a condition that already holds returns at once.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                // DoEvents lets form timers and handlers run while the test waits; the 20 ms sleep
                // keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// The program's forms, each driven through its own controls against a fresh database.
    /// </summary>
    public class NewFormsTests : IClassFixture<VendorFixture>, IDisposable
    {
        /// <summary>
        /// A new file name for each test instance, so every form test starts from an empty
        /// database.
        /// </summary>
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "newforms_" + Guid.NewGuid().ToString("N") + ".db");

        /// <summary>
        /// The fixture is taken only so this class shares VendorFixture's server addresses.
        /// </summary>
        public NewFormsTests(VendorFixture fixture)
        {
            BaseProcess.DbFile = dbFile;
        }

        public void Dispose()
        {
            // DbFile is cleared before the file is deleted, so the static setting does not point
            // at a removed file.
            BaseProcess.DbFile = null;
            File.Delete(dbFile);
        }

        [Fact]
        public void RegisterShowsTheServersRefusalAndSavesNoToken()
        {
            // BaseDomain is the stand-in's /vendor/ route (VendorFixture), which issues no token
            using (FrmRegister form = new FrmRegister("13800000000"))
            {
                form.Show();
                // A code is filled in so that Confirm reaches the server. The server's refusal is
                // the one message box shown.
                form.Find<TextBox>("txtSmsCode").Text = "123456";
                List<string> texts = FormDriver.Messages(delegate { form.Press("btnConfirm"); });

                Assert.Equal(new[] { "This server issues no licence, sign-in or verification code." }, texts);
                // The form stays open, no access token is saved and the program stays
                // unregistered.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("", BaseProcess.GetAccessToken().TokenString);
                Assert.False(BaseProcess.IsRegisted);
            }
        }

        [Fact]
        public void RegisterInfoShowsExpiryAndPoints()
        {
            // The expiry is stored as Unix time. The label shows it in local time, so the expected
            // text is converted the same way.
            DateTime expiry = new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            BaseProcess.TALLETORExpireTime = Utils.Unix_TimeStamp(expiry);
            BaseProcess.TALLETORPoint = 25000;
            try
            {
                using (FrmRegisterInfo form = new FrmRegisterInfo())
                {
                    Assert.Equal(expiry.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss"), form.Find<Label>("lblExpireTime").Text);
                    Assert.Equal("25000点", form.Find<Label>("lblPointBalance").Text);
                    // LocalizeString goes through the current language table, so the expected text
                    // follows whatever language is set.
                    Assert.Equal(BaseProcess.LocalizeString("普通会员"), form.Find<Label>("lblVIPLevel").Text);
                }
            }
            finally
            {
                // The expiry and points are static, so they are reset even when an assert fails.
                BaseProcess.TALLETORExpireTime = 0;
                BaseProcess.TALLETORPoint = 0;
            }
        }

        [Fact]
        public void OPConfirmNamesTheOperationAndConfirms()
        {
            using (FrmOPConfirm form = new FrmOPConfirm("全部初始化"))
            {
                form.Show();
                // The label names the operation passed to the constructor.
                Assert.Contains("全部初始化", form.Find<Label>("lblOperation").Text);
                form.Press("btnConfirm");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void SROPReturnsTheEditedRowAndRefusesAnEmptyOne()
        {
            // The constructor values map to reinforceFeeType, reinforceRate, reinforcePercent and
            // reinforcePercentBack.
            using (FrmSROP form = new FrmSROP(1, 150m, 2.5m, 0.5m))
            {
                form.Show();
                // Only the percent is edited: 2.5 becomes 3, and the other three values come back
                // as passed in.
                form.Find<TextBox>("txtReinforcePercent").Text = "3";
                form.Press("btnSave");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new object[] { 1, 150m, 3m, 0.5m }, new object[] { form.reinforceFeeType, form.reinforceRate, form.reinforcePercent, form.reinforcePercentBack });
            }
            // Built without values, the form's Save shows one message and leaves the form open.
            using (FrmSROP form = new FrmSROP())
            {
                form.Show();
                Assert.Single(FormDriver.Messages(delegate { form.Press("btnSave"); }));
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void SystemErrorShowsAndLogsTheException()
        {
            using (FrmSystemError form = new FrmSystemError(new InvalidOperationException("disk gone 7731")))
            {
                Assert.Contains("disk gone 7731", form.Find<TextBox>("txtError").Text);
                Assert.Contains("disk gone 7731", File.ReadAllText(Utils.GetMapPath("error.log")));
            }
        }

        [Fact]
        public void TemplateSelectReturnsTheChosenSpotTemplate()
        {
            foreach (string name in new[] { "T1", "T2" })
            {
                // Only T2 has LoopStop 1, so the two rows must show different loop names.
                new CoinsRuleTemplate().Add(new CoinsRuleTemplateInfo { CoinsTemplateName = name, EqualCoinName = "USDT", LoopStop = name == "T2" ? 1 : 0 });
            }
            using (FrmTemplateSelect form = new FrmTemplateSelect())
            {
                form.Show();
                DataGridView grid = form.Find<DataGridView>("dgvList");
                // the loop column (循环机制) reads the template's LoopStop
                Assert.Equal(new object[] { "无限循环", "循环后停止" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["LoopStopName"].Value).ToArray());
                // Row 1 is T2; Result is the template behind the selected row.
                grid.Rows[1].Selected = true;
                form.Press("btnConfirm");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("T2", form.Result.CoinsTemplateName);
            }
        }

        [Fact]
        public void ContractTemplateSelectReturnsTheChosenContractTemplate()
        {
            new CoinsContractTemplate().Add(new CoinsContractTemplateInfo { TemplateName = "C1", LeverageType = 20 });
            using (FrmContractTemplateSelect form = new FrmContractTemplateSelect())
            {
                form.Show();
                // The only template is selected, and Result carries its name and leverage.
                form.Find<DataGridView>("dgvList").Rows[0].Selected = true;
                form.Press("btnConfirm");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new object[] { "C1", 20 }, new object[] { form.Result.TemplateName, form.Result.LeverageType });
            }
        }

        [Fact]
        public void SwitchTemplateRefusesThePlaceholderAndReturnsTheChosenTemplate()
        {
            new CoinsRuleTemplate().Add(new CoinsRuleTemplateInfo { CoinsTemplateName = "T1" });
            using (FrmSwitchTemplate form = new FrmSwitchTemplate("ETH/USDT;BTC/USDT"))
            {
                form.Show();
                // The combo starts on a placeholder at index 0, so saving at once shows one
                // message and keeps the form open.
                Assert.Single(FormDriver.Messages(delegate { form.Press("btnSave"); }));
                Assert.Equal(DialogResult.None, form.DialogResult);
                // Index 1 is the first template, the one GetList returns first.
                form.Find<ComboBox>("cbxSwitchTemplate").SelectedIndex = 1;
                form.Press("btnSave");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new CoinsRuleTemplate().GetList("")[0].ID, form.TemplateID);
            }
        }

        [Fact]
        public void ContractSwitchTemplateReturnsTheChosenTemplate()
        {
            new CoinsContractTemplate().Add(new CoinsContractTemplateInfo { TemplateName = "C1" });
            using (FrmContractSwitchTemplate form = new FrmContractSwitchTemplate("X20|BTC"))
            {
                form.Show();
                // As in the spot form, index 0 is a placeholder and index 1 is the first template.
                form.Find<ComboBox>("cbxSwitchTemplate").SelectedIndex = 1;
                form.Press("btnSave");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new CoinsContractTemplate().GetList()[0].ID, form.TemplateID);
            }
        }

        [Fact]
        public void ContractOpenRecordsListsOnlyThatRoundsOpenings()
        {
            // openings (RecordType 2) and a closing of round G1, an opening of round G2
            foreach (object[] r in new[] { new object[] { "G1", 2 }, new object[] { "G1", 3 }, new object[] { "G2", 2 }, new object[] { "G1", 2 } })
            {
                BaseProcess.InsertEntity("CoinsRecord", new CoinsRecordInfo { RecordGID = (string)r[0], RecordType = (int)r[1] });
            }
            using (FrmContractOpenRecords form = new FrmContractOpenRecords("G1"))
            {
                form.Show();
                DataGridView grid = form.Find<DataGridView>("dgvList");
                Assert.Equal(new[] { "1", "4" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["ID"].Value.ToString()).ToArray());
            }
        }

        [Fact]
        public void ClosePositionBatHandsTheIdsToTheWorkersUntilAllAreClosed()
        {
            // Two contracts with Status 3 and 2, each read back after insertion so their IDs are
            // known.
            CoinsContractInfo[] contracts = new[] { 3, 2 }.Select(status =>
                new CoinsContract().GetItem(BaseProcess.InsertEntity("CoinsContract", new CoinsContractInfo { Status = status }))).ToArray();
            try
            {
                using (FrmContractClosePositionBat form = new FrmContractClosePositionBat(contracts))
                {
                    form.Show();
                    form.Press("btnConfirm");
                    // Confirm hands the IDs to the static FrmCoinsContract.BatClosePositionIDS,
                    // comma-joined in the order given.
                    Assert.Equal(contracts[0].ID + "," + contracts[1].ID, FrmCoinsContract.BatClosePositionIDS);

                    // the form rereads the rules every 2 s: one still holding a position keeps it open
                    BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET Status=1 WHERE ID=@p0", contracts[0].ID);
                    // Pumping for 2.5 s lets at least one 2 s reread run.
                    FormDriver.Pump(() => false, 2500);
                    Assert.Equal(DialogResult.None, form.DialogResult);

                    BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET Status=0 WHERE ID=@p0", contracts[1].ID);
                    // With the statuses now 1 and 0, the next reread finishes the batch: one box
                    // is answered and the form closes with OK within 5 s.
                    List<string> texts = FormDriver.Messages(() => FormDriver.Pump(() => form.DialogResult != DialogResult.None, 5000));
                    Assert.Equal(new[] { BaseProcess.LocalizeString("平仓完成") }, texts);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            }
            finally
            {
                // BatClosePositionIDS is static, so it is cleared even when an assert fails.
                FrmCoinsContract.BatClosePositionIDS = "";
            }
        }

        [Fact]
        public void SetPositionDataReturnsTheEditedRow()
        {
            using (FrmSetPositionData form = new FrmSetPositionData(2, "1.5", "200"))
            {
                form.Show();
                // Only the amount is edited: 2 becomes 3, and the price 200 comes back unchanged.
                form.Find<TextBox>("txtAmt").Text = "3";
                form.Press("btnConfirm");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new[] { 3m, 200m }, new[] { form.Amt, form.Price });
            }
        }

        [Fact]
        public void SetRuleTagTagsOnlyTheChosenRulesAndOffersTheTagAfterwards()
        {
            // Three untagged rules; only the first and last are passed to the form.
            long[] ids = Enumerable.Range(0, 3).Select(i => BaseProcess.InsertEntity("CoinsRule", new CoinsRuleInfo())).ToArray();
            using (FrmSetRuleTag form = new FrmSetRuleTag("ETH/USDT;BTC/USDT", new[] { ids[0], ids[2] }))
            {
                form.Show();
                // The tag is typed into the combo's text, not picked from its list.
                form.Find<ComboBox>("cboRuleTag").Text = "grp";
                form.Press("btnSave");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The rule left out keeps an empty tag.
            Assert.Equal(new[] { "grp", "", "grp" }, ids.Select(id => new CoinsRule().GetItem(id).RuleTag).ToArray());
            using (FrmSetRuleTag form = new FrmSetRuleTag("ETH/USDT", new[] { ids[1] }))
            {
                // A new form lists the tags already in use, so grp is offered for the untagged
                // rule.
                Assert.Equal(new object[] { "grp" }, form.Find<ComboBox>("cboRuleTag").Items.Cast<object>().ToArray());
            }
        }

        [Fact]
        public void ProfitsReportCountsAQuoteCoinOnceWhateverItsCase()
        {
            foreach (string coin in new[] { "USDT", "usdt" })
            {
                // The same quote coin in two cases, each record with profit 1.5.
                BaseProcess.InsertEntity("CoinsRecord", new CoinsRecordInfo { ApiCode = "ba", CoinsName = "BTC", EqualCoinName = coin, Status = 2, ProfitsAmt = 1.5m, CreateTime = DateTime.Now });
            }
            using (FrmProfitsReport form = new FrmProfitsReport())
            {
                form.Show();
                DataGridViewRow total = Assert.Single(form.Find<DataGridView>("dgvList").Rows.Cast<DataGridViewRow>(), row => (string)row.Cells["DateString"].Value == BaseProcess.LocalizeString("合计"));
                // The total row merges both cases into one quote coin: 1.5 + 1.5 = 3 over 2 bills.
                Assert.Equal(new object[] { 3m, 2 }, new[] { total.Cells["ProfitsAmt"].Value, total.Cells["BillCount"].Value });
            }
        }

        [Fact]
        public void RobotConfigDeletingTheLastPairKeepsNoPairAndStillStops()
        {
            long account = BaseProcess.InsertEntity("CoinsAccount", new CoinsAccountInfo { AccountName = "main", ApiCode = "ba" });
            CoinsRobotConfig robot = new CoinsRobotConfig();
            // AccountIDS holds one account:quote pair between commas.
            Assert.True(robot.Add(new CoinsRobotConfigInfo { AccountIDS = "," + account + ":USDT,", CoinPercent = 80, BanCoins = "", RuleConfig = "" }));
            Assert.True(robot.SetWorkStatus(1));
            using (FrmRobotConfig form = new FrmRobotConfig())
            {
                form.Show();
                form.Find<DataGridView>("dgvList").Rows[0].Selected = true;
                // Deleting the only pair stores AccountIDS as "", with no separators left behind.
                form.Press("btnDeleteRobot");
                Assert.Equal("", robot.GetItem().AccountIDS);
                // On a working robot the operation button shows one box, and afterwards IsWorking
                // is 0.
                Assert.Equal(new[] { "操作成功，请耐心等待约30秒" }, FormDriver.Messages(delegate { form.Press("btnOperation"); }));
            }
            Assert.Equal(0, robot.GetItem().IsWorking);
        }

        [Fact]
        public void TrendModifyBuyAmtSavesTheAmountAndLeavesTheStateAlone()
        {
            // Status 2 is checked after saving to show that the form changed only BuyAmt.
            long id = BaseProcess.InsertEntity("CoinsTrend", new CoinsTrendInfo { BuyAmt = 10, Status = 2 });
            using (FrmCoinsTrendModifyBuyAmt form = new FrmCoinsTrendModifyBuyAmt(new CoinsTrend().GetItem(id)))
            {
                form.Show();
                form.Find<TextBox>("txtBuyAmt").Text = "50";
                // Confirm shows one success box and closes the form with OK.
                Assert.Equal(new[] { BaseProcess.LocalizeString("修改成功") }, FormDriver.Messages(delegate { form.Press("btnConfirm"); }));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            CoinsTrendInfo saved = new CoinsTrend().GetItem(id);
            Assert.Equal(new object[] { 50m, 2 }, new object[] { saved.BuyAmt, saved.Status });
        }
    }
}
