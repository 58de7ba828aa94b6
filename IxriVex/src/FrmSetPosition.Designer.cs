namespace IxriVex
{
    partial class FrmSetPosition
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetPosition));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.btnDelete = new ControlLibs.ButtonEx.ButtonEx();
            this.btnModify = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAdd = new ControlLibs.ButtonEx.ButtonEx();
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.Symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoinAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoinPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HoldValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx2 = new ControlLibs.PanelEx.PanelEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.btnImportPosition = new ControlLibs.ButtonEx.ButtonEx();
            this.btnExportPosition = new ControlLibs.ButtonEx.ButtonEx();
            this.btnClear = new ControlLibs.ButtonEx.ButtonEx();
            this.sfdPosition = new System.Windows.Forms.SaveFileDialog();
            this.ofdPosition = new System.Windows.Forms.OpenFileDialog();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.labelEx1);
            this.panelEx1.Controls.Add(this.btnDelete);
            this.panelEx1.Controls.Add(this.btnModify);
            this.panelEx1.Controls.Add(this.btnAdd);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(887, 59);
            this.panelEx1.TabIndex = 0;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(17, 18);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(394, 24);
            this.labelEx1.TabIndex = 3;
            this.labelEx1.Text = "注意：手动调整会覆盖已有全部仓位";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(773, 11);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(106, 41);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(661, 11);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(106, 41);
            this.btnModify.TabIndex = 1;
            this.btnModify.Text = "修改";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(549, 11);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(106, 41);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Symbol,
            this.CoinAmt,
            this.CoinPrice,
            this.HoldValue});
            this.dgvList.DisplaySumRowHeader = false;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(0, 59);
            this.dgvList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvList.MergeColumnNames")));
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersWidth = 86;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ShowEditingIcon = false;
            this.dgvList.Size = new System.Drawing.Size(887, 319);
            this.dgvList.SummaryColumns = new string[] {
        ""};
            this.dgvList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.TabIndex = 5;
            this.dgvList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvList_RowsAdded);
            this.dgvList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvList_RowsRemoved);
            // 
            // Symbol
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Symbol.DefaultCellStyle = dataGridViewCellStyle10;
            this.Symbol.HeaderText = "交易对";
            this.Symbol.Name = "Symbol";
            this.Symbol.ReadOnly = true;
            this.Symbol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoinAmt
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CoinAmt.DefaultCellStyle = dataGridViewCellStyle11;
            this.CoinAmt.HeaderText = "持仓币量";
            this.CoinAmt.Name = "CoinAmt";
            this.CoinAmt.ReadOnly = true;
            this.CoinAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoinPrice
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CoinPrice.DefaultCellStyle = dataGridViewCellStyle12;
            this.CoinPrice.HeaderText = "持仓价格";
            this.CoinPrice.Name = "CoinPrice";
            this.CoinPrice.ReadOnly = true;
            this.CoinPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HoldValue
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.HoldValue.DefaultCellStyle = dataGridViewCellStyle13;
            this.HoldValue.HeaderText = "持仓总额";
            this.HoldValue.Name = "HoldValue";
            this.HoldValue.ReadOnly = true;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.btnClear);
            this.panelEx2.Controls.Add(this.btnExportPosition);
            this.panelEx2.Controls.Add(this.btnImportPosition);
            this.panelEx2.Controls.Add(this.btnSave);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 378);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(887, 59);
            this.panelEx2.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(661, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(214, 43);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存调仓";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnImportPosition
            // 
            this.btnImportPosition.Location = new System.Drawing.Point(15, 10);
            this.btnImportPosition.Name = "btnImportPosition";
            this.btnImportPosition.Size = new System.Drawing.Size(106, 41);
            this.btnImportPosition.TabIndex = 1;
            this.btnImportPosition.Text = "导入";
            this.btnImportPosition.UseVisualStyleBackColor = true;
            this.btnImportPosition.Click += new System.EventHandler(this.btnImportPosition_Click);
            // 
            // btnExportPosition
            // 
            this.btnExportPosition.Location = new System.Drawing.Point(127, 10);
            this.btnExportPosition.Name = "btnExportPosition";
            this.btnExportPosition.Size = new System.Drawing.Size(106, 41);
            this.btnExportPosition.TabIndex = 2;
            this.btnExportPosition.Text = "导出";
            this.btnExportPosition.UseVisualStyleBackColor = true;
            this.btnExportPosition.Click += new System.EventHandler(this.btnExportPosition_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(239, 10);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(106, 41);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // sfdPosition
            // 
            this.sfdPosition.DefaultExt = "psi";
            this.sfdPosition.Filter = "现货持仓文件|*.psi";
            // 
            // ofdPosition
            // 
            this.ofdPosition.DefaultExt = "psi";
            this.ofdPosition.Filter = "现货持仓文件|*.psi";
            // 
            // FrmSetPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 437);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetPosition";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "手动调整持仓";
            this.Load += new System.EventHandler(this.FrmSetPosition_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private ControlLibs.ButtonEx.ButtonEx btnDelete;
        private ControlLibs.ButtonEx.ButtonEx btnModify;
        private ControlLibs.ButtonEx.ButtonEx btnAdd;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.PanelEx.PanelEx panelEx2;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoinAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoinPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn HoldValue;
        private ControlLibs.ButtonEx.ButtonEx btnExportPosition;
        private ControlLibs.ButtonEx.ButtonEx btnImportPosition;
        private ControlLibs.ButtonEx.ButtonEx btnClear;
        private System.Windows.Forms.SaveFileDialog sfdPosition;
        private System.Windows.Forms.OpenFileDialog ofdPosition;
    }
}
