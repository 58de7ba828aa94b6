/*
 * Lists the pending contract orders for the exchange and account picked in two combo boxes, and
 * cancels the rows the user ticks. Loading the form fills the exchange combo, and choosing an
 * exchange refills the account combo. The query and cancel buttons gather their input on the UI
 * thread and hand it to a background thread. That thread works through stored contract rules with
 * RuleUtils and sends grid rows and status text back through AddItem and UpdateReport via Invoke.
 * The flags IsQueryWorking and IsCancelWorking are shared by the UI and worker threads, and each
 * button refuses to start while either flag is set.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ControlLibs;
using FuncUtility;
using DataProcess;
using Entity;
using System.Threading;

namespace IxriVex
{
    public partial class FrmContractPreOrderList : BaseForm
    {
        /// <summary>
        /// Set on the UI thread just before the query worker starts, and cleared by that worker
        /// after its loop over all rules ends.
        /// </summary>
        bool IsQueryWorking = false;
        bool IsCancelWorking = false;
        /// <summary>
        /// These match AddItem and UpdateReport so that each method can pass itself to Invoke and
        /// run again on the UI thread.
        /// </summary>
        delegate void AddItemCallBack(ContractPreOrderInfo cpoi, CoinsContractInfo cci);
        delegate void UpdateReportCallBack(string str);

        public FrmContractPreOrderList()
        {
            InitializeComponent();
        }
        private void FrmContractPreOrderList_Load(object sender, EventArgs e)
        {
            BindApiCode();
        }
        /// <summary>
        /// The exchange combo lists contract-type APIs after an extra first entry with an empty
        /// ApiCode, which stands for all exchanges.
        /// </summary>
        private void BindApiCode()
        {
            CoinsApi ca = new CoinsApi();
            CoinsApiInfo[] list = ca.GetList("contract");
            CoinsApiInfo firstRow = new CoinsApiInfo();
            firstRow.ApiCode = "";
            firstRow.ApiName = BaseProcess.LocalizeString("全部交易所");
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", list, firstRow, firstRow);
        }
        /// <summary>
        /// When the empty all-exchanges code is selected, list stays null and no accounts are
        /// looked up; either way an all-accounts entry with ID 0 is supplied as the first row.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccount ca = new CoinsAccount();
            CoinsAccountInfo[] list = null;
            if (apiCode != "")
            {
                list = ca.GetList(apiCode);
            }
            CoinsAccountInfo firstRow = new CoinsAccountInfo();
            firstRow.ID = 0;
            firstRow.AccountName = BaseProcess.LocalizeString("全部账户");

            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", list, firstRow, firstRow);
        }
        private void btnQueryOrder_Click(object sender, EventArgs e)
        {
            if (IsQueryWorking)
            {
                BaseProcess.Msg("正在查询中，请稍候...");
                return;
            }
            if (IsCancelWorking)
            {
                BaseProcess.Msg("请在执行撤消，请稍候...");
                return;
            }
            CoinsApiInfo cai = (CoinsApiInfo)cboApiCode.SelectedItem;
            CoinsAccountInfo cai2 = (CoinsAccountInfo)cboAccount.SelectedItem;
            // The flag is set before the thread starts, so a second click is already rejected. The
            // grid is cleared here because the worker only appends rows.
            IsQueryWorking = true;
            dgvList.Rows.Clear();

            // Only the exchange code and the account ID as text go to the worker; the all-accounts
            // choice arrives as "0".
            string[] param = new string[2];
            param[0] = cai.ApiCode;
            param[1] = cai2.ID.ToString();

            Thread t = new Thread(new ParameterizedThreadStart(QueryOrderThread));
            t.IsBackground = true;
            t.Start(param);
        }
        private void QueryOrderThread(object obj)
        {
            string[] param = (string[])obj;
            string apiCode = param[0];
            long accountID = Utils.GetLong(param[1]);
            UpdateReport("查询中...");
            CoinsContract ccObj = new CoinsContract();
            CoinsAccount caObj = new CoinsAccount();
            // Only apiCode and accountID depend on the user's choice here; the other arguments are
            // fixed.
            CoinsContractInfo[] ccList = ccObj.GetList("",apiCode, accountID,"",-1);
            int cnt = ccList.Length;
            for (int i = 0; i < cnt; i++)
            {
                // A rule whose account lookup returns an ID of 0 or less produces no rows.
                CoinsAccountInfo cai = caObj.GetItem(ccList[i].AccountID);
                if (cai.ID > 0)
                {
                    bool bolRet = false;
                    // Rows are added only when bolRet stays false and a non-empty array comes
                    // back, so a rule with no pending orders adds nothing.
                    ContractPreOrderInfo[] cpoiList = RuleUtils.GetPreOrder(cai, ccList[i], ref bolRet);
                    if (!bolRet && cpoiList != null && cpoiList.Length > 0)
                    {
                        int cnt2 = cpoiList.Length;
                        for (int j = 0; j < cnt2; j++)
                        {
                            AddItem(cpoiList[j], ccList[i]);
                        }
                    }
                }
            }
            IsQueryWorking = false;
            UpdateReport("查询完成");
        }
        /// <summary>
        /// This is called from the worker thread. InvokeRequired routes it through Invoke, which
        /// waits until the row has been added on the UI thread. Values follow the grid's column
        /// order, and the hidden OrderID and RuleID cells are the ones the cancel handler reads
        /// back. For example, a LeverageType of 20 is shown as "X20". Exceptions are swallowed so
        /// that one bad row does not end the worker.
        /// </summary>
        private void AddItem(ContractPreOrderInfo cpoi,CoinsContractInfo cci)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    AddItemCallBack myUpdate = new AddItemCallBack(AddItem);
                    this.Invoke(myUpdate, new object[] { cpoi, cci });
                }
                else
                {
                    dgvList.Rows.Add(new object[] { 
                        false,//chkFlg
                        cpoi.OrderID,//OrderID
                        cci.ApiCode,//ApiCode
                        cci.AccountID,//AccountID
                        cci.ID,//RuleID
                        cci.ApiName,//ApiName
                        cci.AccountName,//AccountName
                        cci.CoinsName,//CoinName
                        cci.TimeTypeName,//TimeType
                        cci.OpenTypeName,//Direction
                        "X" + cci.LeverageType,//LeverageType
                        cpoi.OrderPrice,//OrderPrice
                        cpoi.TicketAmt,//OrderAmt
                        "委托中"//StatusName
                    });
                }
            }
            catch { }
        }
        /// <summary>
        /// Keeps only ticked rows that have a non-null RuleID, a rule that still loads with an ID
        /// above 0, and a non-empty OrderID. Each kept row is stored as a pair of the freshly
        /// loaded rule and the order ID. Because resultCount matches the list size, an empty
        /// selection shows a message and no thread is started.
        /// </summary>
        private void btnCancelOrder_Click(object sender, EventArgs e)
        {
            if (IsQueryWorking)
            {
                BaseProcess.Msg("正在查询中，请稍候...");
                return;
            }
            if (IsCancelWorking)
            {
                BaseProcess.Msg("请在执行撤消，请稍候...");
                return;
            }
            ArrayList list = new ArrayList();
            int resultCount = 0;
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvList.Rows[i].Cells["chkFlg"]).Value))
                {
                    object obj = dgvList.Rows[i].Cells["RuleID"].Value;
                    if (obj != null)
                    {
                        long ruleID = Utils.GetLong(obj.ToString());
                        string orderid = Utils.SafeString(dgvList.Rows[i].Cells["OrderID"].Value);
                        CoinsContract ccObj = new CoinsContract();
                        CoinsContractInfo cci = ccObj.GetItem(ruleID);
                        if (cci.ID > 0 && orderid!="")
                        {
                            resultCount++;
                            object[] ary = new object[2];
                            ary[0] = cci;
                            ary[1] = orderid;
                            list.Add(ary);
                        }
                    }
                }
            }
            if (resultCount <= 0)
            {
                BaseProcess.Msg("请选择委托");
                return;
            }
            // Set on the UI thread just before the worker starts, and cleared by CancelThread once
            // every pair has been tried.
            IsCancelWorking = true;
            Thread t = new Thread(new ParameterizedThreadStart(CancelThread));
            t.IsBackground = true;
            t.Start(list);
        }
        /// <summary>
        /// Cancels the pairs one at a time in grid order. A pair whose account no longer resolves
        /// is skipped without a message. Each report uses the position in the list, so the second
        /// ticked row reads as item 2 wherever it sits in the grid. Grid rows are not updated, so a
        /// cancelled order keeps its status text until the next query.
        /// </summary>
        private void CancelThread(object obj)
        {
            CoinsAccount caObj = new CoinsAccount();
            ArrayList list=(ArrayList)obj;
            int cnt = list.Count;
            for (int i = 0; i < cnt; i++)
            {
                object[] ary = (object[])list[i];
                if (ary.Length == 2)
                {
                    CoinsContractInfo cci = (CoinsContractInfo)ary[0];
                    string orderid = (string)ary[1];
                    CoinsAccountInfo cai = caObj.GetItem(cci.AccountID);
                    if (cai.ID > 0)
                    {
                        UpdateReport("正在撤消第" + (i + 1).ToString() + "条挂单");
                        if (RuleUtils.CancelContractOrder(cci, cai, orderid))
                        {
                            UpdateReport("第" + (i + 1).ToString() + "条挂单撤单成功");
                        }
                        else
                        {
                            UpdateReport("第" + (i + 1).ToString() + "条挂单撤单失败");
                        }
                    }
                }
            }
            UpdateReport("撤单处理完毕");
            IsCancelWorking = false;
        }
        /// <summary>
        /// Uses the same Invoke pattern as AddItem. The label shows only the latest message, and
        /// exceptions are swallowed so a status update cannot stop a worker.
        /// </summary>
        private void UpdateReport(string str)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateReportCallBack myUpdate = new UpdateReportCallBack(UpdateReport);
                    this.Invoke(myUpdate, new object[] { str });
                }
                else
                {
                    lblReport.Text = str;
                }
            }
            catch { }
        }
        /// <summary>
        /// The checkbox column is read-only, so ticks are toggled here: a click in column 0 of a
        /// data row flips chkFlg. Header clicks have a RowIndex of -1 and are ignored.
        /// </summary>
        private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 0)
                {
                    if (Convert.ToBoolean(dgvList.Rows[e.RowIndex].Cells["chkFlg"].Value))
                    {
                        dgvList.Rows[e.RowIndex].Cells["chkFlg"].Value = false;
                    }
                    else
                    {
                        dgvList.Rows[e.RowIndex].Cells["chkFlg"].Value = true;
                    }
                }
            }
        }

    }
}
