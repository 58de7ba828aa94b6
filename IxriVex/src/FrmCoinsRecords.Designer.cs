namespace IxriVex
{
    partial class FrmCoinsRecords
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsRecords));
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.btnClearRecord = new ControlLibs.ButtonEx.ButtonEx();
            this.btnUploadScore = new ControlLibs.ButtonEx.ButtonEx();
            this.btnExport = new ControlLibs.ButtonEx.ButtonEx();
            this.cbxIsShow = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.txtTradePair = new ControlLibs.TextBoxEx.TextBoxEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.dtpEndTime = new ControlLibs.DateTimePickerEx.DateTimePickerEx();
            this.dtpStartTime = new ControlLibs.DateTimePickerEx.DateTimePickerEx();
            this.btnSearch = new ControlLibs.ButtonEx.ButtonEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = System.Drawing.Color.FromArgb(231, 241, 253);
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.DisplaySumRowHeader = false;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(0, 42);
            this.dgvList.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dgvList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvList.MergeColumnNames")));
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ShowEditingIcon = false;
            this.dgvList.Size = new System.Drawing.Size(1480, 508);
            this.dgvList.SummaryColumns = new string[0];
            this.dgvList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.TabIndex = 3;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btnClearRecord);
            this.panelEx1.Controls.Add(this.btnUploadScore);
            this.panelEx1.Controls.Add(this.btnExport);
            this.panelEx1.Controls.Add(this.cbxIsShow);
            this.panelEx1.Controls.Add(this.txtTradePair);
            this.panelEx1.Controls.Add(this.btnCancel);
            this.panelEx1.Controls.Add(this.labelEx1);
            this.panelEx1.Controls.Add(this.dtpEndTime);
            this.panelEx1.Controls.Add(this.dtpStartTime);
            this.panelEx1.Controls.Add(this.btnSearch);
            this.panelEx1.Controls.Add(this.cboAccount);
            this.panelEx1.Controls.Add(this.cboApiCode);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1480, 42);
            this.panelEx1.TabIndex = 4;
            // 
            // btnClearRecord
            // 
            this.btnClearRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearRecord.Location = new System.Drawing.Point(1217, 8);
            this.btnClearRecord.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnClearRecord.Name = "btnClearRecord";
            this.btnClearRecord.Size = new System.Drawing.Size(98, 32);
            this.btnClearRecord.TabIndex = 17;
            this.btnClearRecord.Text = "清空记录";
            this.btnClearRecord.UseVisualStyleBackColor = true;
            this.btnClearRecord.Click += new System.EventHandler(this.btnClearRecord_Click);
            // 
            // btnUploadScore
            // 
            this.btnUploadScore.Location = new System.Drawing.Point(1068, 4);
            this.btnUploadScore.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnUploadScore.Name = "btnUploadScore";
            this.btnUploadScore.Size = new System.Drawing.Size(102, 32);
            this.btnUploadScore.TabIndex = 16;
            this.btnUploadScore.Text = "上传战绩";
            this.btnUploadScore.UseVisualStyleBackColor = true;
            this.btnUploadScore.Visible = false;
            this.btnUploadScore.Click += new System.EventHandler(this.btnUploadScore_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(986, 4);
            this.btnExport.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(77, 32);
            this.btnExport.TabIndex = 15;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // cbxIsShow
            // 
            this.cbxIsShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIsShow.FormattingEnabled = true;
            this.cbxIsShow.Items.AddRange(new object[] {
            "显示全部",
            "不显示撤销单"});
            this.cbxIsShow.Location = new System.Drawing.Point(273, 8);
            this.cbxIsShow.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbxIsShow.Name = "cbxIsShow";
            this.cbxIsShow.Size = new System.Drawing.Size(169, 26);
            this.cbxIsShow.TabIndex = 14;
            this.cbxIsShow.Tag = "";
            // 
            // txtTradePair
            // 
            this.txtTradePair.Location = new System.Drawing.Point(790, 4);
            this.txtTradePair.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtTradePair.Name = "txtTradePair";
            this.txtTradePair.Size = new System.Drawing.Size(102, 28);
            this.txtTradePair.TabIndex = 13;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(1319, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(152, 32);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "撤单或查看";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(604, 14);
            this.labelEx1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(26, 18);
            this.labelEx1.TabIndex = 11;
            this.labelEx1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(633, 6);
            this.dtpEndTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(151, 28);
            this.dtpEndTime.TabIndex = 6;
            this.dtpEndTime.Value = new System.DateTime(2018, 2, 23, 12, 25, 20, 188);
            this.dtpEndTime.ValueType = "normal";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(448, 6);
            this.dtpStartTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(151, 28);
            this.dtpStartTime.TabIndex = 5;
            this.dtpStartTime.Value = new System.DateTime(2018, 2, 23, 12, 25, 20, 188);
            this.dtpStartTime.ValueType = "normal";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(897, 4);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(85, 32);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "检索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(141, 8);
            this.cboAccount.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(128, 26);
            this.cboAccount.TabIndex = 4;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(9, 8);
            this.cboApiCode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(128, 26);
            this.cboApiCode.TabIndex = 3;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // FrmCoinsRecords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1480, 550);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.panelEx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmCoinsRecords";
            this.Text = "下单记录";
            this.Load += new System.EventHandler(this.FrmCoinsRecords_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnSearch;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.DateTimePickerEx.DateTimePickerEx dtpEndTime;
        private ControlLibs.DateTimePickerEx.DateTimePickerEx dtpStartTime;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.TextBoxEx.TextBoxEx txtTradePair;
        private ControlLibs.ComboBoxEx.ComboBoxEx cbxIsShow;
        private ControlLibs.ButtonEx.ButtonEx btnExport;
        private ControlLibs.ButtonEx.ButtonEx btnUploadScore;
        private ControlLibs.ButtonEx.ButtonEx btnClearRecord;
    }
}
