/*
 * Edits one coin's opening-quantity configuration string, made of a default quantity plus
 * price-range rows. The constructor parses the incoming string into the text box and the grid. Add
 * and modify collect values through the FrmCoinsCointractOpenLimitOP dialog. Save turns the inputs
 * back into a string, stores it in Result and closes with OK. The string is a comma-separated list
 * of start:end:amount entries, and an entry whose start and end are both zero holds the default
 * quantity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ControlLibs;
using DataProcess;

namespace IxriVex
{
    public class FrmCoinsCointractOpenLimitCoinfig : BaseForm
    {
        /// <summary>
        /// Stays null until Save succeeds. Save sets it to an empty string when there are no range
        /// rows.
        /// </summary>
        private string _Result;
        private IContainer components;
        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.PanelEx.PanelEx panelEx2;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtOpenAmt;
        private ControlLibs.LabelEx.LabelEx lblCoinName;
        private ControlLibs.ButtonEx.ButtonEx btnDelete;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn pStartPrice;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn pEndPrice;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn pOpenAmt;
        private ControlLibs.ButtonEx.ButtonEx btnAdd;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private ControlLibs.ButtonEx.ButtonEx btnModify;

        public string Result
        {
            get
            {
                return this._Result;
            }
        }

        public FrmCoinsCointractOpenLimitCoinfig(string OrignConfig, string CoinName)
        {
            // This call must come first because it creates lblCoinName, txtOpenAmt and dgvList,
            // which the next two lines use.
            this.InitializeComponent();
            this.lblCoinName.Text = CoinName;
            this.BindGrid(OrignConfig);
        }

        private void FrmCoinsCointractOpenLimitCoinfig_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For example, "0:0:5, 100:200:2" splits on commas and each piece is trimmed. The text box
        /// gets "5" and the grid gets the row (100, 200, 2). Empty pieces are skipped, and so are
        /// pieces without exactly three colon parts. If several default entries appear, the last
        /// one wins.
        /// </summary>
        private void BindGrid(string config)
        {
            if (!string.IsNullOrEmpty(config))
            {
                foreach (string s in config.Split(new char[]
                {
                    ','
                }))
                {
                    string line = s.Trim();
                    if (!(line == ""))
                    {
                        string[] arr = line.Split(new char[]
                        {
                            ':'
                        });
                        if (arr.Length == 3)
                        {
                            decimal startPrice = FuncUtility.Utils.GetDecimal(arr[0]);
                            decimal endPrice = FuncUtility.Utils.GetDecimal(arr[1]);
                            decimal openAmt = FuncUtility.Utils.GetDecimal(arr[2]);
                            if (startPrice == 0m && endPrice == 0m)
                            {
                                this.txtOpenAmt.Text = openAmt.ToString();
                            } else
                            {
                                this.dgvList.Rows.Add(new object[]
                                {
                                    startPrice,
                                    endPrice,
                                    openAmt
                                });
                            }
                        }
                    }
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var frm = new FrmCoinsCointractOpenLimitOP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.dgvList.Rows.Add(new object[]
                {
                    frm.StartPrice,
                    frm.EndPrice,
                    frm.OpenAmt
                });
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only the first selected row is removed. With MultiSelect off, that is the single
            // selected row.
            if (this.dgvList.SelectedRows != null && this.dgvList.SelectedRows.Count > 0)
            {
                this.dgvList.Rows.Remove(this.dgvList.SelectedRows[0]);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal firstNum = FuncUtility.Utils.GetDecimal(this.txtOpenAmt.Text);
            // A default quantity above zero is required even when range rows exist.
            if (firstNum <= 0m)
            {
                BaseProcess.Msg("请填写默认开仓参数");
                this.txtOpenAmt.Focus();
            } else
            {
                // With no range rows the result is empty, so the default quantity is not written
                // into it.
                if (this.dgvList.Rows.Count <= 0)
                {
                    this._Result = "";
                    base.DialogResult = DialogResult.OK;
                } else
                {
                    // With default 5 and one row (100, 200, 2), the loop builds
                    // "0:0:5,100:200:2,", and the trailing comma is then cut off. Values are read
                    // back from the cells through GetDecimal.
                    string val = "0:0:" + firstNum + ",";
                    for (int i = 0; i < this.dgvList.Rows.Count; i++)
                    {
                        val += FuncUtility.Utils.GetDecimal(this.dgvList.Rows[i].Cells["pStartPrice"].Value.ToString()) + ":" + FuncUtility.Utils.GetDecimal(this.dgvList.Rows[i].Cells["pEndPrice"].Value.ToString()) + ":" + FuncUtility.Utils.GetDecimal(this.dgvList.Rows[i].Cells["pOpenAmt"].Value.ToString()) + ",";
                    }
                    if (val.EndsWith(","))
                    {
                        val = val.Substring(0, val.Length - 1);
                    }
                    this._Result = val;
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (this.dgvList.SelectedRows != null && this.dgvList.SelectedRows.Count > 0)
            {
                // The row index is captured before the dialog opens so the edited values go back
                // into the same row.
                int index = this.dgvList.CurrentRow.Index;
                decimal startPrice = FuncUtility.Utils.GetDecimal(this.dgvList.CurrentRow.Cells["pStartPrice"].Value.ToString());
                decimal endPrice = FuncUtility.Utils.GetDecimal(this.dgvList.CurrentRow.Cells["pEndPrice"].Value.ToString());
                decimal openAmt = FuncUtility.Utils.GetDecimal(this.dgvList.CurrentRow.Cells["pOpenAmt"].Value.ToString());

                var frm = new FrmCoinsCointractOpenLimitOP(index, startPrice, endPrice, openAmt);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.dgvList.Rows[index].Cells["pStartPrice"].Value = frm.StartPrice;
                    this.dgvList.Rows[index].Cells["pEndPrice"].Value = frm.EndPrice;
                    this.dgvList.Rows[index].Cells["pOpenAmt"].Value = frm.OpenAmt;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid columns are named pStartPrice, pEndPrice and pOpenAmt. The save and modify
        /// handlers use these names as cell keys, so renaming a column breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCoinsCointractOpenLimitCoinfig));
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.btnDelete = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAdd = new ControlLibs.ButtonEx.ButtonEx();
            this.lblCoinName = new ControlLibs.LabelEx.LabelEx();
            this.txtOpenAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.panelEx2 = new ControlLibs.PanelEx.PanelEx();
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.pStartPrice = new ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn();
            this.pEndPrice = new ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn();
            this.pOpenAmt = new ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn();
            this.btnModify = new ControlLibs.ButtonEx.ButtonEx();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((ISupportInitialize)this.dgvList).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btnModify);
            this.panelEx1.Controls.Add(this.btnSave);
            this.panelEx1.Controls.Add(this.btnDelete);
            this.panelEx1.Controls.Add(this.btnAdd);
            this.panelEx1.Controls.Add(this.lblCoinName);
            this.panelEx1.Controls.Add(this.txtOpenAmt);
            this.panelEx1.Controls.Add(this.labelEx1);
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(868, 64);
            this.panelEx1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new Point(749, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(107, 43);
            this.btnSave.TabIndex = 117;
            this.btnSave.Text = "确认";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Location = new Point(630, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(107, 43);
            this.btnDelete.TabIndex = 116;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.Location = new Point(397, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(107, 43);
            this.btnAdd.TabIndex = 115;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // lblCoinName
            // 
            this.lblCoinName.AutoSize = true;
            this.lblCoinName.Location = new Point(337, 23);
            this.lblCoinName.Name = "lblCoinName";
            this.lblCoinName.Size = new Size(54, 21);
            this.lblCoinName.TabIndex = 114;
            this.lblCoinName.Text = "    ";
            // 
            // txtOpenAmt
            // 
            this.txtOpenAmt.DecimalDigits = 8;
            this.txtOpenAmt.Location = new Point(188, 18);
            this.txtOpenAmt.Name = "txtOpenAmt";
            this.txtOpenAmt.Size = new Size(142, 31);
            this.txtOpenAmt.TabIndex = 113;
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new Point(3, 2);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new Size(181, 58);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "默认首仓数量：";
            this.labelEx1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.dgvList);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Location = new Point(0, 64);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(868, 257);
            this.panelEx2.TabIndex = 1;
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new DataGridViewColumn[]
            {
                this.pStartPrice,
                this.pEndPrice,
                this.pOpenAmt
            });
            this.dgvList.DisplaySumRowHeader = false;
            this.dgvList.Dock = DockStyle.Fill;
            this.dgvList.Location = new Point(0, 0);
            this.dgvList.MergeColumnNames = (List<string>)resources.GetObject("dgvList.MergeColumnNames");
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowHeadersWidth = 20;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new Size(868, 257);
            this.dgvList.SummaryColumns = new string[0];
            this.dgvList.SummaryRowBackColor = Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.TabIndex = 2;
            // 
            // pStartPrice
            // 
            this.pStartPrice.HeaderText = "起始价格";
            this.pStartPrice.Name = "pStartPrice";
            this.pStartPrice.ReadOnly = true;
            // 
            // pEndPrice
            // 
            this.pEndPrice.HeaderText = "截止价格";
            this.pEndPrice.Name = "pEndPrice";
            this.pEndPrice.ReadOnly = true;
            // 
            // pOpenAmt
            // 
            this.pOpenAmt.HeaderText = "首仓数量";
            this.pOpenAmt.Name = "pOpenAmt";
            this.pOpenAmt.ReadOnly = true;
            // 
            // btnModify
            // 
            this.btnModify.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnModify.Location = new Point(514, 12);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(107, 43);
            this.btnModify.TabIndex = 118;
            this.btnModify.Text = "修改";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            // 
            // FrmCoinsCointractOpenLimitCoinfig
            // 
            this.AutoScaleDimensions = new SizeF(11f, 21f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(868, 321);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinsCointractOpenLimitCoinfig";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "限定价格范围开仓配置";
            this.Load += new EventHandler(this.FrmCoinsCointractOpenLimitCoinfig_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            ((ISupportInitialize)this.dgvList).EndInit();
            this.ResumeLayout(false);
        }
    }
}
