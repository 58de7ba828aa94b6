/*
 * Shows the contract-opening records of one record group in a read-only grid. It loads every
 * record of that group once on load and keeps only those with RecordType 2. A null or empty group
 * ID skips the query, so the grid still gets its columns but no rows.
 */
using System;
using System.Collections;
using System.Data;
using Entity;
using DataProcess;
using ControlLibs;

namespace IxriVex
{
    /// <summary>
    /// 合约规则当前一轮(CurrentRecordGID)的开仓记录
    /// </summary>
    public partial class FrmContractOpenRecords : BaseForm
    {
        private string RecordGID = "";

        public FrmContractOpenRecords(string CurrentRecordGID)
        {
            InitializeComponent();
            RecordGID = CurrentRecordGID;
        }

        private void FrmContractOpenRecords_Load(object sender, EventArgs e)
        {
            ArrayList list = new ArrayList();
            if (RecordGID != null && RecordGID != "")
            {
                // Every record of the group is fetched, and the type filter is applied here rather
                // than in the query.
                CoinsRecordInfo[] records = new CoinsRecord().GetItems(RecordGID);
                for (int i = 0; i < records.Length; i++)
                {
                    // RecordType 2: 合约开仓
                    if (records[i].RecordType == 2)
                    {
                        list.Add(records[i]);
                    }
                }
            }
            // The untyped list is converted to a typed array so GetDataSet gets the same kind of
            // input as elsewhere; an empty list gives a grid with headers only.
            DataSet ds = BaseProcess.GetDataSet((CoinsRecordInfo[])list.ToArray(typeof(CoinsRecordInfo)));
            BaseProcess.FillDataGridView(dgvList, "ID", new string[] {
                "ID:ID:80",
                "ApiName:" + BaseProcess.LocalizeString("交易所") + ":260",
                "AccountName:" + BaseProcess.LocalizeString("账户") + ":260",
                "Symbol:" + BaseProcess.LocalizeString("币种") + ":260",
                "ApiBillID:" + BaseProcess.LocalizeString("委托单号") + ":260",
                "TradeCoinAmt:" + BaseProcess.LocalizeString("开仓数量") + ":260",
                "TradePrice:" + BaseProcess.LocalizeString("开仓价") + ":260",
                "StatusName:" + BaseProcess.LocalizeString("状态") + ":260",
                "TradeRemark:" + BaseProcess.LocalizeString("备注") + ":260",
                "CreateTime:" + BaseProcess.LocalizeString("下单时间") + ":260"
            }, ds);
        }
    }
}
