/*
 * Lets the user replace the held positions of one trading pair. The constructor fills a read-only
 * grid from the pair's current open records. Buttons add, edit, delete, clear, import or export
 * rows. Save turns every row into "amount:price" entries joined by commas, stores them in Result
 * and closes the form with OK. The RowsAdded and RowsRemoved handlers renumber the row headers
 * after each change, and import and export share one Base64 text format: the upper-cased pair
 * name, a newline, then the same comma-separated entries.
 */
using ControlLibs;
using DataProcess;
using FuncUtility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IxriVex
{
    public partial class FrmSetPosition : BaseForm
    {
        /// <summary>
        /// Pair whose coin and quote names label grid rows and are checked against imported files;
        /// the constructor replaces this default instance.
        /// </summary>
        private Entity.CoinsRuleInfo cri = new Entity.CoinsRuleInfo();

        /// <summary>
        /// Stays empty until Save is confirmed, then holds the serialized positions exposed by
        /// Result.
        /// </summary>
        private string result = "";

        public string Result { get { return result; } }

        public FrmSetPosition(Entity.CoinsRuleInfo _cri)
        {
            InitializeComponent();
            // Prefixes the localized designer title with the pair symbol.
            this.Text = _cri.Symbol + "  " + BaseProcess.LocalizeString(this.Text);
            cri = _cri;
            // Runs after InitializeComponent because it fills dgvList, and each added row fires
            // dgvList_RowsAdded to number the headers.
            BindOldPosition(_cri.CurrentRecordGID);
        }

        private void FrmSetPosition_Load(object sender, EventArgs e)
        {

        }

        #region 绑定已经持仓数据

        /// <summary>
        /// Only records with Status 2, SaleStatus 0, RuleType 0, RecordType 0 and ReverseID 0
        /// become rows. Each row's amount also adds every record whose ReverseID equals that row's
        /// ID. Example: amount 10 plus one linked record of 2 gives 12, and at price 3 the total is
        /// 36. A null or empty GID leaves the grid as it is.
        /// </summary>
        private void BindOldPosition(string GID)
        {
            if (GID != null && GID != "")
            {
                Entity.CoinsRecordInfo[] crArr = new DataProcess.CoinsRecord().GetItems(GID);
                dgvList.Rows.Clear();
                for (int i = 0; i < crArr.Length; i++)
                {
                    if (crArr[i].Status == 2 && crArr[i].SaleStatus == 0
                        && crArr[i].RuleType == 0 && crArr[i].RecordType == 0
                        && crArr[i].ReverseID == 0)
                    {
                        decimal currAmt = crArr[i].TradeCoinAmt;
                        decimal reversedAmt = 0;
                        //找出它的反向交易
                        for (int j = 0; j < crArr.Length; j++)
                        {
                            if (crArr[i].ID == crArr[j].ReverseID)
                            {
                                reversedAmt += crArr[j].TradeCoinAmt;
                            }
                        }
                        currAmt += reversedAmt;
                        dgvList.Rows.Add(cri.CoinsName + "-" + cri.EqualCoinName, currAmt, crArr[i].TradePrice, currAmt * crArr[i].TradePrice);
                    }
                }
            }
        }

        #endregion

        #region 创建/修改/删除

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new row gets the next 1-based position number and empty amount and price fields.
            FrmSetPositionData frmAdd = new FrmSetPositionData(dgvList.Rows.Count + 1, "", "");
            if (frmAdd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                dgvList.Rows.Add(cri.CoinsName + "-" + cri.EqualCoinName, frmAdd.Amt, frmAdd.Price, frmAdd.Amt * frmAdd.Price);
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows != null && dgvList.SelectedRows.Count > 0)
            {
                DataGridViewRow r = dgvList.SelectedRows[0];
                // Passes the selected row's 1-based position and its current amount and price as
                // text to the edit dialog.
                FrmSetPositionData frmModify = new FrmSetPositionData(r.Index + 1, r.Cells[CoinAmt.Name].Value.ToString(), r.Cells[CoinPrice.Name].Value.ToString());
                if (frmModify.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Writes back through the row index and recomputes the total so HoldValue
                    // matches the new amount times price.
                    dgvList.Rows[r.Index].Cells[CoinAmt.Name].Value = frmModify.Amt;
                    dgvList.Rows[r.Index].Cells[CoinPrice.Name].Value = frmModify.Price;
                    dgvList.Rows[r.Index].Cells[HoldValue.Name].Value = frmModify.Amt * frmModify.Price;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows != null && dgvList.SelectedRows.Count > 0)
            {
                // MultiSelect is off, so the first selected row is the only one.
                dgvList.Rows.Remove(dgvList.SelectedRows[0]);
            }
        }

        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty grid is refused, so Result is never set to an empty position list.
            if (dgvList.Rows.Count <= 0)
            {
                BaseProcess.Msg("请设置仓位");
                return;
            }
            if (BaseProcess.Confirm("确认调仓，原有已持仓信息将被覆盖！"))
            {
                // Two rows, 1.5 at 200 and 2 at 180, give "1.5:200,2:180," and the trailing comma
                // is trimmed below.
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    result += dgvList.Rows[i].Cells[CoinAmt.Name].Value.ToString() + ":" + dgvList.Rows[i].Cells[CoinPrice.Name].Value.ToString() + ",";
                }
                if (result.EndsWith(","))
                {
                    result = result.Substring(0, result.Length - 1);
                }
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Renumbers every header with the localized "第{0}仓" text and a 1-based index, not just the
        /// added rows.
        /// </summary>
        private void dgvList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    dgvList.Rows[i].HeaderCell.Value = BaseProcess.LocalizeString("第{0}仓", (i + 1).ToString());
                }
                dgvList.Refresh();
            }
        }

        /// <summary>
        /// Same renumbering after removal: deleting row 2 of 3 turns the old row 3 into 2.
        /// </summary>
        private void dgvList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    dgvList.Rows[i].HeaderCell.Value = BaseProcess.LocalizeString("第{0}仓", (i + 1).ToString());
                }
                dgvList.Refresh();
            }
        }

        private void btnImportPosition_Click(object sender, EventArgs e)
        {
            if (ofdPosition.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // The file text must be Base64 of UTF-8; if decoding fails, a message is shown and
                // the grid is left as it is.
                string temp = BaseProcess.ReadStringFromFile(ofdPosition.FileName);
                string result = "";
                try
                {
                    byte[] outputb = Convert.FromBase64String(temp);
                    result = UTF8Encoding.UTF8.GetString(outputb);
                }
                catch
                {
                    BaseProcess.Msg("该文件不是有效的持仓数据文件");
                    return;
                }
                string[] arrResult = result.Split('\n');
                if (arrResult.Length >= 2)//说明是有效的
                {
                    string Symbol = arrResult[0];
                    string Position = arrResult[1];
                    // The first line must equal the upper-cased pair name; on mismatch the grid is
                    // not touched.
                    if (Symbol == cri.CoinsName.ToUpper() + "-" + cri.EqualCoinName.ToUpper())//说明是对的
                    {
                        string[] arrPosition = Position.Split(',');
                        // Cleared before parsing, so a matching file with no usable entries leaves
                        // the grid empty.
                        dgvList.Rows.Clear();
                        for (int i = 0; i < arrPosition.Length; i++)
                        {
                            string itemRow = arrPosition[i].Trim();
                            // Skips blank entries, such as the one after the trailing comma that
                            // export writes, and entries with no colon.
                            if (itemRow != "")
                            {
                                string[] arrRow = itemRow.Split(':');
                                if (arrRow.Length >= 2)
                                {
                                    decimal Amt = Utils.GetDecimal(arrRow[0]);
                                    decimal Price = Utils.GetDecimal(arrRow[1]);
                                    // Uses the upper-cased symbol from the file, so imported rows
                                    // can differ in case from rows built from cri.
                                    dgvList.Rows.Add(Symbol, Amt, Price, Amt * Price);
                                }
                            }
                        }
                    }
                    else
                    {
                        BaseProcess.Msg("该持仓数据文件与交易对" + cri.Symbol + "不匹配");
                        return;
                    }
                }
                else
                {
                    BaseProcess.Msg("该文件不是有效的持仓数据文件");
                    return;
                }
            }
        }

        private void btnExportPosition_Click(object sender, EventArgs e)
        {
            // Builds the same format that import reads, keeping the trailing comma. Encoding
            // happens before the save dialog, and cancelling writes nothing.
            string Symbol = cri.CoinsName.ToUpper() + "-" + cri.EqualCoinName.ToUpper();
            string Position = "";
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                decimal Amt = Utils.GetDecimal(dgvList.Rows[i].Cells[CoinAmt.Name].Value.ToString());
                decimal Price = Utils.GetDecimal(dgvList.Rows[i].Cells[CoinPrice.Name].Value.ToString());
                Position += Amt + ":" + Price + ",";
            }
            string temp = Symbol + '\n' + Position;
            string result = System.Convert.ToBase64String(UTF8Encoding.UTF8.GetBytes(temp));
            if (sfdPosition.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                BaseProcess.WriteStringToFile(sfdPosition.FileName, result);
                BaseProcess.Msg("仓位文件已经导出到：" + sfdPosition.FileName);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears only the grid. Nothing is stored until Save is confirmed.
            if (BaseProcess.Confirm("确认清空？"))
            {
                dgvList.Rows.Clear();
            }
        }
    }
}
