namespace IxriVex
{
    partial class FrmBalances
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBalances));
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.lblReport = new ControlLibs.LabelEx.LabelEx();
            this.txtAmonnt = new System.Windows.Forms.TextBox();
            this.btnSearch = new ControlLibs.ButtonEx.ButtonEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.lblReport);
            this.panelEx1.Controls.Add(this.txtAmonnt);
            this.panelEx1.Controls.Add(this.btnSearch);
            this.panelEx1.Controls.Add(this.cboAccount);
            this.panelEx1.Controls.Add(this.cboApiCode);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1558, 56);
            this.panelEx1.TabIndex = 5;
            // 
            // lblReport
            // 
            this.lblReport.AutoSize = true;
            this.lblReport.ForeColor = System.Drawing.Color.Green;
            this.lblReport.Location = new System.Drawing.Point(677, 18);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(22, 24);
            this.lblReport.TabIndex = 7;
            this.lblReport.Text = " ";
            // 
            // txtAmonnt
            // 
            this.txtAmonnt.Location = new System.Drawing.Point(366, 10);
            this.txtAmonnt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAmonnt.Name = "txtAmonnt";
            this.txtAmonnt.Size = new System.Drawing.Size(148, 35);
            this.txtAmonnt.TabIndex = 6;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(524, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(120, 42);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "检索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(188, 10);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(169, 32);
            this.cboAccount.TabIndex = 4;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(12, 10);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(169, 32);
            this.cboApiCode.TabIndex = 3;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.DisplaySumRowHeader = false;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(0, 56);
            this.dgvList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvList.MergeColumnNames")));
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ShowEditingIcon = false;
            this.dgvList.Size = new System.Drawing.Size(1558, 763);
            this.dgvList.SummaryColumns = new string[0];
            this.dgvList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.TabIndex = 6;
            // 
            // FrmBalances
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1558, 819);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.panelEx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBalances";
            this.Text = "查询资产";
            this.Load += new System.EventHandler(this.FrmBalances_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnSearch;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private System.Windows.Forms.TextBox txtAmonnt;
        private ControlLibs.LabelEx.LabelEx lblReport;
    }
}
