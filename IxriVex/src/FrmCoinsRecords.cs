/*
 * Shows order records filtered by exchange, account, a display option, trade-pair text and a date
 * range, and lets the user open one record for cancel or view, export the grid to CSV, or clear
 * all records. LoadData casts the SelectedItem of cboApiCode, cboAccount and cbxIsShow, so those
 * combos must be filled and hold a selection before it runs. cboAccount is filled by
 * cboApiCode_SelectedIndexChanged, so the account list follows the chosen exchange. Searching, a
 * confirmed cancel dialog and a missing-record lookup all call LoadData again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ControlLibs.DataGridViewEx;
using Entity;
using DataProcess;
using FuncUtility;
using Newtonsoft.Json;
using ControlLibs.ComboBoxEx;

namespace IxriVex
{
    public partial class FrmCoinsRecords : ControlLibs.BaseForm
    {
        public FrmCoinsRecords()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The default window starts three days back and ends one day ahead. With LoadData widening
        /// it to whole days, "now" on day 10 queries from day 7 00:00:00 to day 11 23:59:59.
        /// </summary>
        private void FrmCoinsRecords_Load(object sender, EventArgs e)
        {
            dtpStartTime.Value = DateTime.Now.AddDays(-3);
            dtpEndTime.Value = DateTime.Now.AddDays(+1);
            // Both combos are bound before LoadData because LoadData reads their selected items.
            BindApiCode();
            BindOrderType(0);
            LoadData();
        }


        /// <summary>
        /// Selects the entry whose TypeValue equals DefaultValue, after clamping negatives to 0. If
        /// several entries match, the last one wins; if none match, null is passed as the default.
        /// Unlike the other binds, no extra placeholder item is passed.
        /// </summary>
        private void BindOrderType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            KeyvalueInfo[] list = BaseProcess.GetOrderTypeList();
            KeyvalueInfo DefaultModel = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    DefaultModel = list[i];
                }
            }
            BaseProcess.FillComboBox(cbxIsShow, "TypeName", "TypeValue", list, null, DefaultModel);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            string apicode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            long accountId = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;
            int IsShow = ((KeyvalueInfo)cbxIsShow.SelectedItem).TypeValue;
            // A display value of 0 maps to iCancel 1 and any other value maps to 0. It is passed
            // as the first argument of CoinsRecord.GetList.
            int iCancel = 0;
            if (IsShow == 0)
            {
                iCancel = 1;
            }

            // The start date is cut to midnight and the end date is pushed to 23:59:59, so both
            // chosen days are fully included whatever time the pickers hold.
            DateTime startTime = new DateTime(dtpStartTime.Value.Year, dtpStartTime.Value.Month, dtpStartTime.Value.Day, 0, 0, 0);
            DateTime endTime = new DateTime(dtpEndTime.Value.Year, dtpEndTime.Value.Month, dtpEndTime.Value.Day, 23, 59, 59);

            DataSet models = BaseProcess.GetDataSet(new CoinsRecord().GetList(iCancel, apicode, accountId, txtTradePair.Text, startTime, endTime));

            // Each spec reads "field:header:width" with a localized header, and "ID" is passed as
            // the grid's key field.
            BaseProcess.FillDataGridView(dgvList, "ID", new string[] {
                "ID:ID:80",
                "ApiName:"+BaseProcess.LocalizeString("交易所")+":260",
                "AccountName:"+BaseProcess.LocalizeString("账户")+":260",
                "Symbol:"+BaseProcess.LocalizeString("币种")+":260",
                "ApiBillID:"+BaseProcess.LocalizeString("委托单号")+":260",
                "RuleTypeName:"+BaseProcess.LocalizeString("规则类型")+":260",
                "RecordTypeName:"+BaseProcess.LocalizeString("交易类型")+":260",
                "TradeCoinAmt:"+BaseProcess.LocalizeString("币数量")+":260",
                "TradePrice:"+BaseProcess.LocalizeString("单价")+":260",
                "ProfitsAmt:"+BaseProcess.LocalizeString("利润")+":260",
                "ProfitsPercent:"+BaseProcess.LocalizeString("百分比")+":260",
                "StatusName:"+BaseProcess.LocalizeString("状态")+":260",
                "TradeRemark:"+BaseProcess.LocalizeString("备注")+":260",
                "UpdateTime:"+BaseProcess.LocalizeString("最后更新")+":260",
                "CreateTime:"+BaseProcess.LocalizeString("下单时间")+":260",
            }, models);
        }

        /// <summary>
        /// 绑定可用交易所API
        /// </summary>
        private void BindApiCode()
        {
            // The placeholder has ApiCode "" and is passed both as the extra item and as the
            // default. That empty code is what cboApiCode_SelectedIndexChanged tests for.
            CoinsApiInfo[] models = new CoinsApi().GetList("");
            CoinsApiInfo searchModel = new CoinsApiInfo();
            searchModel.ApiCode = "";
            searchModel.ApiName = BaseProcess.LocalizeString("选择交易所");
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", models, searchModel,searchModel);
        }

        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string apiCode = ((CoinsApiInfo)this.cboApiCode.SelectedItem).ApiCode;
            CoinsAccount account = new CoinsAccount();
            CoinsAccountInfo[] models = null;
            // While the exchange placeholder is selected, models stays null. The account combo
            // then gets only its own placeholder, whose ID is 0.
            if (apiCode != "")
            {
                models = account.GetList(apiCode);
            }
            CoinsAccountInfo searchModel = new CoinsAccountInfo();
            searchModel.ID = 0;
            searchModel.AccountName = BaseProcess.LocalizeString("选择账户");

            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", models, searchModel, searchModel);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Takes the key of the selected grid row and parses it as a long.
            long id = FuncUtility.Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(this.dgvList).ToString());
            CoinsRecordInfo item = new CoinsRecord().GetItem(id);
            // A non-positive ID is treated as a missing record. The grid is reloaded before
            // returning so the stale row disappears.
            if (item.ID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("信息不存在"));
                LoadData();
                return;
            }

            FrmBillCancel cancelItem = new FrmBillCancel(item);
            // The list is reloaded only when the cancel dialog closes with OK.
            if (cancelItem.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }


        /// <summary>
        /// 另存为CSV格式的EXCEL文件
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <returns></returns>
        private bool dataGridViewToCSV(DataGridView dataGridView)
        {
            // With an empty grid, a message is shown, no file dialog opens and the method returns
            // false.
            if (dataGridView.Rows.Count == 0)
            {
                MessageBox.Show(BaseProcess.LocalizeString("没有数据可导出!"), BaseProcess.LocalizeString("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "CSV files (*.csv)|*.csv";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.CreatePrompt = true;
            // The default file name is the localized title followed by a yyyyMMddhhmmss timestamp.
            sfd.FileName = BaseProcess.LocalizeString("下单记录")+DateTime.Now.ToString("yyyyMMddhhmmss") + ".csv";

            // If the save dialog is dismissed, nothing is written and the method still returns
            // true.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                Stream myStream = sfd.OpenFile();
                // The rows are written as UTF-8 text.
                StreamWriter sw = new StreamWriter(myStream, Encoding.UTF8);
                string str = "";
                try
                {
                    //写标题  
                    for (int i = 0; i < dataGridView.ColumnCount; i++)
                    {
                        // Each header after the first gets a leading comma, and header text is
                        // written unquoted.
                        if (i > 0)
                        {
                            str += ",";
                        }
                        str += dataGridView.Columns[i].HeaderText;
                    }
                    str.Remove(str.Length - 1);
                    //写标题  
                    sw.WriteLine(str);

                    //写内容  
                    str = "";
                    for (int j = 0; j < dataGridView.Rows.Count; j++)
                    {
                        str = "";
                        //写内容  
                        int columnCount = dataGridView.Columns.Count;
                        for (int k = 0; k < columnCount; k++)
                        {
                            if (k > 0 && k < columnCount)
                            {
                                str += ",";
                            }
                            // A null cell adds nothing, leaving an empty field between its commas.
                            if (dataGridView.Rows[j].Cells[k].Value == null)
                            {
                                str += "" ?? "";
                            }
                            else
                            {
                                // Each value is trimmed, any embedded quotes are doubled, and the
                                // result is wrapped in quotes. For example, Ab"c becomes "Ab""c".
                                string tempStr = dataGridView.Rows[j].Cells[k].Value.ToString().Trim();
                                tempStr = tempStr.Replace("\"", "\"\"");
                                tempStr = "\"" + tempStr + "\"";
                                str += tempStr;
                            }
                        }
                        //写内容  
                        sw.WriteLine(str);
                    }
                    // The writer and stream are closed here, on the success path only. If an
                    // exception occurs, the catch shows its message and returns false.
                    sw.Close();
                    myStream.Close();
                    MessageBox.Show(BaseProcess.LocalizeString("数据被导出到：{0}", new object[] { sfd.FileName.ToString() }), BaseProcess.LocalizeString("导出完毕"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, BaseProcess.LocalizeString("导出错误"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
               
            }
            return true;

        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The return value of the export is not used here.
            dataGridViewToCSV(dgvList);
        }

        /// <summary>
        /// Opens the upload form modally. The designer creates this button with Visible set to
        /// false.
        /// </summary>
        private void btnUploadScore_Click(object sender, EventArgs e)
        {
            FrmUploadScore data = new FrmUploadScore();
            data.ShowDialog();
        }

        private void btnClearRecord_Click(object sender, EventArgs e)
        {
            // Clearing goes ahead only when IsDemoVersion is true; otherwise a message is shown
            // and the method returns.
            if (!BaseProcess.IsDemoVersion)
            {
                BaseProcess.Msg("模拟版才能清空记录！");
                return;
            }

			// A success message is shown only when ClearAllRecord returns true. The grid is not
			// reloaded here, so the old rows stay visible until the next search.
			if(new CoinsRecord().ClearAllRecord())
			{
				BaseProcess.Msg("清空成功!");
			}
        }
    }
}
