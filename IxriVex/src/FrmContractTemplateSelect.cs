/*
 * Lists all contract templates and returns the one the user picks through Result. Double-clicking
 * the grid and pressing the confirm button run the same handler. That handler looks up the
 * selected row's ID again in storage before accepting it. If no record is found, the list is
 * reloaded instead of closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Entity;
using DataProcess;
using FuncUtility;
using ControlLibs;

namespace IxriVex
{
    /// <summary>
    /// 选择一个合约规则模板, 用来填充规则参数
    /// </summary>
    public partial class FrmContractTemplateSelect : BaseForm
    {
        public FrmContractTemplateSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts as an empty instance so Result is never null, even when the dialog is cancelled.
        /// </summary>
        private CoinsContractTemplateInfo result = new CoinsContractTemplateInfo();
        public CoinsContractTemplateInfo Result
        {
            get { return result; }
        }

        private void FrmContractTemplateSelect_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            DataSet ds = BaseProcess.GetDataSet(new CoinsContractTemplate().GetList());
            string[] temp =
            {   "ID:ID:80",
                "TemplateName:" + BaseProcess.LocalizeString("模板名称") + ":260",
                "CoinsName:" + BaseProcess.LocalizeString("适用计价币") + ":260",
                "LeverageType:" + BaseProcess.LocalizeString("适用杠杆") + ":260",
                "OpenTimeLimit:" + BaseProcess.LocalizeString("监视时长") + ":260",
                "OpenDirectName:" + BaseProcess.LocalizeString("开仓方式") + ":260",
                "OpenPercentLimit:" + BaseProcess.LocalizeString("开仓振幅") + ":260",
                "ClosePercentLimit:" + BaseProcess.LocalizeString("平仓振幅") + ":260",
                "DropPercent:" + BaseProcess.LocalizeString("止损比例") + ":260",
                "LoopStopName:" + BaseProcess.LocalizeString("循环机制") + ":260"
            };
            BaseProcess.FillDataGridView(dgvList, "ID", temp, ds);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Passing nulls is fine because the handler uses neither sender nor the mouse
            // arguments.
            dgvList_MouseDoubleClick(null, null);
        }

        private void dgvList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The template is read fresh by the selected row's ID, so a template deleted since the
            // grid was filled is caught here.
            CoinsContractTemplateInfo info = new CoinsContractTemplate().GetItem(Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID")));
            if (info.ID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("记录不存在"));
                // The grid is rebuilt so rows for templates that no longer exist disappear.
                LoadData();
                return;
            }
            result = info;
            this.DialogResult = DialogResult.OK;
        }
    }
}
