/*
 * Lists the records returned by CoinsRecordCancel in a read-only grid and lets the user delete a
 * selected one. On load the date range is set to the past seven days through tomorrow before the
 * first query. LoadCancelRecords filters by the trade-pair text and both dates, and both the load
 * handler and the search button call it; the delete handler also calls it afterwards, whether or
 * not the delete succeeded.
 */
using System;
using System.Windows.Forms;
using ControlLibs;
using DataProcess;
using FuncUtility;
using System.Data;

namespace IxriVex
{
    public partial class FrmCoinsRecordUnDeal : BaseForm
    {
        public FrmCoinsRecordUnDeal()
        {
            InitializeComponent();
        }

        private void FrmCoinsRecordUnDeal_Load(object sender, EventArgs e)
        {
            //初始化时间范围
            dtpStartTime.Value = DateTime.Now.AddDays(-7);
            dtpEndTime.Value = DateTime.Now.AddDays(1);

            LoadCancelRecords();
        }

        private void btnCancelSearch_Click(object sender, EventArgs e)
        {
            LoadCancelRecords();
        }

        private void LoadCancelRecords()
        {
            object[] obj = new CoinsRecordCancel().GetList(txtTradePair.Text, dtpStartTime.Value, dtpEndTime.Value);
            System.Data.DataSet ds = BaseProcess.GetDataSet(obj);

            // Each entry joins, with colons, a data field, its localized header text and a number,
            // e.g. "ID:ID:80" for the ID column.
            string[] strDisplayColumns = new string[] {
                "ID:ID:80",
                "ApiName:"+BaseProcess.LocalizeString("交易所")+":260",
                "AccountName:"+BaseProcess.LocalizeString("账户")+":260",
                "RecordTitle:"+BaseProcess.LocalizeString("币种")+":260",
                "RuleTypeName:"+BaseProcess.LocalizeString("规则类型")+":260",
                "RecordTypeName:"+BaseProcess.LocalizeString("订单类型")+":260",
                "TradeCoinAmt:"+BaseProcess.LocalizeString("部分完成数量")+":260",
                "TotalCoinAmt:"+BaseProcess.LocalizeString("下单总计数量")+":260",
                "UnFilledAmt:"+BaseProcess.LocalizeString("未完成数量")+":260",
                "TradePrice:"+BaseProcess.LocalizeString("单价")+":260",
                "StatusName:"+BaseProcess.LocalizeString("状态")+":260",
                "CreateTime:"+BaseProcess.LocalizeString("下单时间")+":260"
            };
            // "ID" names the key column that FindKeyValueFormGridSingle later reads back for
            // deletion.
            BaseProcess.FillDataGridView(dgvCancelRecords, "ID", strDisplayColumns, ds);
        }

        private void btnDeleteRecord_Click(object sender, EventArgs e)
        {
            // The delete runs only for a positive id and only after the user confirms the prompt.
            Int64 id = Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(this.dgvCancelRecords).ToString());
            if(id > 0 &&  BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？"))){
                bool tag =  new CoinsRecordCancel().Delete(id);
                if(tag){
                    BaseProcess.Msg(BaseProcess.LocalizeString("删除成功"));
                    this.LoadCancelRecords();
                }else{
                    BaseProcess.Msg(BaseProcess.LocalizeString("系统故障，删除失败"));
                    // The grid is reloaded on failure too, so it matches what the store now holds.
                    this.LoadCancelRecords();
                }
            }
        }
    }
}
