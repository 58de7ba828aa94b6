/*
 * Lists all rule templates in a read-only, single-select grid; double-clicking a row or pressing
 * the confirm button reloads that template by its ID and, if found, returns it through Result with
 * DialogResult.OK.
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
    /// 选择一个现货规则模板, 用来填充规则参数
    /// </summary>
    public partial class FrmTemplateSelect : BaseForm
    {
        public FrmTemplateSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts as an empty object rather than null, so callers must check DialogResult before
        /// trusting Result.
        /// </summary>
        private CoinsRuleTemplateInfo result = new CoinsRuleTemplateInfo();
        public CoinsRuleTemplateInfo Result
        {
            get { return result; }
        }

        private void FrmTemplateSelect_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            DataSet ds = BaseProcess.GetDataSet(new CoinsRuleTemplate().GetList(""));
            // Each entry joins a column name, a localized header and a number with colons, and ID
            // is also passed separately as the key column.
            string[] temp =
            {   "ID:ID:80",
                "CoinsTemplateName:" + BaseProcess.LocalizeString("模板名称") + ":260",
                "EqualCoinName:" + BaseProcess.LocalizeString("适用计价币") + ":260",
                "BuyTimeLimit:" + BaseProcess.LocalizeString("监视时长(分)") + ":260",
                "BuyPercentLimit:" + BaseProcess.LocalizeString("买入跌幅(%)") + ":260",
                "SellPercentLimit:" + BaseProcess.LocalizeString("卖出涨幅(%)") + ":260",
                "ReinforceTimes:" + BaseProcess.LocalizeString("最多补仓次数") + ":260",
                "DropPercent:" + BaseProcess.LocalizeString("止损比例") + ":260",
                "LoopStopName:" + BaseProcess.LocalizeString("循环机制") + ":260"
            };
            BaseProcess.FillDataGridView(dgvList, "ID", temp, ds);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Reuses the double-click path; that handler never reads sender or e, so passing null
            // is fine.
            dgvList_MouseDoubleClick(null, null);
        }

        private void dgvList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            CoinsRuleTemplateInfo info = new CoinsRuleTemplate().GetItem(Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID")));
            // An ID of 0 or less means no record was found for the selected key; the user is told
            // and the grid is reloaded.
            if (info.ID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("记录不存在"));
                LoadData();
                return;
            }
            result = info;
            this.DialogResult = DialogResult.OK;
        }
    }
}
