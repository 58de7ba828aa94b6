/*
 * Hosts the contract-rule grid and its toolbar. On load it fills the filters, loads the rules and
 * starts the background loops: WorkThreadDist, one WorkThread per slot, the position and pre-order
 * loops, and the grid refresh. Most toolbar actions walk dgvList, read the hidden ID and chkTrade
 * cells of the checked rows, change those rules through CoinsContract, and then clear the checks
 * or reload. Edits that need input go through modal dialogs such as FrmCoinsContractOP,
 * FrmContractSwitchTemplate and FrmContractClosePositionBat. Every close request is cancelled, so
 * the form and the loops it started stay alive.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

using ControlLibs;
using Entity;
using System.Collections;
using DataProcess;
using FuncUtility;
using System.Threading;

namespace IxriVex
{
    public partial class FrmCoinsContract : ControlLibs.BaseForm
    {
        
        /// <summary>
        /// While true, UpdateDvg also sums PreProfitsAmt and shows the floating total in
        /// lblProfits. It starts true; Ctrl+Alt+K in the grid sets it and Ctrl+Alt+Y clears it.
        /// </summary>
        public bool look = true;

        public FrmCoinsContract()
        {
            InitializeComponent();
        }
        #region 窗体事件和方法
        private void FrmCoinsContract_Load(object sender, EventArgs e)
        {
            // The order matters. BindEqualCoins reads cboApiCode.SelectedItem, so BindApiCode must
            // fill that combo first, and LoadData then reads all three filters.
            BindApiCode();
            BindEqualCoins();
            // Selects the placeholder so that the first load has no coin filter.
            cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            LoadData();

            // Worker and sync threads start only when IsCanUseSoft is true; the grid refresh
            // thread below starts in every case.
            if (BaseProcess.IsCanUseSoft)
            {
                // Five workers with the pgsql database type and one otherwise. WorkThreadDist
                // derives each slot's capacity from this count.
                if (BaseProcess.GetDbType == "pgsql")
                {
                    MaxWorkThread = 5;
                }
                else
                {
                    MaxWorkThread = 1;
                }
                

                // 启动工作线程
                Thread workDist = new Thread(new ThreadStart(WorkThreadDist));
                // The distributor starts before the slots exist. It waits 2 s and skips every pass
                // while WorktThreadDict is empty.
                workDist.IsBackground = true;
                workDist.Start();
                for (int i = 0; i < MaxWorkThread; i++)
                {
                    // WorktThreadDict is static. If another instance of this form loads, keys that
                    // already exist are skipped, so no second worker is started for the same slot.
                    if (WorktThreadDict.ContainsKey(i) == false)
                    { 
                        // The slot starts as null; its worker idles until WorkThreadDist assigns
                        // IDs to it.
                        WorktThreadDict.Add(i, null);
                        Thread workThread = new Thread(new ParameterizedThreadStart(WorkThread));
                        workThread.IsBackground = true;
                        // The loop index is passed as the thread argument and becomes the worker's
                        // key in WorktThreadDict.
                        workThread.Start(i);
                    }
                }


                // 启动到期时间监测
                if (BaseProcess.IsRegisted && BaseProcess.IsDemoVersion == false)
                {
                    // Position sync, pre-order upkeep and pre-order clearing run only for a
                    // registered, non-demo build. All three are background threads that loop until
                    // the process ends.
                    Thread _t = new Thread(new ThreadStart(QueryContractPositionStatus));
                    _t.IsBackground = true;
                    _t.Start();

                    _t = new Thread(new ThreadStart(QueryPreOrder));
                    _t.IsBackground = true;
                    _t.Start();

                    _t = new Thread(new ThreadStart(ClearPreOrder));
                    _t.IsBackground = true;
                    _t.Start();
                }
            }

            // 界面更新线程
            Thread t2 = new Thread(new ThreadStart(DvgUpdate));
            // The grid refresh thread is a background thread too, so it never keeps the process
            // alive by itself.
            t2.IsBackground = true;
            t2.Start();
        }

        private void FrmCoinsContract_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request this handler receives is cancelled, so the form and the threads
            // it started keep running.
            e.Cancel = true;
        }

        private void FrmCoinsContract_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion
        #region 控件的事件
        /// <summary>
        /// 平台切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder has ApiCode "". In that case no accounts are queried, and cboAccount
            // gets only the default entry with ID 0.
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccount newCoinsAccount = new CoinsAccount();
            CoinsAccountInfo[] ccis = null;
            if (ApiCode != "")
            {
                ccis = newCoinsAccount.GetList(ApiCode);
            }
            CoinsAccountInfo defau = new CoinsAccountInfo();
            defau.ID = 0;
            defau.AccountName = BaseProcess.LocalizeString("选择账户");
            // Refilling cboAccount happens on every exchange change, so the account filter is
            // always a member of the chosen exchange or the default entry.
            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", ccis, defau, defau);
            if (ApiCode != "")
            {
                // With an exchange chosen, the quote-coin list is rebuilt inline in the same way
                // as BindEqualCoins. The placeholder text is reselected in both branches, so the
                // coin filter resets on every exchange change.
                cboQuoteCoins.Items.Clear();
                CoinsPrice newCoinsPrice = new CoinsPrice();
                string[] equalList = newCoinsPrice.GetEqualList(ApiCode);
                cboQuoteCoins.Items.Add(BaseProcess.LocalizeString("选择币种"));
                for (int i = 0; i < equalList.Length; i++)
                {
                    cboQuoteCoins.Items.Add(equalList[i]);
                }
                cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            }
            else
            {
                BindEqualCoins();
                cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            }
        }

        /// <summary>
        /// 检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Reloads from storage with the current filters and search text, which also clears
            // every check mark.
            LoadData();
        }

        /// <summary>
        /// 复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid and the chkTrade column are read-only, so the check box is toggled here by
            // hand. Column index 1 is chkTrade, and a RowIndex of -1 is the header.
            if (e.RowIndex != -1 && e.ColumnIndex == 1)
            {
                if (Convert.ToBoolean(dgvList.Rows[e.RowIndex].Cells["chkTrade"].Value))
                {
                    dgvList.Rows[e.RowIndex].Cells["chkTrade"].Value = false;
                }
                else
                {
                    dgvList.Rows[e.RowIndex].Cells["chkTrade"].Value = true;
                }
            }
        }

        /// <summary>
        /// 选中变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvList_SelectionChanged(object sender, EventArgs e)
        {
            // Sets btnStatusOP's caption from the selected row: the localized 未开始 status shows the
            // run caption, and any other status the pause caption. The click handler itself acts
            // on checked rows, not on the selected one.
            if (dgvList.SelectedRows.Count > 0)
            {
                object ID = BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID");
                object StatusName = BaseProcess.FindKeyValueFormGridSingle(dgvList, "StatusName");

                if (ID != null && StatusName != null)
                {
                    if (StatusName.ToString() == BaseProcess.LocalizeString("未开始"))
                    {
                        btnStatusOP.Enabled = true;
                        btnStatusOP.Text = BaseProcess.LocalizeString("执行选中");
                    }
                    else
                    {
                        btnStatusOP.Enabled = true;
                        btnStatusOP.Text = BaseProcess.LocalizeString("暂停选中");
                    }
                }
                else
                {
                    // Without both an ID and a status on the selected row the button is disabled;
                    // with no row selected its state is left as it was.
                    btnStatusOP.Enabled = false;
                }
            }
        }

        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            // Hidden shortcuts in the grid: Ctrl+Alt+K turns floating-profit totals on and
            // Ctrl+Alt+Y turns them off, through the look field.
            if (e.Modifiers == (Keys.Control | Keys.Alt) && e.KeyCode == Keys.K)
            {
                look = true;
            }
            if (e.Modifiers == (Keys.Control | Keys.Alt) && e.KeyCode == Keys.Y)
            {
                look = false;
            }
        }

        /// <summary>
        /// 添加规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Non-demo builds need a server connection and FollowPloyOnly not equal to 1 before
            // the add dialog opens; demo builds skip both checks.
            if (!BaseProcess.IsDemoVersion)
            {
                if (!BaseProcess.ServerConnected)
                {
                    BaseProcess.Msg("尚未连接到服务器，请稍等");
                    return;
                }
                if (BaseProcess.FollowPloyOnly == 1)
                {
                    BaseProcess.Msg("您无限执行本操作");
                    return;
                }
            }
            FrmCoinsContractOP dlg = new FrmCoinsContractOP();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The grid is reloaded only when the dialog returns OK.
                LoadData();
            }
        }

        /// <summary>
        /// 选中执行或停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStatusOP_Click(object sender, EventArgs e)
        {
            // For each checked row, a row showing 待平仓 is skipped, a row showing 未开始 is set to
            // status 1, and any other row to status 0. The choice uses the status text in the grid
            // as of the last refresh, not the stored status.
            int selRows = 0;
            if (dgvList.Rows.Count > 0)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                        {
                            selRows++;
                            object ID = dgvList.Rows[i].Cells["ID"].Value;
                            object StatusName = dgvList.Rows[i].Cells["StatusName"].Value;
                            if (ID != null && StatusName.ToString() != BaseProcess.LocalizeString("待平仓"))
                            {
                                long ID2 = Utils.GetLong(ID.ToString());
                                CoinsContract newCoinsContract = new CoinsContract();
                                if (StatusName.ToString() == BaseProcess.LocalizeString("未开始"))
                                {
                                    newCoinsContract.SetStatus(ID2, 1);
                                }
                                else
                                {
                                    // 强制停止
                                    newCoinsContract.SetStatus(ID2,0);
                                }
                            }
                        }
                    }
                    // The message appears only after the user confirmed and no row was checked.
                    if (selRows == 0)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString( "请选择记录"));
                    }
                }
            }
            // Check marks are cleared whether or not anything changed, including when the
            // confirmation is declined.
            btnCheckCancel_Click(null, null);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes each checked rule through CoinsContract.Delete and then reloads. With
            // nothing checked it only shows a message and does not reload.
            if (dgvList.Rows.Count > 0)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    int selRows = 0;
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                        {
                            selRows++;

                            long ID = Utils.GetLong(dgvList.Rows[i].Cells["ID"].Value.ToString());
                            CoinsContract newCoinsContract = new CoinsContract();
                            CoinsContractInfo CoinsContractInfo = newCoinsContract.GetItem(ID);
                            newCoinsContract.Delete(ID);
                        }
                    }
                    if (selRows == 0)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString( "请选择记录"));
                        return;
                    }
                    LoadData();
                }
            }
        }

        /// <summary>
        /// 调整规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyReinforce_Click(object sender, EventArgs e)
        {
            // Acts on the selected row rather than on checked rows. A rule with an empty PloyID
            // opens the full FrmCoinsContractOP editor; a rule with a PloyID opens
            // FrmCoinsContractModifyOpenAmt. QueryPloyFollow copies template settings onto such
            // rules but never OpenAmt.
            object ID = BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID");
            object StatusName = BaseProcess.FindKeyValueFormGridSingle(dgvList, "StatusName");
            if (ID != null)
            {
                long ID2 = Utils.GetLong(ID.ToString());
                CoinsContract newCoinsContract = new CoinsContract();
                CoinsContractInfo CoinsContractInfo = newCoinsContract.GetItem(ID2);
                // The rule is re-read from storage, so a rule deleted since the last refresh shows
                // the not-found message instead of a dialog.
                if (CoinsContractInfo.ID > 0)
                {
                    if (CoinsContractInfo.PloyID == null || CoinsContractInfo.PloyID == "")
                    {
                        FrmCoinsContractOP fcco = new FrmCoinsContractOP(CoinsContractInfo);
                        fcco.ShowDialog();
                    }
                    else
                    {
                        FrmCoinsContractModifyOpenAmt fcco = new FrmCoinsContractModifyOpenAmt(CoinsContractInfo);
                        fcco.ShowDialog();
                    }
                }
                else
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString( "信息不存在"));
                }
            }
        }

        /// <summary>
        /// 初始化工作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInitJob_Click(object sender, EventArgs e)
        {
            // Resets each checked rule, keeping its LoopStop; this is the same call the position
            // sync makes when a rule has no remote position.
            if (dgvList.Rows.Count > 0)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    int selRows = 0;
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                        {
                            selRows++;

                            object ID = dgvList.Rows[i].Cells["ID"].Value;
                            object StatusName = dgvList.Rows[i].Cells["StatusName"].Value;
                            if (ID != null)
                            {
                                long ID2 = Utils.GetLong(ID.ToString());
                                CoinsContract newCoinsContract = new CoinsContract();
                                CoinsContractInfo CoinsContractInfo = newCoinsContract.GetItem(ID2);
                                if (CoinsContractInfo.ID > 0)
                                {
                                    newCoinsContract.Reset(CoinsContractInfo.ID, CoinsContractInfo.LoopStop);
                                }
                                
                            }
                        }
                    }
                    if (selRows == 0)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("请选择记录"));
                    }
                }
            }
            // Check marks are cleared afterwards, whatever the outcome.
            btnCheckCancel_Click(null, null);
        }

        /// <summary>
        /// 取消选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheckCancel_Click(object sender, EventArgs e)
        {
            // Sets every row's check to false; used after most batch actions.
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    dgvList.Rows[i].Cells["chkTrade"].Value = false;
                }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInverse_Click(object sender, EventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    // Reads EditedFormattedValue, the value as shown including any edit not yet
                    // committed, and writes the opposite into Value.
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


        private static void UpdateReport(string report)
        {
            try
            {
                // Appends a timestamped line to log/<yyyyMMddHH>.log under the application base
                // directory, one file per hour. The directory is created if missing, and any
                // failure is swallowed.
                DateTime now = System.DateTime.Now;
                string lpath = AppDomain.CurrentDomain.BaseDirectory + "log";
                if (Directory.Exists(lpath) == false)
                {
                    Directory.CreateDirectory(lpath);
                }
                // OpenOrCreate does not truncate, and the stream is positioned at its end before
                // writing, so earlier lines in the hourly file are kept.
                FileStream stream = new FileStream(System.IO.Path.Combine(lpath, now.ToString("yyyyMMddHH") + ".log"), FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                report = now.ToString() + "   " + report + "\r\n";
                // Encoded with Encoding.Default, the system ANSI code page on the .NET Framework,
                // not UTF-8.
                byte[] Data = System.Text.Encoding.Default.GetBytes(report);
                stream.Position = stream.Length;
                stream.Write(Data, 0, Data.Length);
                stream.Close();
                stream.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 切换设置模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSwitchTemplate_Click(object sender, EventArgs e)
        {
            // Blocked when FollowPloyOnly is 1, with no demo exemption, unlike btnAdd_Click.
            if (BaseProcess.FollowPloyOnly == 1)
            {
                BaseProcess.Msg("您无限执行本操作");
                return;
            }
            // Joins with ";" the part of each checked row's ApiName that comes before "@", and
            // passes the result to FrmContractSwitchTemplate. Each checked ApiName must contain
            // "@", otherwise Substring receives -1 and throws.
            string accountIdentify = "";
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                    {
                        string ApiName = dgvList.Rows[i].Cells["ApiName"].Value.ToString();
                        accountIdentify += ApiName.Substring(0, ApiName.IndexOf("@")) + ";";

                    }
                }
                if (accountIdentify.EndsWith(";"))
                {
                    accountIdentify = accountIdentify.Substring(0, accountIdentify.Length - 1);
                }
            }
            if (accountIdentify == "")
            {
                BaseProcess.Msg("没有选择任何规则");
                return;
            }

            FrmContractSwitchTemplate fstp = new FrmContractSwitchTemplate(accountIdentify);

            if (fstp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                long TemplateID = fstp.TemplateID;
                CoinsContractTemplate newCoinsContractTemplate = new CoinsContractTemplate();
                CoinsContractTemplateInfo CoinsContractTemplateInfo = newCoinsContractTemplate.GetItem(TemplateID);
                if (CoinsContractTemplateInfo.ID > 0)
                {
                    ArrayList arr = new ArrayList();
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                        {
                            // Only checked rules whose prefix starts with "X" plus the template's
                            // LeverageType and ends with the template's CoinsName are changed. A
                            // template with LeverageType 20 and CoinsName "ABC" accepts a prefix
                            // beginning "X20" and ending "ABC". Other checked rules are left out
                            // without notice as long as at least one matched.
                            long ID = Utils.GetLong(dgvList.Rows[i].Cells["ID"].Value);
                            string ApiName = dgvList.Rows[i].Cells["ApiName"].Value.ToString();
                            string tmp = ApiName.Substring(0, ApiName.IndexOf("@"));
                            if (tmp.StartsWith("X" + CoinsContractTemplateInfo.LeverageType.ToString()) && tmp.EndsWith(CoinsContractTemplateInfo.CoinsName))
                            {
                                arr.Add(ID);
                            }
                        }
                    }
                    long[] IDS = (long[])arr.ToArray(typeof(long));
                    if (IDS.Length == 0)
                    {
                        BaseProcess.Msg("当前所选规则至少有一条与参数模板的适用币种不匹配(或杠杆倍率)");
                        return;
                    }
                    else
                    {
                        CoinsContract newCoinsContract = new CoinsContract();
                        int totalAmt = 0;
                        for (int i = 0; i < IDS.Length; i++)
                        {
                            CoinsContractInfo CoinsContractInfo = newCoinsContract.GetItem(IDS[i]);
                            // Copies the template's settings onto each rule, including OpenAmt
                            // unscaled, unlike QueryPloyFollow. It also clears PloyID, so
                            // btnModifyReinforce_Click opens the full FrmCoinsContractOP editor
                            // for the rule afterwards.
                            CoinsContractInfo.OpenDirect = CoinsContractTemplateInfo.OpenDirect;
                            CoinsContractInfo.OpenTimeLimit = CoinsContractTemplateInfo.OpenTimeLimit;
                            CoinsContractInfo.OpenPercentLimit = CoinsContractTemplateInfo.OpenPercentLimit;
                            CoinsContractInfo.OpenPercentBack = CoinsContractTemplateInfo.OpenPercentBack;
                            CoinsContractInfo.ClosePercentLimit = CoinsContractTemplateInfo.ClosePercentLimit;
                            CoinsContractInfo.ClosePercentBack = CoinsContractTemplateInfo.ClosePercentBack;
                            CoinsContractInfo.OpenAmt = CoinsContractTemplateInfo.OpenAmt;
                            CoinsContractInfo.MaxReinforceAmount = CoinsContractTemplateInfo.MaxReinforceAmount;
                            CoinsContractInfo.ReinforceFeeType = CoinsContractTemplateInfo.ReinforceFeeType;
                            CoinsContractInfo.ReinforceRate = CoinsContractTemplateInfo.ReinforceRate;
                            CoinsContractInfo.ReinforcePercent = CoinsContractTemplateInfo.ReinforcePercent;
                            CoinsContractInfo.ReinforcePercentBack = CoinsContractTemplateInfo.ReinforcePercentBack;
                            CoinsContractInfo.ReinforceType = CoinsContractTemplateInfo.ReinforceType;
                            CoinsContractInfo.KlineType = CoinsContractTemplateInfo.KlineType;
                            CoinsContractInfo.DropPercent = CoinsContractTemplateInfo.DropPercent;
                            CoinsContractInfo.AmendPercentBack = CoinsContractTemplateInfo.AmendPercentBack;
                            CoinsContractInfo.CancelExpireLen = CoinsContractTemplateInfo.CancelExpireLen;
                            CoinsContractInfo.DropAmt = CoinsContractTemplateInfo.DropAmt;
                            CoinsContractInfo.StopOpen = CoinsContractTemplateInfo.StopOpen;
                            CoinsContractInfo.PreClosePositionAmt = CoinsContractTemplateInfo.PreClosePositionAmt;
                            CoinsContractInfo.ChangeLeverageLoss = CoinsContractTemplateInfo.ChangeLeverageLoss;
                            CoinsContractInfo.EnablePreOpen = CoinsContractTemplateInfo.EnablePreOpen;
                            CoinsContractInfo.PreOpenPriceDiff = CoinsContractTemplateInfo.PreOpenPriceDiff;
                            CoinsContractInfo.EnablePreClose = CoinsContractTemplateInfo.EnablePreClose;
                            CoinsContractInfo.PreClosePriceDiff = CoinsContractTemplateInfo.PreClosePriceDiff;
                            CoinsContractInfo.LoopStop = CoinsContractTemplateInfo.LoopStop;
                            CoinsContractInfo.ReinforceConfigJson = CoinsContractTemplateInfo.ReinforceConfigJson;
                            CoinsContractInfo.DynamicTimeEnable = CoinsContractTemplateInfo.DynamicTimeEnable;
                            CoinsContractInfo.MarketOrderEnabled = CoinsContractTemplateInfo.MarketOrderEnabled;
                            CoinsContractInfo.StopOpenTimeAfterLoss = CoinsContractTemplateInfo.StopOpenTimeAfterLoss;
                            CoinsContractInfo.StopLoopAfterLoss = CoinsContractTemplateInfo.StopLoopAfterLoss;
                            CoinsContractInfo.IndicatorName = CoinsContractTemplateInfo.IndicatorName;
                            CoinsContractInfo.IndicatorKline = CoinsContractTemplateInfo.IndicatorKline;
                            CoinsContractInfo.OrderPriceFloat = CoinsContractTemplateInfo.OrderPriceFloat;
                            CoinsContractInfo.OpenGridPosition = CoinsContractTemplateInfo.OpenGridPosition;
                            CoinsContractInfo.RevTrendAmtRate = CoinsContractTemplateInfo.RevTrendAmtRate;
                            CoinsContractInfo.PloyID = "";
                            
                            // Counts only rules whose Update reported success; the message shows
                            // that count.
                            if (newCoinsContract.Update(CoinsContractInfo))
                            {
                                totalAmt++;
                            }
                        }
                        BaseProcess.Msg("成功切换【" + totalAmt + "】条规则的参数，请注意检查！");
                    }
                }
                else
                {
                    BaseProcess.Msg("参数模板不存在");
                    return;
                }
            }
            // Reached only when no early return happened, so the failure messages above leave the
            // check marks in place.
            btnCheckCancel_Click(null, null);
        }

        /// <summary>
        /// 批量平仓
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClosePosition_Click(object sender, EventArgs e)
        {
            // Collects the checked rules whose stored Status is above 1 and passes them to
            // FrmContractClosePositionBat; other checked rules are skipped without notice.
            // BatClosePositionIDS, which every WorkThread hands to RuleUtils.ProcessContract, is
            // reset to "" once the dialog closes, whatever its result.
            if (dgvList.Rows.Count > 0)
            {
                ArrayList arr = new ArrayList();
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvList.Rows[i].Cells["chkTrade"].Value))
                    {
                        object ID = dgvList.Rows[i].Cells["ID"].Value;
                        if (ID != null)
                        {
                            long ID2 = Utils.GetLong(ID.ToString());
                            CoinsContract newCoinsContract = new CoinsContract();
                            CoinsContractInfo ccci = newCoinsContract.GetItem(ID2);
                            if (ccci.ID > 0 && ccci.Status > 1)
                            {
                                arr.Add(ccci);
                            }
                        }
                    }
                }
                if (arr.Count == 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请选择记录"));
                }
                else
                {
                    FrmContractClosePositionBat fccpb = new FrmContractClosePositionBat((CoinsContractInfo[])arr.ToArray(typeof(CoinsContractInfo)));
                    if (fccpb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                    }
                    BatClosePositionIDS = "";
                }
            }
            btnCheckCancel_Click(null, null);
        }

        /// <summary>
        /// 查询预挂单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreOrderQuery_Click(object sender, EventArgs e)
        {
            FrmContractPreOrderList fcpo = new FrmContractPreOrderList();
            fcpo.ShowDialog();
        }

        /// <summary>
        /// 回测专用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackTest_Click(object sender, EventArgs e)
        {
            // Backtests run only in the demo build. After the dialog closes, for any result,
            // BackTestWorking is cleared so the workers return to 100 ms polling, the backtest
            // file cache is emptied, and BaseProcess.TimeDiff is set back to 0.
            if (!BaseProcess.IsDemoVersion)
            {
                BaseProcess.Msg("回测请在模拟版中完成！");
                return;
            }
            FrmContractBackTest fcpo = new FrmContractBackTest();
            if (fcpo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                BackTestWorking = false;
            }
            else
            {
                BackTestWorking = false;
            }
            if (RuleUtils.BackTestFileDataCache != null)
            {
                RuleUtils.BackTestFileDataCache.Clear();
            }
            BaseProcess.TimeDiff = 0;
        }

        /// <summary>
        /// 策略跟随
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPloyFollow_Click(object sender, EventArgs e)
        {
            // Ploy follow is refused in the demo build and while the server is not connected;
            // otherwise FrmCoinsContractFollow opens modally with this form as its owner.
            if (BaseProcess.IsDemoVersion)
            {
                BaseProcess.Msg("模拟版不可进行策略跟随");
                return;
            }
            if (BaseProcess.ServerConnected == false)
            {
                BaseProcess.Msg("还没有连接到服务器，请稍后再试");
                return;
            }
            FrmCoinsContractFollow ffp = new FrmCoinsContractFollow();
            ffp.ShowDialog(this);
        }

        /// <summary>
        /// 开仓记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenRecord_Click(object sender, EventArgs e)
        {
            // Opens the records dialog for the selected row's CurrentRecordGID, read fresh from
            // storage. Nothing happens when no row is selected, and a rule missing from storage
            // shows the not-found message.
            object ID = BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID");
            object StatusName = BaseProcess.FindKeyValueFormGridSingle(dgvList, "StatusName");
            if (ID != null)
            {
                long ID2 = Utils.GetLong(ID.ToString());
                CoinsContract newCoinsContract = new CoinsContract();
                CoinsContractInfo CoinsContractInfo = newCoinsContract.GetItem(ID2);
                if (CoinsContractInfo.ID > 0)
                {
                    FrmContractOpenRecords fcpr = new FrmContractOpenRecords(CoinsContractInfo.CurrentRecordGID);
                    fcpr.ShowDialog();
                }
                else
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("信息不存在"));
                }
            }
        }
        #endregion
    }
}
