/*
 * Builds a daily profit report for one exchange and account over a chosen date range, and can
 * export the grid to CSV. On load the pickers get default dates and the exchange combo is bound,
 * then LoadData runs; the account combo it also reads is filled by
 * cboApiCode_SelectedIndexChanged. LoadData fetches the records for the range and the full
 * contract list, and works out the coin each record counts under: records with LeverageType 0 use
 * their own EqualCoinName, while the others are resolved through a TradePair@ApiCode table built
 * from the contracts. For each coin it then makes one row per day and one total row, and hands
 * them to BaseProcess to fill the grid. The export reads the grid back, so it writes whatever the
 * last search produced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DataProcess;
using Entity;
using ControlLibs;
using ControlLibs.PanelEx;
using ControlLibs.LabelEx;
using ControlLibs.DateTimePickerEx;
using ControlLibs.ComboBoxEx;
using ControlLibs.ButtonEx;
using ControlLibs.DataGridViewEx;

namespace IxriVex
{
    /// <summary>
    /// Report window listing daily profit and order count per settlement coin, with one total row
    /// per coin.
    /// </summary>
    public class FrmProfitsReport : ControlLibs.BaseForm
    {
        public FrmProfitsReport()
        {
            InitializeComponent();
        }

        private void FrmProfitsReport_Load(object sender, EventArgs e)
        {
            // Only the date part of these values matters, because LoadData truncates both of them
            // to whole days.
            dtpStartTime.Value = DateTime.Now.AddDays(-7);
            dtpEndTime.Value = DateTime.Now.AddDays(1);

            // LoadData casts the selected item of cboApiCode, so the exchange list must be bound
            // first.
            BindApiCode();
            LoadData();

            // The message embeds BaseProcess.HttpServicePort. It is set once here, so this form
            // does not refresh it later.
            lblProfitViewURL.Text = "如果本软件运行于公网服务器上，可使用“http://您的服务器IP:" + BaseProcess.HttpServicePort + "”查看近周收益统计";
        }

        /// <summary>
        /// Rebuilds the grid. The dates are widened to whole days, each record is mapped to a coin,
        /// and one row is made per coin per day plus a total row.
        /// </summary>
        private void LoadData()
        {
            // Both casts need each combo to hold a selected item of the bound type. The
            // placeholder items (empty ApiCode, ID 0) are passed on to GetList as they are.
            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            long accountId = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;

            // The time of day is dropped so the range covers the start and end days in full.
            DateTime bDate = new DateTime(dtpStartTime.Value.Year, dtpStartTime.Value.Month, dtpStartTime.Value.Day, 0, 0, 0);
            DateTime eDate = new DateTime(dtpEndTime.Value.Year, dtpEndTime.Value.Month, dtpEndTime.Value.Day, 23, 59, 59);

            CoinsRecord itemRecord = new CoinsRecord();

            // Records for the whole range are fetched once, and the per-day loops below filter
            // them in memory.
            CoinsRecordInfo[] records = itemRecord.GetList(apiCode, accountId, "", bDate, eDate);

            //获取所有合约及计价币
            CoinsPrice itemPrice = new CoinsPrice();
            // The contract list is not filtered by exchange, so the key built below includes
            // ApiCode to keep the same pair on different exchanges apart.
            CoinsPriceInfo[] coins = itemPrice.GetCointractItemList();

            // Maps the upper-cased key TradePair@ApiCode to the coin name a contract's profit is
            // counted under. Example: pair ab on code x gives the key AB@X.
            Hashtable tContractToEqualCoin = new Hashtable();

            //建立合约名对应计价币名哈希表
            for (int i = 0; i < coins.Length; i++)
            {
                string key = coins[i].TradePair + "@" + coins[i].ApiCode;
                key = key.ToUpper();

                // If two contracts share the same pair and exchange key, the first one wins.
                if (!tContractToEqualCoin.ContainsKey(key))
                {
                    // A contract counts under its own coin name when its settle coin is empty or
                    // equal to that name. Otherwise it counts under its settle coin.
                    if (coins[i].CoinName == coins[i].SettleCoin || coins[i].SettleCoin == "")
                        tContractToEqualCoin.Add(key, coins[i].CoinName);
                    else
                        tContractToEqualCoin.Add(key, coins[i].SettleCoin);
                }
            }

            // Keys are compared ignoring case, so coin names that differ only in case fall into
            // one group. The first spelling seen becomes the name shown in the report.
            Hashtable tEqualCoins = new Hashtable(StringComparer.CurrentCultureIgnoreCase);

            for (int i = 0; i < records.Length; i++)
            {
                // A record that is not LeverageType 0 and whose key is missing from the contract
                // table gets no group here. The counting loop below skips it too, so it is left
                // out of the report entirely.
                if (records[i].LeverageType == 0)
                {
                    if (!tEqualCoins.ContainsKey(records[i].EqualCoinName))
                        tEqualCoins.Add(records[i].EqualCoinName, records[i].EqualCoinName);
                }
                else
                {
                    string key = records[i].TradePair + "@" + records[i].ApiCode;
                    key = key.ToUpper();
                    if (tContractToEqualCoin.ContainsKey(key))
                    {
                        string equalCoinName = (string)tContractToEqualCoin[key];

                        if (!tEqualCoins.ContainsKey(equalCoinName))
                            tEqualCoins.Add(equalCoinName, equalCoinName);
                    }
                }
            }

            ArrayList alCoins = new ArrayList();

            // Hashtable enumeration order is not defined, so the order of coin groups in the
            // report is not fixed.
            foreach (DictionaryEntry entry in tEqualCoins)
            {
                alCoins.Add((string)entry.Value);
            }

            ArrayList alReport = new ArrayList();

            // The 5 extra seconds push eDate past midnight so the span counts whole days. Example:
            // day 1 00:00:00 to day 8 23:59:59 gives about 8.00005 days, which converts to 8. With
            // the defaults set on load, the span is 9 days.
            TimeSpan ts = eDate.AddSeconds(5) - bDate;
            // Convert.ToInt32 rounds to the nearest integer, so the few extra seconds are dropped.
            // If the end date is before the start, totalDays is zero or less, no day rows are
            // made, and each coin found gets only a total row of zero.
            int totalDays = Convert.ToInt32(ts.TotalDays);//时间跨度天数

            string[] eqCoins = (string[])alCoins.ToArray(typeof(string));

            // Every record is scanned once per coin per day, so the work grows with coins × days ×
            // records.
            for (int jj = 0; jj < eqCoins.Length; jj++)
            {
                decimal totalProfits = 0;
                int totalBillCount = 0;

                for (int i = 0; i < totalDays; i++)
                {
                    // Days are walked backwards from the end date, so DateIndex 0 is the latest
                    // day. Each day window runs from midnight up to, but not including, the next
                    // midnight.
                    DateTime referDate = eDate.AddDays(0 - i);
                    // yesterday and tomorrow are the start of referDate's own day and the start of
                    // the day after it. They are not the days around referDate.
                    DateTime yesterday = new DateTime(referDate.Year, referDate.Month, referDate.Day, 0, 0, 0);
                    DateTime tomorrow = yesterday.AddDays(1);

                    ProfitsReportItemInfo item = new ProfitsReportItemInfo();

                    item.DateIndex = i;
                    item.EqualCoinName = eqCoins[jj];
                    item.DateString = referDate.ToString("yyyy-MM-dd");
                    item.ProfitsAmt = 0;
                    item.BillCount = 0;

                    //遍历所有记录，归类统计利润
                    for (int j = 0; j < records.Length; j++)
                    {
                        // Records with zero profit are skipped in both branches, so they add
                        // nothing to the day's profit or to its order count.
                        if (records[j].LeverageType == 0)
                        {
                            // Coin names are compared ignoring case.
                            if (records[j].EqualCoinName.ToLower() == eqCoins[jj].ToLower()
                                && records[j].CreateTime >= yesterday
                                && records[j].CreateTime < tomorrow
                                && records[j].ProfitsAmt != 0)
                            {
                                item.ProfitsAmt += records[j].ProfitsAmt;
                                item.BillCount++;

                                // These running sums cover all days of the current coin and become
                                // that coin's total row after the day loop.
                                totalProfits += records[j].ProfitsAmt;
                                totalBillCount++;
                            }
                        }
                        else
                        {
                            string key = records[j].TradePair + "@" + records[j].ApiCode;
                            key = key.ToUpper();
                            // This must resolve the coin the same way as the grouping pass above,
                            // or rows and totals drift apart.
                            if (tContractToEqualCoin.ContainsKey(key)
                                && ((string)tContractToEqualCoin[key]).ToLower() == eqCoins[jj].ToLower()
                                && records[j].CreateTime >= yesterday
                                && records[j].CreateTime < tomorrow
                                && records[j].ProfitsAmt != 0)
                            {
                                item.ProfitsAmt += records[j].ProfitsAmt;
                                item.BillCount++;

                                totalProfits += records[j].ProfitsAmt;
                                totalBillCount++;
                            }
                        }
                    }

                    alReport.Add(item);
                }

                ProfitsReportItemInfo item2 = new ProfitsReportItemInfo();

                // Total rows get 10000 plus the coin index, so they stay apart from the day
                // indexes 0 to totalDays - 1 as long as the range is under 10000 days.
                item2.DateIndex = jj + 10000;
                item2.EqualCoinName = eqCoins[jj];
                // The total row's DateString holds the localized total label instead of a date.
                item2.DateString = BaseProcess.LocalizeString("合计");
                item2.ProfitsAmt = totalProfits;
                item2.BillCount = totalBillCount;

                alReport.Add(item2);
            }

            ProfitsReportItemInfo[] reports = (ProfitsReportItemInfo[])alReport.ToArray(typeof(ProfitsReportItemInfo));

            DataSet ds = BaseProcess.GetDataSet((object[])reports);

            // Each column spec is field name, header text and width, joined by colons. The
            // DateIndex header is the raw field name and is not localized.
            string[] columns = new string[] 
            { 
                "DateIndex" + ":" + "DateIndex" + ":" + "80",
                "EqualCoinName" + ":" + BaseProcess.LocalizeString("计价币") + ":" + "80",
                "DateString" + ":" + BaseProcess.LocalizeString("日期") + ":" + "260",
                "ProfitsAmt" + ":" + BaseProcess.LocalizeString("利润") + ":" + "260",
                "BillCount" + ":" + BaseProcess.LocalizeString("出单数") + ":" + "260"
            };

            BaseProcess.FillDataGridView(dgvList, "DateIndex", columns, ds);
        }

        private void BindApiCode()
        {
            CoinsApi item = new CoinsApi();
            CoinsApiInfo[] exChannels = item.GetList("");

            CoinsApiInfo selectItem = new CoinsApiInfo();
            // The empty ApiCode placeholder means no exchange is chosen.
            // cboApiCode_SelectedIndexChanged checks for that same value.
            selectItem.ApiCode = "";
            selectItem.ApiName = BaseProcess.LocalizeString("选择交易所");
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", exChannels, selectItem, selectItem);
        }

        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast needs cboApiCode to be bound with CoinsApiInfo items before this handler
            // runs.
            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;

            CoinsAccount itemAccount = new CoinsAccount();
            // accounts stays null when no exchange is chosen, and in that case null is what
            // FillComboBox receives.
            CoinsAccountInfo[] accounts = null;

            // With no exchange chosen the account query is skipped, and only the placeholder
            // account with ID 0 is offered.
            if (apiCode != "")
                accounts = itemAccount.GetList(apiCode);

            CoinsAccountInfo selectItem = new CoinsAccountInfo();
            selectItem.ID = 0;
            selectItem.AccountName = BaseProcess.LocalizeString("选择账户");
            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", accounts, selectItem, selectItem);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Writes the grid's header texts and cell values to a CSV file the user picks.
        /// </summary>
        private bool dataGridViewToCSV(DataGridView dataGridView)
        {
            // AllowUserToAddRows is false in the designer, so the count holds no blank new-row,
            // and zero means the report really is empty.
            if (dataGridView.Rows.Count == 0)
            {
                MessageBox.Show(BaseProcess.LocalizeString("没有数据可导出!"), BaseProcess.LocalizeString("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            SaveFileDialog kk = new SaveFileDialog();
            kk.Filter = "CSV files (*.csv)|*.csv";
            kk.FilterIndex = 0;
            kk.RestoreDirectory = true;
            kk.CreatePrompt = false;
            kk.FileName = BaseProcess.LocalizeString("利润") + DateTime.Now.ToString("yyyyMMddhhmmss") + ".csv";

            if (kk.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;
                myStream = kk.OpenFile();
                // Code page 0 selects the system's default ANSI code page.
                StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));

                string str = "";

                // The header line joins header texts with commas without quoting them, unlike the
                // data cells below.
                try
                {
                    //写标题
                    for (int i = 0; i < dataGridView.ColumnCount; i++)
                    {
                        if (i > 0)
                        {
                            str += ",";
                        }
                        str += dataGridView.Columns[i].HeaderText;
                    }
                    str.Remove(str.Length - 1);
                    sw.WriteLine(str);

                    //写内容
                    str = "";
                    // Every grid row is written, including the per-coin total rows, in the order
                    // the grid currently holds.
                    for (int j = 0; j < dataGridView.Rows.Count; j++)
                    {
                        str = "";

                        int columnCount = dataGridView.Columns.Count;
                        for (int i = 0; i < columnCount; i++)
                        {
                            if (i > 0 && i < columnCount)
                            {
                                str += ",";
                            }
                            // A null cell adds nothing between its commas, so the row keeps its
                            // column count.
                            if (dataGridView.Rows[j].Cells[i].Value == null)
                                str += (string)"";
                            else
                            {
                                // Values are trimmed before quoting, so leading and trailing
                                // spaces are lost in the file.
                                string tempStr = dataGridView.Rows[j].Cells[i].Value.ToString().Trim();
                                // Inner quotes are doubled and the value is wrapped in quotes, so
                                // commas and quotes inside a cell do not split columns.
                                tempStr = tempStr.Replace("\"", "\"\"");
                                tempStr = "\"" + tempStr + "\"";
                                str += tempStr;
                            }
                        }
                        sw.WriteLine(str);
                    }
                    // Closing the writer flushes its buffered text before the underlying stream is
                    // closed.
                    sw.Close();
                    myStream.Close();

                    MessageBox.Show(BaseProcess.LocalizeString("数据被导出到：{0}", kk.FileName.ToString()), BaseProcess.LocalizeString("导出完毕"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Any exception raised while writing is shown to the user as a message box,
                    // and the method reports failure with false.
                    MessageBox.Show(ex.Message, BaseProcess.LocalizeString("导出错误"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            // Cancelling the dialog also returns true. False comes only from an empty grid or a
            // write error.
            return true;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The return value is ignored, because dataGridViewToCSV shows its own messages for
            // each outcome.
            dataGridViewToCSV(dgvList);
        }

        /// <summary>
        /// Disposes the designer's component container and then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProfitsReport));
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.btnExport = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.dtpEndTime = new ControlLibs.DateTimePickerEx.DateTimePickerEx();
            this.dtpStartTime = new ControlLibs.DateTimePickerEx.DateTimePickerEx();
            this.btnSearch = new ControlLibs.ButtonEx.ButtonEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.lblProfitViewURL = new ControlLibs.LabelEx.LabelEx();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.DisplaySumRowHeader = false;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(0, 49);
            this.dgvList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvList.MergeColumnNames")));
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ShowEditingIcon = false;
            this.dgvList.Size = new System.Drawing.Size(1588, 540);
            this.dgvList.SummaryColumns = new string[0];
            this.dgvList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.TabIndex = 5;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.lblProfitViewURL);
            this.panelEx1.Controls.Add(this.btnExport);
            this.panelEx1.Controls.Add(this.labelEx1);
            this.panelEx1.Controls.Add(this.dtpEndTime);
            this.panelEx1.Controls.Add(this.dtpStartTime);
            this.panelEx1.Controls.Add(this.btnSearch);
            this.panelEx1.Controls.Add(this.cboAccount);
            this.panelEx1.Controls.Add(this.cboApiCode);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1588, 49);
            this.panelEx1.TabIndex = 6;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(852, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(101, 37);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(521, 16);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(31, 21);
            this.labelEx1.TabIndex = 11;
            this.labelEx1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(557, 10);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(184, 31);
            this.dtpEndTime.TabIndex = 6;
            this.dtpEndTime.Value = new System.DateTime(2018, 2, 23, 12, 25, 20, 188);
            this.dtpEndTime.ValueType = "normal";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(332, 9);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(184, 31);
            this.dtpStartTime.TabIndex = 5;
            this.dtpStartTime.Value = new System.DateTime(2018, 2, 23, 12, 25, 20, 188);
            this.dtpStartTime.ValueType = "normal";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(746, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(101, 37);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "检索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(172, 9);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(155, 29);
            this.cboAccount.TabIndex = 4;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(11, 9);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(155, 29);
            this.cboApiCode.TabIndex = 3;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // lblProfitViewURL
            // 
            this.lblProfitViewURL.AutoSize = true;
            this.lblProfitViewURL.Location = new System.Drawing.Point(968, 16);
            this.lblProfitViewURL.Name = "lblProfitViewURL";
            this.lblProfitViewURL.Size = new System.Drawing.Size(32, 21);
            this.lblProfitViewURL.TabIndex = 13;
            this.lblProfitViewURL.Text = "  ";
            // 
            // FrmProfitsReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1588, 589);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.panelEx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmProfitsReport";
            this.Text = "利润统计";
            this.Load += new System.EventHandler(this.FrmProfitsReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Filled by LoadData on load and on each search. The CSV export reads it back.
        /// </summary>
        private DataGridViewEx dgvList;
        private PanelEx panelEx1;
        private LabelEx labelEx1;
        private DateTimePickerEx dtpEndTime;
        private DateTimePickerEx dtpStartTime;
        private ButtonEx btnSearch;
        private ComboBoxEx cboAccount;
        /// <summary>
        /// The selected exchange here decides which accounts cboAccount offers, through its
        /// SelectedIndexChanged handler.
        /// </summary>
        private ComboBoxEx cboApiCode;
        private ButtonEx btnExport;
        private LabelEx lblProfitViewURL;
    }
}
