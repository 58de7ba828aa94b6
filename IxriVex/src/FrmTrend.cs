/*
 * Shows trend-trading rules in a grid, filtered by exchange, account, quote coin and search text,
 * and runs single or batch actions on the checked rows or on the whole filtered list. On load it
 * fills the filter combo boxes and the grid, then starts two endless background threads. The first
 * runs only if BaseProcess.IsCanUseSoft is true: once a second it passes each enabled rule to
 * RuleUtils.ProcessTrendRule under a shared lock, then saves cached data. The second, every three
 * seconds, calls UpdateDvg on the UI thread to sync the grid rows and the totals label. The
 * chkTrade column holds the checkmarks that the status, delete, initialise and template actions
 * read, and the look field decides whether a third total is shown.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using DataProcess;
using Newtonsoft.Json;
using Entity;
using FuncUtility;
using ControlLibs;

namespace IxriVex
{
    public partial class FrmTrend : BaseForm
    {
        /// <summary>
        /// Static, so every FrmTrend instance shares this one lock. WorkThread holds it around each
        /// single ProcessTrendRule call, so rules are processed one at a time.
        /// </summary>
        private static readonly object lockHelper = new object();

        /// <summary>
        /// When true, UpdateDvg also sums PreProfitsAmt per quote coin and adds a third total to
        /// lblProfits. Ctrl+Alt+K sets it and Ctrl+Alt+Y clears it in dgvList_KeyDown. It is read
        /// and written only on the UI thread, so it stays the same for a whole refresh pass.
        /// </summary>
        public bool look = true;

        public FrmTrend()
        {
            InitializeComponent();
        }

        private void FrmTrend_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request is cancelled, so this form is never closed through the normal
            // path and both background loops keep running against it.
            e.Cancel = true;
        }

        private void FrmTrend_Load(object sender, EventArgs e)
        {
            // The combo boxes must hold items before LoadData runs, because LoadData casts the
            // SelectedItem of cboApiCode and cboAccount. cboAccount is filled only in
            // cboApiCode_SelectedIndexChanged.
            BindApiCode();
            BindEqualCoins();
            BindOpType();
            // This placeholder text is what LoadData, UpdateDvg and cboOpType_SelectedIndexChanged
            // compare against to turn the quote-coin filter into an empty string.
            cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            LoadData();
            // The rule-processing thread starts only if the flag is true at load time, and the
            // loop checks the flag again on every pass. The grid refresh thread below starts in
            // every case.
            if (BaseProcess.IsCanUseSoft)
            {
                Thread Tj = new Thread(WorkThread);
                // As a background thread, this endless loop does not keep the process alive once
                // the foreground threads end.
                Tj.IsBackground = true;
                Tj.Start();
            }
            Thread ThDvgUpdate = new Thread(DvgUpdate);
            ThDvgUpdate.IsBackground = true;
            ThDvgUpdate.Start();
        }

        /// <summary>
        /// Fills cboOpType and preselects the entry whose TypeValue equals DefaultValue. If several
        /// entries match, the last one wins; if none match, defaultOpType stays null. Rebinding
        /// with the default 0 selects a value that no branch of cboOpType_SelectedIndexChanged acts
        /// on, so a rebind that raises that event does nothing.
        /// </summary>
        private void BindOpType(int DefaultValue = 0)
        {
            var optypelist = BaseProcess.GetTrendBatchOPTypeList();
            KeyvalueInfo defaultOpType = null;
            for (var i = 0; i < optypelist.Length; i++)
            {
                if (optypelist[i].TypeValue == DefaultValue)
                {
                    defaultOpType = optypelist[i];
                }
            }
            BaseProcess.FillComboBox(cboOpType, "TypeName", "TypeValue", optypelist, null, defaultOpType);
        }

        /// <summary>
        /// Each pass re-reads the enabled rules. SaveCachedData runs only when the list was
        /// non-empty. An exception stops the current pass, so the remaining rules and the save are
        /// skipped; it is logged to error.log and the loop goes on after the sleep.
        /// </summary>
        private void WorkThread()
        {
            BaseProcess.DebugLog("趋势交易主线程启动");
            // One CoinsTrend instance is reused for every pass.
            CoinsTrend Ct = new CoinsTrend();
            while (true)
            {
                try
                {
                    if (BaseProcess.IsCanUseSoft)
                    {
                        var list = Ct.GetEnableList();
                        if (list.Length > 0)
                        {
                            for (var i = 0; i < list.Length; i++)
                            {
                                // The lock is taken per rule rather than per pass, so it is
                                // released between rules.
                                lock (lockHelper)
                                {
                                    RuleUtils.ProcessTrendRule(list[i]);
                                }
                            }
                            CoinsTrend.SaveCachedData();
                        }
                    }
                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                }
                // The sleep runs after both success and failure, so a pass starts at most once per
                // second plus the processing time.
                Thread.Sleep(1000);
            }
        }

        private void DvgUpdate()
        {
            BaseProcess.DebugLog("界面线程启动(趋势交易)");
            while (true)
            {
                // The first refresh waits three seconds, so in that time the grid shows what
                // LoadData put there.
                Thread.Sleep(3000);
                try
                {
                    UpdateDvg();
                }
                catch
                {
                }
            }
        }

        private delegate void UpdateDvgCallBack();

        /// <summary>
        /// When called from the refresh thread, Invoke blocks until the UI thread has run this
        /// method again. On the UI thread it re-queries with the current filters, sums totals per
        /// quote coin, updates rows whose ID is already shown, adds new ones, removes rows that are
        /// no longer returned, and rewrites lblProfits. Any exception ends the pass silently, and
        /// the label keeps its previous text.
        /// </summary>
        private void UpdateDvg()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateDvgCallBack call = new UpdateDvgCallBack(UpdateDvg);
                    this.Invoke(call);
                }
                else
                {
                    // If either combo box has no selected item, this cast throws, the catch
                    // swallows it, and nothing is refreshed on this pass.
                    string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
                    long AccountID = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;
                    string QuoteCoins = cboQuoteCoins.Text;
                    if (QuoteCoins == BaseProcess.LocalizeString("选择币种"))
                    {
                        QuoteCoins = "";
                    }
                    var CoinsTrendList = new CoinsTrend().GetList(QuoteCoins, ApiCode, AccountID, txtSearchKey.Text);

                    // The three tables are keyed by the part of Symbol after the '/'. For example,
                    // rules "BTC/USDT" with profit 1.5 and "ETH/USDT" with profit 2 give
                    // profitsTable["USDT"] = 3.5. A symbol without exactly one '/' is left out of
                    // the totals but still appears in the grid.
                    var profitsTable = new Hashtable();
                    var valuationTable = new Hashtable();
                    var investTable = new Hashtable();
                    for (var i = 0; i < CoinsTrendList.Length; i++)
                    {
                        var cnName = CoinsTrendList[i].Symbol;
                        var cnNames = cnName.Split('/');
                        if (cnNames.Length == 2)
                        {
                            // The key check on profitsTable also stands for investTable and
                            // valuationTable. All three get their keys together in the same pass,
                            // and valuationTable gets them only when look is true.
                            if (profitsTable.ContainsKey(cnNames[1]))
                            {
                                profitsTable[cnNames[1]] = (decimal)profitsTable[cnNames[1]] + CoinsTrendList[i].ProfitsAmt;
                                investTable[cnNames[1]] = (decimal)investTable[cnNames[1]] + CoinsTrendList[i].InvestAmt;
                                if (look)
                                {
                                    valuationTable[cnNames[1]] = (decimal)valuationTable[cnNames[1]] + CoinsTrendList[i].PreProfitsAmt;
                                }
                            }
                            else
                            {
                                profitsTable.Add(cnNames[1], CoinsTrendList[i].ProfitsAmt);
                                investTable.Add(cnNames[1], CoinsTrendList[i].InvestAmt);
                                if (look)
                                {
                                    valuationTable.Add(cnNames[1], CoinsTrendList[i].PreProfitsAmt);
                                }
                            }
                        }

                        //更新表格
                        bool Found = false;
                        int foundIndex = -1;
                        // Linear search by ID text, so each pass costs the number of rules times
                        // the number of rows.
                        for (int k = 0; k < dgvList.Rows.Count; k++)
                        {
                            if (dgvList.Rows[k].Cells["ID"].Value.ToString() == CoinsTrendList[i].ID.ToString())
                            {
                                Found = true;
                                foundIndex = k;
                                break;
                            }
                        }
                        if (Found)
                        {
                            // UpdateDgvItem does not touch the ID or chkTrade cells, so the user's
                            // checkmarks survive each refresh.
                            UpdateDgvItem(foundIndex, CoinsTrendList[i]);
                        }
                        else
                        {
                            AddDgvItem(CoinsTrendList[i]);
                        }
                    }

                    // The second pass removes rows whose ID is not in the new result. This
                    // happens, for example, after a filter change or after a rule is deleted
                    // elsewhere.
                    for (int k = 0; k < dgvList.Rows.Count; k++)
                    {
                        bool Found = false;
                        for (int i = 0; i < CoinsTrendList.Length; i++)
                        {
                            if (dgvList.Rows[k].Cells["ID"].Value.ToString() == CoinsTrendList[i].ID.ToString())
                            {
                                Found = true;
                                break;
                            }
                        }
                        if (!Found)
                        {
                            DeleteDgvItem(k);
                        }
                    }

                    //更新表格 End
                    string strProfits = "";
                    // Each entry becomes "KEY:value; ". The value goes through its string form and
                    // is rounded to 6 places. Hashtable does not define an enumeration order, so
                    // the coins may appear in any order.
                    foreach (DictionaryEntry item in profitsTable)
                    {
                        strProfits = strProfits + item.Key.ToString() + ":" + (item.Value.ToString().GetDecimal().RoundDecimal(6)) + "; ";

                    }

                    string strInvest = "";
                    foreach (DictionaryEntry item in investTable)
                    {
                        strInvest = strInvest + item.Key.ToString() + ":" + (item.Value.ToString().GetDecimal().RoundDecimal(6)) + "; ";
                    }
                    if (look)
                    {
                        string strValuation = "";
                        foreach (DictionaryEntry item in valuationTable)
                        {
                            strValuation = strValuation + item.Key.ToString() + ":" + (item.Value.ToString().GetDecimal().RoundDecimal(6)) + "; ";

                        }
                        // The localized format gets the profit and holding strings, plus the
                        // PreProfitsAmt totals when look is true.
                        this.lblProfits.Text = BaseProcess.LocalizeString("利润合计：{0} 持仓：{1} 浮亏：{2}", strProfits, strInvest, strValuation);
                    }
                    else
                    {
                        this.lblProfits.Text = BaseProcess.LocalizeString("利润合计：{0} 持仓：{1}", strProfits, strInvest);
                    }
                }
            }
            catch
            {

            }
        }

        delegate void UpdateProfitsCallBack(string str);

        delegate void DeleteDgvItemCallBack(int foundIndex);
        /// <summary>
        /// Removes the row at the given index and marshals to the UI thread when needed. Called
        /// from UpdateDvg, it is already on the UI thread and goes straight to RemoveAt. An index
        /// out of range is swallowed.
        /// </summary>
        private void DeleteDgvItem(int foundIndex)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    DeleteDgvItemCallBack call = new DeleteDgvItemCallBack(DeleteDgvItem);
                    this.Invoke(call, foundIndex);
                }
                else
                {
                    dgvList.Rows.RemoveAt(foundIndex);
                }
            }
            catch
            {

            }
        }

        delegate void AddDgvItemCallBack(CoinsTrendInfo cri);
        /// <summary>
        /// Builds a row in the designer's column order. The ID is hidden, chkTrade starts
        /// unchecked, and the coin column holds "Symbol@AccountName@ApiName".
        /// btnSwitchTemplate_Click later cuts that text at the first '@' to get the symbol back.
        /// </summary>
        private void AddDgvItem(CoinsTrendInfo cri)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    AddDgvItemCallBack call = new AddDgvItemCallBack(AddDgvItem);
                    this.Invoke(call, cri);
                }
                else
                {
                    dgvList.Rows.Add(new object[]{cri.ID,false,cri.Symbol+"@"+cri.AccountName+"@"+cri.ApiName,cri.ReinforceTimesName,cri.CurrentPrice,
                    cri.BuyPriceName,cri.MonetaryDetails,cri.BuyTimeName,cri.PloyID,cri.PreProfitsAmt,cri.ProfitsAmt,cri.LastMessage,cri.StatusName });
                }
            }
            catch
            {
            }
        }

        delegate void UpdateDgvItemCallBack(int foundIndex, CoinsTrendInfo cri);
        /// <summary>
        /// Overwrites every shown cell by column name except ID and chkTrade, so the row keeps its
        /// identity and its checkmark.
        /// </summary>
        private void UpdateDgvItem(int foundIndex, CoinsTrendInfo cri)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateDgvItemCallBack call = new UpdateDgvItemCallBack(UpdateDgvItem);
                    this.Invoke(call, foundIndex, cri);
                }
                else
                {
                    dgvList.Rows[foundIndex].Cells["ApiName"].Value = (cri.Symbol+"@"+cri.AccountName+"@"+cri.ApiName);
                    dgvList.Rows[foundIndex].Cells["ReinforceTimesName"].Value = (cri.ReinforceTimesName);
                    dgvList.Rows[foundIndex].Cells["CurrentPrice"].Value = (cri.CurrentPrice);
                    dgvList.Rows[foundIndex].Cells["BuyPriceName"].Value = (cri.BuyPriceName);
                    dgvList.Rows[foundIndex].Cells["labMonetaryDetails"].Value = (cri.MonetaryDetails);
                    dgvList.Rows[foundIndex].Cells["BuyTimeName"].Value = (cri.BuyTimeName);
                    dgvList.Rows[foundIndex].Cells["PloyID"].Value = (cri.PloyID);
                    dgvList.Rows[foundIndex].Cells["PreProfitsAmt"].Value = (cri.PreProfitsAmt);
                    dgvList.Rows[foundIndex].Cells["ProfitsAmt"].Value = (cri.ProfitsAmt);
                    dgvList.Rows[foundIndex].Cells["LastMessage"].Value = (cri.LastMessage);
                    dgvList.Rows[foundIndex].Cells["StatusName"].Value = (cri.StatusName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike UpdateDvg, this runs without Invoke and lets exceptions reach its caller. It is
        /// called from Load and from the button handlers on the UI thread. Clearing the rows also
        /// clears every checkmark.
        /// </summary>
        private void LoadData()
        {
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            long AccountID = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;
            string QuoteCoins = cboQuoteCoins.Text;
            if (QuoteCoins == BaseProcess.LocalizeString("选择币种"))
            {
                QuoteCoins = "";
            }
            var CoinsTrendList = new CoinsTrend().GetList(QuoteCoins, ApiCode, AccountID, txtSearchKey.Text);
            dgvList.Rows.Clear();
            for (var i = 0; i < CoinsTrendList.Length; i++)
            {
                dgvList.Rows.Add(new object[]{CoinsTrendList[i].ID,false,CoinsTrendList[i].Symbol+"@"+CoinsTrendList[i].AccountName+"@"+CoinsTrendList[i].ApiName,CoinsTrendList[i].ReinforceTimesName,CoinsTrendList[i].CurrentPrice,
                    CoinsTrendList[i].BuyPriceName,CoinsTrendList[i].MonetaryDetails,CoinsTrendList[i].BuyTimeName,CoinsTrendList[i].PloyID,CoinsTrendList[i].PreProfitsAmt,CoinsTrendList[i].ProfitsAmt,CoinsTrendList[i].LastMessage,CoinsTrendList[i].StatusName });
            }
        }

        /// <summary>
        /// Adds a leading entry with an empty ApiCode as both the extra item and the default
        /// selection. cboApiCode_SelectedIndexChanged skips exchange-specific lookups when ApiCode
        /// is empty.
        /// </summary>
        private void BindApiCode()
        {
            var list = new CoinsApi().GetList("trend");
            CoinsApiInfo AllItem = new CoinsApiInfo();
            AllItem.ApiCode = "";
            AllItem.ApiName = BaseProcess.LocalizeString("选择交易所");
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", list, AllItem, AllItem);
        }

        /// <summary>
        /// Lists quote coins across all exchanges, with the placeholder first. Callers set the Text
        /// to the placeholder themselves.
        /// </summary>
        private void BindEqualCoins()
        {
            cboQuoteCoins.Items.Clear();
            var array = new CoinsPrice().GetEqualLists();
            cboQuoteCoins.Items.Add(BaseProcess.LocalizeString("选择币种"));
            for (int i = 0; i < array.Length; i++)
            {
                cboQuoteCoins.Items.Add(array[i]);
            }
        }

        /// <summary>
        /// With an exchange chosen, the account and quote-coin lists come from that exchange. With
        /// none chosen, list stays null, so cboAccount gets only the placeholder account with ID 0,
        /// and the quote coins come from every exchange. The grid is not reloaded here; the next
        /// UpdateDvg pass, within three seconds, applies the new filters.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccount coinsAccount = new CoinsAccount();
            CoinsAccountInfo[] list = null;
            if (ApiCode != "")
            {
                list = coinsAccount.GetList(ApiCode);
            }
            CoinsAccountInfo AllItem = new CoinsAccountInfo();
            AllItem.ID = 0;
            AllItem.AccountName = BaseProcess.LocalizeString("选择账户");
            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", list, AllItem, AllItem);
            if (ApiCode != "")
            {
                cboQuoteCoins.Items.Clear();
                var array = new CoinsPrice().GetEqualList(ApiCode);
                cboQuoteCoins.Items.Add(BaseProcess.LocalizeString("选择币种"));
                for (int i = 0; i < array.Length; i++)
                {
                    cboQuoteCoins.Items.Add(array[i]);
                }
                cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            }
            else
            {
                BindEqualCoins();
                cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FrmTrendOP Frm = new FrmTrendOP();
            // The grid is reloaded only when the dialog returns OK.
            if (Frm.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        /// <summary>
        /// For each checked row, a rule whose grid status equals the localized "未开始" is set to
        /// EnumCoinsTrendStatus.运行, and any other rule to 暂停. Rows showing "待卖出" are skipped but
        /// still counted in opCount. The status comes from the grid text, which can be up to three
        /// seconds old. The grid is not reloaded afterwards; the checkmarks are cleared and the
        /// refresh thread shows the new status.
        /// </summary>
        private void btnStatusOP_Click(object sender, EventArgs e)
        {
            int opCount = 0;
            if (dgvList.Rows.Count > 0)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                        {
                            opCount++;
                            var ID = dgvList.Rows[i].Cells["ID"].Value;
                            var StatusName = dgvList.Rows[i].Cells["StatusName"].Value;
                            if (ID != null && StatusName.ToString() != BaseProcess.LocalizeString("待卖出"))
                            {
                                long CoinsTrendID = Utils.GetLong(ID.ToString());
                                var bll = new CoinsTrend();
                                if (StatusName.ToString() == BaseProcess.LocalizeString("未开始"))
                                {
                                    bll.SetStatus(CoinsTrendID, (int)EnumCoinsTrendStatus.运行);
                                }
                                else
                                {
                                    bll.SetStatus(CoinsTrendID, (int)EnumCoinsTrendStatus.暂停);
                                }
                            }
                        }
                    }
                    if (opCount == 0)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("请选择记录"));
                    }
                    btnCheckCancel_Click(null, null);
                }
            }
        }

        /// <summary>
        /// GetItem reads each checked rule fresh, and only rules whose stored Status is 暂停 are
        /// deleted. Other checked rows count toward cnt but stay. LoadData runs only when at least
        /// one row was checked, and it clears all checkmarks.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    var cnt = 0;
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                        {
                            cnt++;
                            long CoinsTrendID = Utils.GetLong(dgvList.Rows[i].Cells["ID"].Value.ToString());
                            var bll = new CoinsTrend();
                            var CoinsTrendInfo = bll.GetItem(CoinsTrendID);
                            if (CoinsTrendInfo.Status == (int)EnumCoinsTrendStatus.暂停)
                            {
                                bll.Delete(CoinsTrendID);
                            }
                        }
                    }
                    if (cnt == 0)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("请选择记录"));
                    }
                    else
                    {
                        LoadData();
                    }
                }
            }
        }

        private void btnModifyReinforce_Click(object sender, EventArgs e)
        {
            // This action uses the single selected row, not the checkboxes.
            var ID = BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID");
            var StatusName = BaseProcess.FindKeyValueFormGridSingle(dgvList, "StatusName");
            if (ID != null)
            {
                long CoinsTrendID = Utils.GetLong(ID.ToString());
                var bll = new CoinsTrend();
                var CoinsTrendInfo = bll.GetItem(CoinsTrendID);
                if (CoinsTrendInfo.ID > 0)
                {
                    // Rules with no PloyID open the full parameter dialog, and rules with one open
                    // FrmCoinsTrendModifyBuyAmt. There is no reload afterwards; the refresh thread
                    // shows any changes.
                    if (CoinsTrendInfo.PloyID == null || CoinsTrendInfo.PloyID == "")
                    {
                        var Frm = new FrmModifyTrendPara(CoinsTrendInfo);
                        Frm.ShowDialog();
                    }
                    else
                    {
                        var Frm = new FrmCoinsTrendModifyBuyAmt(CoinsTrendInfo);
                        Frm.ShowDialog();
                    }
                }
                else
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("信息不存在"));
                }
            }
        }


        /// <summary>
        /// Calls ResetAll for each checked row that still exists in storage (ID &gt; 0). Checked
        /// rows that are gone still count, so the "请选择记录" message appears only when nothing is
        /// checked.
        /// </summary>
        private void btnInitJob_Click(object sender, EventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    int opCount = 0;
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                        {
                            opCount++;
                            var ID = dgvList.Rows[i].Cells["ID"].Value;
                            var StatusName = dgvList.Rows[i].Cells["StatusName"].Value;
                            if (ID != null)
                            {
                                long CoinsTrendID = Utils.GetLong(ID.ToString());
                                var bll = new CoinsTrend();
                                var CoinsTrendInfo = bll.GetItem(CoinsTrendID);
                                if (CoinsTrendInfo.ID > 0)
                                {
                                    bll.ResetAll(CoinsTrendInfo.ID);
                                }
                            }
                        }
                    }
                    if (opCount == 0)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("请选择记录"));
                    }
                    btnCheckCancel_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Applies a batch action to every rule that matches the exchange, account and quote-coin
        /// filters. The search text is ignored, and the list is fetched before the action type is
        /// checked. Values: 1 pauses running rules, 2 opens FrmTrendBatOP, 3 runs paused rules, 4
        /// resets all, 5 deletes running or paused rules. The counts include only calls that return
        /// true. For example, 5 matching rules with 3 running, where one SetStatus fails, report 2
        /// paused.
        /// </summary>
        private void cboOpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            long AccountID = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;
            string QuoteCoins = cboQuoteCoins.Text;
            if (QuoteCoins == BaseProcess.LocalizeString("选择币种"))
            {
                QuoteCoins = "";
            }
            var bll = new CoinsTrend();
            var CoinsTrendList = bll.GetList(QuoteCoins, ApiCode, AccountID, "");

            var optype = ((KeyvalueInfo)cboOpType.SelectedItem).TypeValue;
            if (optype == 1)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    int cnt = 0;
                    for (var i = 0; i < CoinsTrendList.Length; i++)
                    {
                        if (CoinsTrendList[i].Status == (int)EnumCoinsTrendStatus.运行 && bll.SetStatus(CoinsTrendList[i].ID, (int)EnumCoinsTrendStatus.暂停))
                        {
                            cnt++;
                        }
                    }
                    BaseProcess.Msg(BaseProcess.LocalizeString("成功暂停[{0}]个", cnt));
                    LoadData();
                }
                // After actions 1, 3, 4 and 5 the combo is rebound to value 0 whether or not the
                // user confirmed, so the same action can be picked again. Branch 2 does not
                // rebind.
                BindOpType();
            }
            if (optype == 2)
            {
                // When FollowPloyOnly is 1, the batch dialog is blocked and the handler returns
                // before any other branch.
                if (BaseProcess.FollowPloyOnly == 1)
                {
                    BaseProcess.Msg("您无限执行本操作");
                    return;
                }
                var frm = new FrmTrendBatOP();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
            if (optype == 3)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    int cnt = 0;
                    for (var i = 0; i < CoinsTrendList.Length; i++)
                    {
                        if (CoinsTrendList[i].Status == (int)EnumCoinsTrendStatus.暂停 && bll.SetStatus(CoinsTrendList[i].ID, (int)EnumCoinsTrendStatus.运行))
                        {
                            cnt++;
                        }
                    }
                    BaseProcess.Msg(BaseProcess.LocalizeString("成功执行[{0}]个", cnt));
                    LoadData();
                }
                BindOpType();
            }
            if (optype == 4)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    int cnt = 0;
                    for (var i = 0; i < CoinsTrendList.Length; i++)
                    {
                        if (bll.ResetAll(CoinsTrendList[i].ID))
                        {
                            cnt++;
                        }
                    }
                    BaseProcess.Msg(BaseProcess.LocalizeString("成功初始化[{0}]个", cnt));
                    LoadData();
                }
                BindOpType();
            }
            if (optype == 5)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    int cnt = 0;
                    for (var i = 0; i < CoinsTrendList.Length; i++)
                    {
                        if (CoinsTrendList[i].Status == (int)EnumCoinsTrendStatus.运行 || CoinsTrendList[i].Status == (int)EnumCoinsTrendStatus.暂停)
                        {
                            if (bll.Delete(CoinsTrendList[i].ID))
                            {
                                cnt++;
                            }
                        }
                    }
                    BaseProcess.Msg(BaseProcess.LocalizeString("成功删除[{0}]个", cnt));
                    LoadData();
                }
                BindOpType();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        //复选框选中事件  
        private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column index 1 is chkTrade, because ID sits at index 0. The grid and the column are
            // read-only, so a click does not edit the cell; this handler flips the value itself.
            // The return in each branch keeps the second check from undoing the first.
            if ((e.RowIndex != -1) && e.ColumnIndex == 1)
            {
                if (Convert.ToBoolean(dgvList.Rows[e.RowIndex].Cells["chkTrade"].Value))
                {
                    dgvList.Rows[e.RowIndex].Cells["chkTrade"].Value = false;
                    return;
                }
                if (!Convert.ToBoolean(dgvList.Rows[e.RowIndex].Cells["chkTrade"].Value))
                {
                    dgvList.Rows[e.RowIndex].Cells["chkTrade"].Value = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Labels btnStatusOP by the selected row's status. The label matches the branch
        /// btnStatusOP_Click takes for "未开始" and for other statuses. If no row is selected, the
        /// button is left as it was.
        /// </summary>
        private void dgvList_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows.Count > 0)
            {
                var ID = BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID");
                var StatusName = BaseProcess.FindKeyValueFormGridSingle(dgvList, "StatusName");
                if (ID != null && StatusName != null)
                {
                    if (StatusName.ToString() == BaseProcess.LocalizeString("未开始"))
                    {
                        btnStatusOP.Enabled = true;
                        btnStatusOP.Text = BaseProcess.LocalizeString("执行选中");
                        return;
                    }
                    else
                    {
                        btnStatusOP.Enabled = true;
                        btnStatusOP.Text = BaseProcess.LocalizeString("暂停选中");
                        return;
                    }
                }
                else
                {
                    btnStatusOP.Enabled = false;

                }
            }
        }

        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must be exactly Ctrl+Alt; with Shift also held, neither shortcut matches.
            // The change shows on the next refresh pass.
            if (e.Modifiers == (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control) && e.KeyCode == System.Windows.Forms.Keys.K)
            {
                look = true;
            }
            if (e.Modifiers == (Keys.Alt | Keys.Control) && e.KeyCode == System.Windows.Forms.Keys.Y)
            {
                look = false;
            }
        }

        //全选
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    dgvList.Rows[i].Cells["chkTrade"].Value = true;
                }
            }
        }

        //反选
        private void btnInverse_Click(object sender, EventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    // Reads EditedFormattedValue and casts it to bool, while the other handlers
                    // convert Value.
                    if ((bool)dgvList.Rows[i].Cells["chkTrade"].EditedFormattedValue)
                    {
                        dgvList.Rows[i].Cells["chkTrade"].Value = false;
                    }
                    else
                    {
                        dgvList.Rows[i].Cells["chkTrade"].Value = true;
                    }
                }
            }
        }
        //取消
        private void btnCheckCancel_Click(object sender, EventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    dgvList.Rows[i].Cells["chkTrade"].Value = false;
                }
            }
        }

        private void btnSwitchTemplate_Click(object sender, EventArgs e)
        {
            // When FollowPloyOnly is 1, the template switch is blocked before anything is
            // collected.
            if (BaseProcess.FollowPloyOnly == 1)
            {
                BaseProcess.Msg("您无限执行本操作");
                return;
            }
            // Collects the symbol of each checked row, joined by ';', for example
            // "BTC/USDT;ETH/USDT", so the template dialog can show which rules it will change.
            var CoinsNames = "";
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                    {
                        var cnName = dgvList.Rows[i].Cells["ApiName"].Value.ToString();
                        // The coin column text always contains '@' because AddDgvItem and LoadData
                        // build it as Symbol@AccountName@ApiName.
                        CoinsNames = CoinsNames + cnName.Substring(0, cnName.IndexOf("@")) + ";";
                    }
                }
                if (CoinsNames.EndsWith(";"))
                {
                    CoinsNames = CoinsNames.Substring(0, CoinsNames.Length - 1);
                }
            }
            if (CoinsNames == "")
            {
                BaseProcess.Msg("没有选择任何规则");
                return;
            }
            var frm = new FrmTrendSwitchTemplate(CoinsNames);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // TemplateID is read only after the dialog returns OK. A second confirmation is
                // then required before any rule changes.
                var templateID = frm.TemplateID;
                if (dgvList.Rows.Count > 0)
                {
                    if (BaseProcess.Confirm(BaseProcess.LocalizeString("您确认要切换模板吗?")))
                    {
                        var ctt = new CoinsTrendTemplate();
                        var ctd = new CoinsTrend();
                        for (int i = 0; i < dgvList.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                            {
                                var ID = dgvList.Rows[i].Cells["ID"].Value;
                                // The template is fetched again for each checked row. A missing
                                // template (ID 0) or a missing rule skips that row without a
                                // message.
                                var ctdi = ctt.GetItem(templateID);
                                if (ctdi.ID > 0)
                                {
                                    var ctdii = ctd.GetItem(Utils.GetLong(ID));
                                    if (ctdii.ID > 0)
                                    {
                                        // Copies the template's sell, reinforce, order-cancel,
                                        // indicator and market-order settings onto the stored
                                        // rule. ID, ApiCode, AccountID and the coin names stay
                                        // unchanged.
                                        ctdii.SellPercentLimit = ctdi.SellPercentLimit;
                                        ctdii.ReinforceRate = ctdi.ReinforceRate;
                                        ctdii.ReinforcePercent = ctdi.ReinforcePercent;
                                        ctdii.ReinforcePercentBack = ctdi.ReinforcePercentBack;
                                        ctdii.ReinforceTimes = ctdi.ReinforceTimes;
                                        ctdii.DropPercent = ctdi.DropPercent;
                                        ctdii.DepthType = ctdi.DepthType;
                                        ctdii.CheckAmt = ctdi.CheckAmt;
                                        ctdii.ReinforceType = ctdi.ReinforceType;
                                        ctdii.ReinforceSale = ctdi.ReinforceSale;
                                        ctdii.KlineType = ctdi.KlineType;
                                        ctdii.CancelExpireLen = ctdi.CancelExpireLen;
                                        ctdii.CancelPartialType = ctdi.CancelPartialType;
                                        ctdii.ReinforceFeeType = ctdi.ReinforceFeeType;
                                        ctdii.ReinforceConfigJson = ctdi.ReinforceConfigJson;
                                        ctdii.SellPercentBack = ctdi.SellPercentBack;
                                        ctdii.SellPercentEnabled = ctdi.SellPercentEnabled;
                                        ctdii.BuyIndicators = ctdi.BuyIndicators;
                                        ctdii.SellIndicators = ctdi.SellIndicators;
                                        ctdii.BuyIndicatorAmt = ctdi.BuyIndicatorAmt;
                                        ctdii.SellIndicatorAmt = ctdi.SellIndicatorAmt;
                                        ctdii.MarketOrderEnabled = ctdi.MarketOrderEnabled;
                                        ctd.Update(ctdii);
                                        // After the update, SetPloyID is called with 0, keyed by
                                        // api code, account, coin name and equal coin name rather
                                        // than by rule ID.
                                        ctd.SetPloyID(ctdii.ApiCode, ctdii.AccountID, ctdii.CoinsName, ctdii.EqualCoinName, 0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void btnFollow_Click(object sender, EventArgs e)
        {
            // The demo version and a missing server connection each stop here with a message
            // before the follow dialog opens.
            if (BaseProcess.IsDemoVersion)
            {
                BaseProcess.Msg("模拟版不可进行策略跟随");
                return;
            }
            if (!BaseProcess.ServerConnected)
            {
                BaseProcess.Msg("还没有连接到服务器，请稍后再试");
                return;
            }
            var frm = new FrmCoinTrendFollow();
            // Shown modally with this form as owner. The grid is not reloaded afterwards.
            frm.ShowDialog(this);
        }
    }
}
