/*
 * Edits and stores the single robot config and switches trading on and off. The constructor reads
 * the stored config once through CoinsRobotConfig.GetItem, fills the exchange, account,
 * quote-coin, indicator and coin-level lists, and rebuilds the grid from the stored account and
 * quote-coin pairs. Adding or deleting a row calls SaveGrid, which builds a new
 * CoinsRobotConfigInfo from the grid and the other controls and passes it to CoinsRobotConfig.Add.
 * The operation button saves the same way, reads the config back and toggles its working status. A
 * background thread started on Load polls BaseProcess.RobotMessageList every two seconds and
 * marshals the joined messages onto the report box.
 */
using ControlLibs;
using DataProcess;
using Entity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace IxriVex
{
    /// <summary>
    /// Edits the single robot config: the list of account and quote-coin pairs, indicator, coin
    /// selection, fund percentage and blacklist, and switches trading on and off.
    /// </summary>
    public class FrmRobotConfig : BaseForm
    {
        /// <summary>
        /// Released in Dispose, but InitializeComponent never assigns it, so it stays null and
        /// Dispose's null check skips it.
        /// </summary>
        private IContainer components = null;
        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnJoinRobot;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.PanelEx.PanelEx panelEx2;
        private ControlLibs.PanelEx.PanelEx panelEx3;
        private ControlLibs.ButtonEx.ButtonEx btnDeleteRobot;
        /// <summary>
        /// The grid is the form's working copy of the pairs; the add, delete and save code all look
        /// up cells by the column names ID and EqualCoinName, so renaming those columns breaks
        /// every lookup.
        /// </summary>
        private ControlLibs.DataGridViewNiceEx.DataGridViewNiceEx dgvList;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx1;
        private ControlLibs.TextBoxEx.TextBoxEx txtReport;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboCoinLevel;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboUpDirection;
        private ControlLibs.ButtonEx.ButtonEx btnOperation;
        private ControlLibs.LabelEx.LabelEx labelEx5;
        private ControlLibs.LabelEx.LabelEx labelEx6;
        /// <summary>
        /// Read through FuncUtility.Utils.GetDecimal only when saving; the designer sets it to two
        /// decimal digits.
        /// </summary>
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtCoinPercent;
        /// <summary>
        /// Hidden column holding the account ID as a string; every comparison uses ID.ToString(),
        /// so values must stay in that form.
        /// </summary>
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn ApiName;
        private DataGridViewTextBoxColumn AccountName;
        private DataGridViewTextBoxColumn EqualCoinName;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboEqualCoin;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx2;
        /// <summary>
        /// Free-text blacklist; SaveGrid turns full-width commas into ASCII commas and strips CR
        /// and LF, so a multiline entry is stored as one line.
        /// </summary>
        private ControlLibs.TextBoxEx.TextBoxEx txtBanCoins;

        public FrmRobotConfig()
        {
            InitializeComponent();
            // Read once here; the controls below are filled from this snapshot and are not
            // refreshed from storage while the form is open.
            CoinsRobotConfigInfo item = new CoinsRobotConfig().GetItem();
            // The exchange list is bound in both branches, and through
            // cboApiCode_SelectedIndexChanged this also fills the account and quote-coin boxes.
            BindApiCode();
            // A non-empty AccountIDS marks a saved config; otherwise defaults apply: direction 0,
            // coin level 80, percentage 80.
            if (item.AccountIDS != null && item.AccountIDS != "")
            {
                BindDirection(item.UpDirectionType);
                BindCoinLevel(item.CoinSelectType);
                txtCoinPercent.Text = item.CoinPercent.ToString();
                txtBanCoins.Text = item.BanCoins;
                // Each pair's TypeValue is matched against account IDs and its TypeName is shown
                // as the quote coin.
                BindGrid(item.AccountEqualPair);
                // The label mirrors IsWorking: 0 shows the start label, which the designer also
                // sets, and any other value shows the stop label.
                if (item.IsWorking == 0)
                {
                    btnOperation.Text = "启动托管";
                }
                else
                {
                    btnOperation.Text = "停止托管";
                }
            }
            else
            {
                BindDirection(0);
                BindCoinLevel(80);
                txtCoinPercent.Text = "80";
            }
        }

        /// <summary>
        /// Starts one poller per Load; the thread has no exit condition and ends only with the
        /// process.
        /// </summary>
        private void FrmRobotConfig_Load(object sender, EventArgs e)
        {
            // Background thread, so this endless loop does not keep the process alive after the
            // last foreground thread ends.
            Thread thread = new Thread(new ThreadStart(UpdateMessageThread));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Joins every message with CRLF after each one, so messages "a" and "b" become
        /// "a\r\nb\r\n", then hands the text to UpdateMessage.
        /// </summary>
        private void UpdateMessageThread()
        {
            while (true)
            {
                string messages = "";
                if (BaseProcess.RobotMessageList != null && BaseProcess.RobotMessageList.Count > 0)
                {
                    for (int i = 0; i < BaseProcess.RobotMessageList.Count; i++)
                    {
                        // The cast expects each entry in the list to be a string.
                        messages = messages + (string)BaseProcess.RobotMessageList[i] + "\r\n";
                    }
                }
                // Runs every 2 seconds even when the list is empty, replacing the whole report
                // text each time.
                UpdateMessage(messages);
                // The 2000 ms sleep sets how often the report box refreshes.
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Replaces the report text with msg; the poller thread calls it, and it re-enters itself
        /// through Invoke.
        /// </summary>
        private void UpdateMessage(string msg)
        {
            try
            {
                // Calls from the worker thread are marshalled to the UI thread; any exception,
                // such as one raised after the form is closed, is swallowed and that update is
                // dropped.
                if (base.InvokeRequired)
                {
                    UpdateMessageCallback d = new UpdateMessageCallback(UpdateMessage);
                    // Invoke waits until the UI thread has run the update, so one refresh finishes
                    // before the poller sleeps.
                    base.Invoke(d, new object[]
                    {
                        msg
                    });
                }
                else
                {
                    // AppendText leaves the caret at the end of the text, so ScrollToCaret keeps
                    // the newest message in view.
                    this.txtReport.Text = "";
                    this.txtReport.AppendText(msg);
                    this.txtReport.ScrollToCaret();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one row per stored pair, in stored order, with a linear scan of all accounts per
        /// pair; it does not clear the grid first, so it expects an empty grid as in the
        /// constructor.
        /// </summary>
        private void BindGrid(LongKeyValueInfo[] kvi)
        {
            if (kvi != null && kvi.Length != 0)
            {
                // GetList is called without an exchange code, unlike in
                // cboApiCode_SelectedIndexChanged, so pairs from any exchange can be matched.
                CoinsAccountInfo[] list = new CoinsAccount().GetList();
                for (int i = 0; i < kvi.Length; i++)
                {
                    CoinsAccountInfo coinsAccountInfo = null;
                    for (int j = 0; j < list.Length; j++)
                    {
                        // Stored pairs are matched to accounts by ID; pairs whose account no
                        // longer exists, or has ID 0 or below, are left out of the grid.
                        if (list[j].ID == kvi[i].TypeValue)
                        {
                            coinsAccountInfo = list[j];
                            break;
                        }
                    }
                    if (coinsAccountInfo != null && coinsAccountInfo.ID > 0L)
                    {
                        // Values go in column order ID, ApiName, AccountName, EqualCoinName, as
                        // the columns are added in InitializeComponent.
                        this.dgvList.Rows.Add(new object[]
                        {
                            coinsAccountInfo.ID.ToString(),
                            coinsAccountInfo.ApiName,
                            coinsAccountInfo.AccountName,
                            kvi[i].TypeName
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Binds the exchange list from CoinsApi.GetList("high") along with a placeholder whose
        /// ApiCode is empty.
        /// </summary>
        private void BindApiCode()
        {
            CoinsApiInfo[] list = new CoinsApi().GetList("high");
            CoinsApiInfo item = new CoinsApiInfo
            {
                ApiCode = "",
                ApiName = "选择交易所"
            };
            BaseProcess.FillComboBox(this.cboApiCode, "ApiName", "ApiCode", list, item, item);
            // Fills the account and quote-coin lists for the exchange selected now.
            this.cboApiCode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Refills the quote-coin box for the selected exchange; with the placeholder selected the
        /// box stays empty, so btnJoinRobot_Click finds empty text and shows its message.
        /// </summary>
        private void BindEqualCoins()
        {
            // Expects cboApiCode to have a selected item; the placeholder's empty ApiCode means no
            // exchange.
            string apiCode = ((CoinsApiInfo)this.cboApiCode.SelectedItem).ApiCode;
            if (apiCode != "")
            {
                this.cboEqualCoin.Items.Clear();
                string[] equalList = new CoinsPrice().GetEqualList(apiCode);
                for (int i = 0; i < equalList.Length; i++)
                {
                    this.cboEqualCoin.Items.Add(equalList[i]);
                }

                // Expects GetEqualList to return at least one coin; with none, index 0 is out of
                // range and throws.
                this.cboEqualCoin.SelectedIndex = 0;
            }
            else
            {
                this.cboEqualCoin.Items.Clear();
            }
        }

        /// <summary>
        /// Runs on user selection and once directly from BindApiCode; sender and e are not read, so
        /// the nulls passed there are harmless.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string apiCode = ((CoinsApiInfo)this.cboApiCode.SelectedItem).ApiCode;
            CoinsAccount coinsAccount = new CoinsAccount();
            // For the placeholder exchange the list stays null and is passed to FillComboBox as
            // null.
            CoinsAccountInfo[] list = null;
            if (apiCode != "")
            {
                list = coinsAccount.GetList(apiCode);
            }

            // The account placeholder has ID 0, which btnJoinRobot_Click rejects with its ID
            // check.
            CoinsAccountInfo item2 = new CoinsAccountInfo
            {
                ID = 0L,
                AccountName = "选择账户"
            };
            BaseProcess.FillComboBox(this.cboAccount, "AccountName", "ID", list, item2, item2);
            // Quote coins are rebound after the accounts so both boxes follow the same exchange.
            this.BindEqualCoins();
        }

        /// <summary>
        /// Selects the indicator entry whose TypeValue equals the clamped value; for example, 5
        /// becomes 0 and the entry with value 0 is selected.
        /// </summary>
        private void BindDirection(int DefaultValue)
        {
            // Only 0 and 1 are accepted; anything else falls back to 0.
            if (DefaultValue < 0 || DefaultValue > 1)
            {
                DefaultValue = 0;
            }
            KeyvalueInfo[] robotIndicantList = BaseProcess.GetRobotIndicantList();
            KeyvalueInfo item = null;
            for (int i = 0; i < robotIndicantList.Length; i++)
            {
                // There is no break, so the last entry with a matching value is selected; with no
                // match, item stays null.
                if (robotIndicantList[i].TypeValue == DefaultValue)
                {
                    item = robotIndicantList[i];
                }
            }
            // Unlike the exchange and account boxes, no placeholder object is passed for this
            // list.
            BaseProcess.FillComboBox(this.cboUpDirection, "TypeName", "TypeValue", robotIndicantList, null, item);
        }

        /// <summary>
        /// Works like BindDirection for the coin-level list; for example, 0 or 150 becomes 80, and
        /// a value in range with no matching entry leaves item null.
        /// </summary>
        private void BindCoinLevel(int DefaultValue)
        {
            // Accepted range is 1 to 100; anything outside falls back to 80.
            if (DefaultValue <= 0 || DefaultValue > 100)
            {
                DefaultValue = 80;
            }
            KeyvalueInfo[] coinIndicantList = BaseProcess.GetCoinIndicantList();
            KeyvalueInfo item = null;
            for (int i = 0; i < coinIndicantList.Length; i++)
            {
                if (coinIndicantList[i].TypeValue == DefaultValue)
                {
                    item = coinIndicantList[i];
                }
            }
            BaseProcess.FillComboBox(this.cboCoinLevel, "TypeName", "TypeValue", coinIndicantList, null, item);
        }

        /// <summary>
        /// Checks exchange, then account, then quote coin, showing the first failing message and
        /// stopping; only a complete pair not already in the grid is added and saved.
        /// </summary>
        private void btnJoinRobot_Click(object sender, EventArgs e)
        {
            CoinsApiInfo coinsApiInfo = (CoinsApiInfo)this.cboApiCode.SelectedItem;
            CoinsAccountInfo coinsAccountInfo = (CoinsAccountInfo)this.cboAccount.SelectedItem;
            // The coin is taken from Text; it is empty when no coin list was loaded.
            string equalCoin = this.cboEqualCoin.Text;
            // Placeholder entries are rejected by ID; the account placeholder is built with ID 0.
            if (coinsApiInfo.ID <= 0L)
            {
                BaseProcess.Msg("请选择交易所");
            }
            else
            {
                if (coinsAccountInfo.ID <= 0L)
                {
                    BaseProcess.Msg("请选择账户");
                }
                else
                {
                    if (equalCoin == "")
                    {
                        BaseProcess.Msg("请选择计价币");
                    }
                    else
                    {
                        bool existed = false;
                        // For example, if account 5 with "USDT" is listed, a second (5, "USDT") is
                        // refused, but (5, "BTC") is added.
                        for (int i = 0; i < this.dgvList.Rows.Count; i++)
                        {
                            // A pair is identified by account ID plus quote coin, so one account
                            // may be listed once per quote coin.
                            if (this.dgvList.Rows[i].Cells["ID"].Value.ToString() == coinsAccountInfo.ID.ToString() && this.dgvList.Rows[i].Cells["EqualCoinName"].Value.ToString() == equalCoin)
                            {
                                existed = true;
                                break;
                            }
                        }
                        if (existed)
                        {
                            BaseProcess.Msg("当前记录已经存在，请检查！");
                        }
                        else
                        {
                            // ApiName comes from the chosen exchange here, while BindGrid takes it
                            // from the account record.
                            this.dgvList.Rows.Add(new object[]
                            {
                                coinsAccountInfo.ID.ToString(),
                                coinsApiInfo.ApiName,
                                coinsAccountInfo.AccountName,
                                equalCoin
                            });
                            // Every accepted add is persisted at once.
                            SaveGrid();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected row and saves; the grid is single-select with full-row selection,
        /// so one row at most is targeted.
        /// </summary>
        private void btnDeleteRobot_Click(object sender, EventArgs e)
        {
            object selectedId = BaseProcess.FindKeyValueFormGridSingle(this.dgvList, "ID");
            object selectedCoin = BaseProcess.FindKeyValueFormGridSingle(this.dgvList, "EqualCoinName");
            // Nothing is removed when no selected ID is found.
            if (selectedId != null)
            {
                // The ID is converted to a number and back with ToString, so it is compared in the
                // same string form the cells hold.
                long accountId = System.Convert.ToInt64(selectedId);
                string equalCoin = selectedCoin.ToString();
                int rowIndex = -1;
                for (int i = 0; i < this.dgvList.Rows.Count; i++)
                {
                    // The selected row is found again by its ID and quote coin, which the add
                    // check keeps unique, and the first match is removed.
                    if (this.dgvList.Rows[i].Cells["ID"].Value.ToString() == accountId.ToString() && this.dgvList.Rows[i].Cells["EqualCoinName"].Value.ToString() == equalCoin)
                    {
                        rowIndex = i;
                        break;
                    }
                }
                if (rowIndex > -1)
                {
                    this.dgvList.Rows.RemoveAt(rowIndex);
                    // SaveGrid returns without storing when the percentage is zero or below; the
                    // row stays removed from the grid either way.
                    this.SaveGrid();
                }
            }
        }

        /// <summary>
        /// Stores the whole config from the current control values, so direction, coin level,
        /// percentage and blacklist are written on every add, delete and operation click, not just
        /// the pairs.
        /// </summary>
        private void SaveGrid()
        {
            // Serialised as ",id:coin,id:coin," with a comma on both ends; rows (5, "USDT") and
            // (7, "BTC") give ",5:USDT,7:BTC,". An empty grid leaves just ",", length 1, and is
            // written as an empty AccountIDS.
            string pairs = ",";
            for (int i = 0; i < this.dgvList.Rows.Count; i++)
            {
                // Appends "id:coin," for each row in grid order.
                pairs = string.Concat(new string[]
                {
                    pairs,
                    this.dgvList.Rows[i].Cells["ID"].Value.ToString(),
                    ":",
                    this.dgvList.Rows[i].Cells["EqualCoinName"].Value.ToString(),
                    ","
                });
            }
            // A single pair already yields at least ",1:X," (length 5); an empty grid is saved
            // as well, so a removed last pair does not stay stored.
            if (pairs.Length > 2 || this.dgvList.Rows.Count == 0)
            {
                // The TypeValue of each selected entry is what gets stored.
                KeyvalueInfo upDirection = (KeyvalueInfo)this.cboUpDirection.SelectedItem;
                KeyvalueInfo coinLevel = (KeyvalueInfo)this.cboCoinLevel.SelectedItem;
                decimal coinPercent = FuncUtility.Utils.GetDecimal(this.txtCoinPercent.Text);
                // A percentage of zero or below stops the save with a message, so the stored
                // config keeps its earlier values.
                if (coinPercent <= 0m)
                {
                    BaseProcess.Msg("分配资金比例太低！");
                }
                else
                {
                    // Each save sets RuleType to 0 and RuleConfig to empty, whatever was stored
                    // before.
                    CoinsRobotConfigInfo model = new CoinsRobotConfigInfo
                    {
                        AccountIDS = this.dgvList.Rows.Count == 0 ? "" : pairs,
                        CoinPercent = coinPercent,
                        CoinSelectType = coinLevel.TypeValue,
                        UpDirectionType = upDirection.TypeValue,
                        BanCoins = this.txtBanCoins.Text.Replace("，", ",").Replace("，", ",").Replace("\r", "").Replace("\n", ""),
                        RuleType = 0,
                        RuleConfig = ""
                    };
                    // Every save goes through Add with a freshly built model.
                    new CoinsRobotConfig().Add(model);
                }
            }
        }

        /// <summary>
        /// Starting is refused when the stored config has no pairs, but stopping is allowed even
        /// when the list is empty, because the check needs both an empty list and IsWorking equal
        /// to 0.
        /// </summary>
        private void btnOperation_Click(object sender, EventArgs e)
        {
            // Saving first makes the status toggle act on the grid as shown, and the read-back
            // below sees the current pairs.
            this.SaveGrid();
            CoinsRobotConfig coinsRobotConfig = new CoinsRobotConfig();
            // Read back after the save so AccountIDS and IsWorking reflect what is stored, not the
            // form.
            CoinsRobotConfigInfo item = coinsRobotConfig.GetItem();
            if ((item.AccountIDS == null || item.AccountIDS == "") && item.IsWorking == 0)
            {
                BaseProcess.Msg("请先添加账户和计价币");
            }
            else
            {
                bool done = false;
                // IsWorking 0 means stopped; the button text flips only when SetWorkStatus reports
                // success.
                if (item.IsWorking == 0)
                {
                    done = coinsRobotConfig.SetWorkStatus(1);
                    if (done)
                    {
                        this.btnOperation.Text = "停止托管";
                    }
                }
                else
                {
                    done = coinsRobotConfig.SetWorkStatus(0);
                    if (done)
                    {
                        this.btnOperation.Text = "启动托管";
                    }
                }
                // A single message reports the result for both directions.
                if (done)
                {
                    BaseProcess.Msg("操作成功，请耐心等待约30秒");
                }
                else
                {
                    BaseProcess.Msg("操作失败，发生系统故障");
                }
            }
        }

        /// <summary>
        /// Disposes components when called with disposing true, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls in three docked panels, wires the click,
        /// selection-change and Load handlers, and defines the grid columns whose Names the code
        /// looks up by string.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmRobotConfig));
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.cboEqualCoin = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.btnDeleteRobot = new ControlLibs.ButtonEx.ButtonEx();
            this.btnJoinRobot = new ControlLibs.ButtonEx.ButtonEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.panelEx2 = new ControlLibs.PanelEx.PanelEx();
            this.groupBoxEx2 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.txtBanCoins = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx6 = new ControlLibs.LabelEx.LabelEx();
            this.txtCoinPercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx5 = new ControlLibs.LabelEx.LabelEx();
            this.btnOperation = new ControlLibs.ButtonEx.ButtonEx();
            this.cboCoinLevel = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.cboUpDirection = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx1 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.txtReport = new ControlLibs.TextBoxEx.TextBoxEx();
            this.panelEx3 = new ControlLibs.PanelEx.PanelEx();
            this.dgvList = new ControlLibs.DataGridViewNiceEx.DataGridViewNiceEx();
            this.ID = new DataGridViewTextBoxColumn();
            this.ApiName = new DataGridViewTextBoxColumn();
            this.AccountName = new DataGridViewTextBoxColumn();
            this.EqualCoinName = new DataGridViewTextBoxColumn();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.groupBoxEx2.SuspendLayout();
            this.groupBoxEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((ISupportInitialize)this.dgvList).BeginInit();
            this.SuspendLayout();
            this.panelEx1.Controls.Add(this.cboEqualCoin);
            this.panelEx1.Controls.Add(this.btnDeleteRobot);
            this.panelEx1.Controls.Add(this.btnJoinRobot);
            this.panelEx1.Controls.Add(this.cboAccount);
            this.panelEx1.Controls.Add(this.cboApiCode);
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(1144, 70);
            this.panelEx1.TabIndex = 0;
            this.cboEqualCoin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEqualCoin.FormattingEnabled = true;
            this.cboEqualCoin.Location = new Point(478, 20);
            this.cboEqualCoin.Name = "cboEqualCoin";
            this.cboEqualCoin.Size = new Size(239, 32);
            this.cboEqualCoin.TabIndex = 16;
            this.btnDeleteRobot.Location = new Point(918, 15);
            this.btnDeleteRobot.Name = "btnDeleteRobot";
            this.btnDeleteRobot.Size = new Size(192, 49);
            this.btnDeleteRobot.TabIndex = 15;
            this.btnDeleteRobot.Text = "删除选中";
            this.btnDeleteRobot.UseVisualStyleBackColor = true;
            this.btnDeleteRobot.Click += new EventHandler(this.btnDeleteRobot_Click);
            this.btnJoinRobot.Location = new Point(723, 15);
            this.btnJoinRobot.Name = "btnJoinRobot";
            this.btnJoinRobot.Size = new Size(189, 49);
            this.btnJoinRobot.TabIndex = 14;
            this.btnJoinRobot.Text = "加入托管";
            this.btnJoinRobot.UseVisualStyleBackColor = true;
            this.btnJoinRobot.Click += new EventHandler(this.btnJoinRobot_Click);
            this.cboAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new Point(249, 20);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new Size(223, 32);
            this.cboAccount.TabIndex = 13;
            this.cboApiCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new Point(15, 20);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new Size(228, 32);
            this.cboApiCode.TabIndex = 11;
            this.cboApiCode.SelectedIndexChanged += new EventHandler(this.cboApiCode_SelectedIndexChanged);
            this.panelEx2.Controls.Add(this.groupBoxEx2);
            this.panelEx2.Controls.Add(this.labelEx6);
            this.panelEx2.Controls.Add(this.txtCoinPercent);
            this.panelEx2.Controls.Add(this.labelEx5);
            this.panelEx2.Controls.Add(this.btnOperation);
            this.panelEx2.Controls.Add(this.cboCoinLevel);
            this.panelEx2.Controls.Add(this.labelEx4);
            this.panelEx2.Controls.Add(this.cboUpDirection);
            this.panelEx2.Controls.Add(this.labelEx3);
            this.panelEx2.Controls.Add(this.groupBoxEx1);
            this.panelEx2.Dock = DockStyle.Bottom;
            this.panelEx2.Location = new Point(0, 266);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(1144, 442);
            this.panelEx2.TabIndex = 1;
            this.groupBoxEx2.Controls.Add(this.txtBanCoins);
            this.groupBoxEx2.Location = new Point(20, 9);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new Size(1096, 155);
            this.groupBoxEx2.TabIndex = 19;
            this.groupBoxEx2.TabStop = false;
            this.groupBoxEx2.Text = "币种黑名单，多个币种以逗号隔开！修改前请暂停托管，启动托管会自动保存参数";
            this.txtBanCoins.Dock = DockStyle.Fill;
            this.txtBanCoins.Location = new Point(3, 31);
            this.txtBanCoins.Multiline = true;
            this.txtBanCoins.Name = "txtBanCoins";
            this.txtBanCoins.ScrollBars = ScrollBars.Vertical;
            this.txtBanCoins.Size = new Size(1090, 121);
            this.txtBanCoins.TabIndex = 0;
            this.labelEx6.AutoSize = true;
            this.labelEx6.Location = new Point(1088, 292);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new Size(22, 24);
            this.labelEx6.TabIndex = 18;
            this.labelEx6.Text = "%";
            this.txtCoinPercent.DecimalDigits = 2;
            this.txtCoinPercent.Location = new Point(900, 287);
            this.txtCoinPercent.Name = "txtCoinPercent";
            this.txtCoinPercent.Size = new Size(184, 35);
            this.txtCoinPercent.TabIndex = 17;
            this.labelEx5.AutoSize = true;
            this.labelEx5.Location = new Point(764, 293);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new Size(130, 24);
            this.labelEx5.TabIndex = 16;
            this.labelEx5.Text = "分配资金：";
            this.btnOperation.Font = new Font("宋体", 16f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnOperation.Location = new Point(768, 349);
            this.btnOperation.Name = "btnOperation";
            this.btnOperation.Size = new Size(348, 69);
            this.btnOperation.TabIndex = 15;
            this.btnOperation.Text = "启动托管";
            this.btnOperation.UseVisualStyleBackColor = true;
            this.btnOperation.Click += new EventHandler(this.btnOperation_Click);
            this.cboCoinLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCoinLevel.FormattingEnabled = true;
            this.cboCoinLevel.Location = new Point(900, 240);
            this.cboCoinLevel.Name = "cboCoinLevel";
            this.cboCoinLevel.Size = new Size(216, 32);
            this.cboCoinLevel.TabIndex = 14;
            this.labelEx4.AutoSize = true;
            this.labelEx4.Location = new Point(764, 245);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new Size(130, 24);
            this.labelEx4.TabIndex = 13;
            this.labelEx4.Text = "选币标准：";
            this.cboUpDirection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboUpDirection.FormattingEnabled = true;
            this.cboUpDirection.Location = new Point(900, 191);
            this.cboUpDirection.Name = "cboUpDirection";
            this.cboUpDirection.Size = new Size(216, 32);
            this.cboUpDirection.TabIndex = 12;
            this.labelEx3.AutoSize = true;
            this.labelEx3.Location = new Point(764, 196);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new Size(130, 24);
            this.labelEx3.TabIndex = 1;
            this.labelEx3.Text = "涨跌指标：";
            this.groupBoxEx1.Controls.Add(this.txtReport);
            this.groupBoxEx1.Location = new Point(20, 174);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new Size(731, 256);
            this.groupBoxEx1.TabIndex = 0;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "最新消息";
            this.txtReport.Dock = DockStyle.Fill;
            this.txtReport.Location = new Point(3, 31);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            this.txtReport.ScrollBars = ScrollBars.Vertical;
            this.txtReport.Size = new Size(725, 222);
            this.txtReport.TabIndex = 0;
            this.panelEx3.Controls.Add(this.dgvList);
            this.panelEx3.Dock = DockStyle.Fill;
            this.panelEx3.Location = new Point(0, 70);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(1144, 196);
            this.panelEx3.TabIndex = 2;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = Color.FromArgb(231, 241, 253);
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new DataGridViewColumn[]
            {
                this.ID,
                this.ApiName,
                this.AccountName,
                this.EqualCoinName
            });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = cellStyle;
            this.dgvList.Dock = DockStyle.Fill;
            this.dgvList.Location = new Point(0, 0);
            this.dgvList.Margin = new Padding(2);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new Size(1144, 196);
            this.dgvList.TabIndex = 10;
            this.ID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ID.HeaderText = "账户ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            this.ApiName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ApiName.FillWeight = 45.15103f;
            this.ApiName.HeaderText = "交易所名称";
            this.ApiName.Name = "ApiName";
            this.ApiName.ReadOnly = true;
            this.AccountName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.AccountName.FillWeight = 61.4427f;
            this.AccountName.HeaderText = "交易账户";
            this.AccountName.Name = "AccountName";
            this.AccountName.ReadOnly = true;
            this.EqualCoinName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.EqualCoinName.FillWeight = 58.28544f;
            this.EqualCoinName.HeaderText = "计价币名称";
            this.EqualCoinName.Name = "EqualCoinName";
            this.EqualCoinName.ReadOnly = true;
            this.AutoScaleDimensions = new SizeF(12f, 24f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1144, 708);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRobotConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "一键托管设置（限高频交易），托管启动后请不要关闭软件";
            this.Load += new EventHandler(this.FrmRobotConfig_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.groupBoxEx2.ResumeLayout(false);
            this.groupBoxEx2.PerformLayout();
            this.groupBoxEx1.ResumeLayout(false);
            this.groupBoxEx1.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            ((ISupportInitialize)this.dgvList).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Used by UpdateMessage to re-enter itself on the UI thread.
        /// </summary>
        private delegate void UpdateMessageCallback(string msg);
    }
}
