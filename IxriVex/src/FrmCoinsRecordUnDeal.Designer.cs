namespace IxriVex
{
    partial class FrmCoinsRecordUnDeal
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsRecordUnDeal));
            this.dgvCancelRecords = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.panelEx6 = new ControlLibs.PanelEx.PanelEx();
            this.btnDeleteRecord = new ControlLibs.ButtonEx.ButtonEx();
            this.txtTradePair = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.dtpEndTime = new ControlLibs.DateTimePickerEx.DateTimePickerEx();
            this.dtpStartTime = new ControlLibs.DateTimePickerEx.DateTimePickerEx();
            this.btnCancelSearch = new ControlLibs.ButtonEx.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCancelRecords)).BeginInit();
            this.panelEx6.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCancelRecords
            // 
            this.dgvCancelRecords.AllowUserToAddRows = false;
            this.dgvCancelRecords.AllowUserToDeleteRows = false;
            this.dgvCancelRecords.AllowUserToOrderColumns = true;
            this.dgvCancelRecords.AllowUserToResizeRows = false;
            this.dgvCancelRecords.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCancelRecords.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.dgvCancelRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCancelRecords.DisplaySumRowHeader = false;
            this.dgvCancelRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCancelRecords.Location = new System.Drawing.Point(0, 57);
            this.dgvCancelRecords.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvCancelRecords.MergeColumnNames")));
            this.dgvCancelRecords.MultiSelect = false;
            this.dgvCancelRecords.Name = "dgvCancelRecords";
            this.dgvCancelRecords.ReadOnly = true;
            this.dgvCancelRecords.RowHeadersVisible = false;
            this.dgvCancelRecords.RowTemplate.Height = 23;
            this.dgvCancelRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCancelRecords.ShowEditingIcon = false;
            this.dgvCancelRecords.Size = new System.Drawing.Size(1397, 621);
            this.dgvCancelRecords.SummaryColumns = new string[0];
            this.dgvCancelRecords.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvCancelRecords.SummaryRowSpace = 0;
            this.dgvCancelRecords.SummaryRowVisible = false;
            this.dgvCancelRecords.SumRowHeaderText = "合计";
            this.dgvCancelRecords.SumRowHeaderTextBold = true;
            this.dgvCancelRecords.TabIndex = 6;
            // 
            // panelEx6
            // 
            this.panelEx6.Controls.Add(this.btnDeleteRecord);
            this.panelEx6.Controls.Add(this.txtTradePair);
            this.panelEx6.Controls.Add(this.labelEx1);
            this.panelEx6.Controls.Add(this.dtpEndTime);
            this.panelEx6.Controls.Add(this.dtpStartTime);
            this.panelEx6.Controls.Add(this.btnCancelSearch);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(1397, 57);
            this.panelEx6.TabIndex = 5;
            // 
            // btnDeleteRecord
            // 
            this.btnDeleteRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteRecord.Location = new System.Drawing.Point(1238, 9);
            this.btnDeleteRecord.Name = "btnDeleteRecord";
            this.btnDeleteRecord.Size = new System.Drawing.Size(144, 42);
            this.btnDeleteRecord.TabIndex = 19;
            this.btnDeleteRecord.Text = "删除选中";
            this.btnDeleteRecord.UseVisualStyleBackColor = true;
            this.btnDeleteRecord.Click += new System.EventHandler(this.btnDeleteRecord_Click);
            // 
            // txtTradePair
            // 
            this.txtTradePair.Location = new System.Drawing.Point(471, 9);
            this.txtTradePair.Name = "txtTradePair";
            this.txtTradePair.Size = new System.Drawing.Size(134, 35);
            this.txtTradePair.TabIndex = 18;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(224, 20);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(34, 24);
            this.labelEx1.TabIndex = 17;
            this.labelEx1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(262, 10);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(200, 35);
            this.dtpEndTime.TabIndex = 15;
            this.dtpEndTime.Value = new System.DateTime(2018, 2, 23, 12, 25, 20, 188);
            this.dtpEndTime.ValueType = "normal";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(15, 10);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(200, 35);
            this.dtpStartTime.TabIndex = 14;
            this.dtpStartTime.Value = new System.DateTime(2018, 2, 23, 12, 25, 20, 188);
            this.dtpStartTime.ValueType = "normal";
            // 
            // btnCancelSearch
            // 
            this.btnCancelSearch.Location = new System.Drawing.Point(614, 7);
            this.btnCancelSearch.Name = "btnCancelSearch";
            this.btnCancelSearch.Size = new System.Drawing.Size(125, 42);
            this.btnCancelSearch.TabIndex = 16;
            this.btnCancelSearch.Text = "检索";
            this.btnCancelSearch.UseVisualStyleBackColor = true;
            this.btnCancelSearch.Click += new System.EventHandler(this.btnCancelSearch_Click);
            // 
            // FrmCoinsRecordUnDeal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1397, 678);
            this.Controls.Add(this.dgvCancelRecords);
            this.Controls.Add(this.panelEx6);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCoinsRecordUnDeal";
            this.Text = "已撤单待处理";
            this.Load += new System.EventHandler(this.FrmCoinsRecordUnDeal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCancelRecords)).EndInit();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ControlLibs.DataGridViewEx.DataGridViewEx dgvCancelRecords;
        private ControlLibs.PanelEx.PanelEx panelEx6;
        private ControlLibs.ButtonEx.ButtonEx btnDeleteRecord;
        private ControlLibs.TextBoxEx.TextBoxEx txtTradePair;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.DateTimePickerEx.DateTimePickerEx dtpEndTime;
        private ControlLibs.DateTimePickerEx.DateTimePickerEx dtpStartTime;
        private ControlLibs.ButtonEx.ButtonEx btnCancelSearch;
    }
}
