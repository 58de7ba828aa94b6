/*
 * Lists the trend templates from CoinsTrendTemplate.GetList in a read-only, single-row grid and
 * lets the user pick one, either by double-clicking a row or by pressing the confirm button, which
 * runs the same handler. The load event fills the grid through LoadData. The pick handler reads
 * the ID of the selected row and fetches that template again by ID. If it is found, it stores the
 * template in result and closes the dialog with OK, so the caller can then read Result.
 */
using Entity;
using DataProcess;
using FuncUtility;
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;
using ControlLibs;
using ControlLibs.DataGridViewEx;
using Newtonsoft.Json.Linq;

namespace IxriVex
{
    public partial class FrmTrendTemplateSelect : BaseForm
    {
        public FrmTrendTemplateSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts as an empty instance, so Result is never null even when the dialog is cancelled;
        /// it is replaced only after a successful pick.
        /// </summary>
        private CoinsTrendTemplateInfo result = new CoinsTrendTemplateInfo();
        public CoinsTrendTemplateInfo Result
        {
            get { return result; }
        }

        private void FrmTrendTemplateSelect_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            object[] list = new CoinsTrendTemplate().GetList();
            DataSet ds = BaseProcess.GetDataSet(list);
            // Column specs in the form field:header:width, with each header passed through
            // LocalizeString; ID gets width 80 and every other column 260.
            string[] temp = 
            { "ID:ID:80", 
                "TemplateName:" + BaseProcess.LocalizeString("模板名称") + ":260",
                "CoinsName:" + BaseProcess.LocalizeString("适用计价币") + ":260",
                "BuyIndicators:" + BaseProcess.LocalizeString("买入指标") + ":260",
                "SellIndicators:" + BaseProcess.LocalizeString("卖出指标") + ":260",
                
                "SellPercentLimit:" + BaseProcess.LocalizeString("止盈比例") + ":260",
                "SellPercentBack:" + BaseProcess.LocalizeString("止盈回调") + ":260",
                "ReinforceTimes:" + BaseProcess.LocalizeString("最大补仓次数") + ":260"
            };
            // ID is passed as the key column, and the pick handler reads it back from the selected
            // row.
            BaseProcess.FillDataGridView(dgvList, "ID", temp, ds);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Reuses the double-click handler, which never reads sender or args, so nulls are
            // enough.
            dgvList_MouseDoubleClick(null, null);
        }

        private void dgvList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            long id = FuncUtility.Utils.GetLong(((object)DataProcess.BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID")).ToString());
            CoinsTrendTemplateInfo info = new CoinsTrendTemplate().GetItem(id);
            // An ID of zero or less means no record came back, so the user is told and the grid is
            // reloaded instead of returning an empty template.
            if (info.ID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("记录不存在"));
                LoadData();
                return;
            }
            // Result is assigned before DialogResult, because setting DialogResult closes the
            // modal dialog.
            result = info;
            this.DialogResult = DialogResult.OK;
        }
    }
}
