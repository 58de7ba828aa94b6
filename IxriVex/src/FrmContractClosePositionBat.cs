/*
 * Lists the chosen contract rules in a grid, and on confirm writes their IDs into the shared
 * FrmCoinsContract.BatClosePositionIDS string for the worker to act on. A timer then re-reads each
 * rule and rebinds the grid until none has a status above 1. At that point it reports completion
 * and sets DialogResult to OK. Closing the form stops the timer either way.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Entity;
using DataProcess;
using ControlLibs;

namespace IxriVex
{
    /// <summary>
    /// 批量平仓: 确认后把所列规则的ID交给合约工作线程(FrmCoinsContract.BatClosePositionIDS),
    /// 窗口保持打开并刷新状态, 直到所列规则都已平仓; 关闭窗口后调用方清空该列表
    /// </summary>
    public partial class FrmContractClosePositionBat : BaseForm
    {
        /// <summary>
        /// Holds the caller's array reference, so refreshed records written into it on each tick
        /// are visible to the caller too.
        /// </summary>
        private CoinsContractInfo[] Contracts;

        public FrmContractClosePositionBat(CoinsContractInfo[] contracts)
        {
            InitializeComponent();
            Contracts = contracts;
        }

        private void FrmContractClosePositionBat_Load(object sender, EventArgs e)
        {
            BindGrid();
        }

        private void BindGrid()
        {
            DataSet ds = BaseProcess.GetDataSet(Contracts);
            BaseProcess.FillDataGridView(dgvList, "ID", new string[] {
                "ID:ID:80",
                "CoinDisplayName:" + BaseProcess.LocalizeString("合约") + ":260",
                "AccountName:" + BaseProcess.LocalizeString("账户") + ":260",
                "StatusName:" + BaseProcess.LocalizeString("状态") + ":260",
                "PositionPriceName:" + BaseProcess.LocalizeString("持仓均价") + ":260",
                "CoinsAmt:" + BaseProcess.LocalizeString("持仓量") + ":260",
                "PreProfitsAmt:" + BaseProcess.LocalizeString("预计盈亏") + ":260"
            }, ds);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // 如 "12,15,40"
            string ids = "";
            // For IDs 12, 15 and 40 the loop builds "12,15,40," and TrimEnd drops the final comma;
            // an empty array yields "".
            for (int i = 0; i < Contracts.Length; i++)
            {
                ids += Contracts[i].ID + ",";
            }
            FrmCoinsContract.BatClosePositionIDS = ids.TrimEnd(',');
            // Disabled so the ID list cannot be resubmitted while polling is under way.
            btnConfirm.Enabled = false;
            lblTips.Text = BaseProcess.LocalizeString("正在平仓，完成前请勿关闭本窗口...");
            tmrRefresh.Start();
        }

        /// <summary>
        /// 重读所列规则; 都已平仓(状态回到"未开始"或"待开仓", 或规则已删除)时返回OK
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            CoinsContract newCoinsContract = new CoinsContract();
            bool allClosed = true;
            for (int i = 0; i < Contracts.Length; i++)
            {
                // A rule that no longer exists comes back with ID 0 or less; it is skipped, so it
                // counts as closed and its last known row stays in the grid.
                CoinsContractInfo cci = newCoinsContract.GetItem(Contracts[i].ID);
                if (cci.ID > 0)
                {
                    Contracts[i] = cci;
                    // Statuses 0 and 1 count as closed; any higher status keeps the window
                    // waiting.
                    if (cci.Status > 1)
                    {
                        allClosed = false;
                    }
                }
            }
            BindGrid();
            if (allClosed)
            {
                // Stopped before the message box, because the timer would keep ticking while the
                // box is open and could show the completion message again.
                tmrRefresh.Stop();
                BaseProcess.Msg(BaseProcess.LocalizeString("平仓完成"));
                this.DialogResult = DialogResult.OK;
            }
        }

        private void FrmContractClosePositionBat_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without this the timer could keep querying and rebinding the grid after the user
            // closes the window early.
            tmrRefresh.Stop();
        }
    }
}
