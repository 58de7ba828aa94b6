namespace IxriVex
{
    partial class FrmBatchClear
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBatchClear));
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.btnExecute = new ControlLibs.ButtonEx.ButtonEx();
            this.cboRuleTags = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboQuoteCoins = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btnExecute);
            this.panelEx1.Controls.Add(this.cboRuleTags);
            this.panelEx1.Controls.Add(this.cboQuoteCoins);
            this.panelEx1.Controls.Add(this.cboAccount);
            this.panelEx1.Controls.Add(this.cboApiCode);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(930, 68);
            this.panelEx1.TabIndex = 0;
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(760, 11);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(149, 44);
            this.btnExecute.TabIndex = 24;
            this.btnExecute.Text = "执行清仓";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // cboRuleTags
            // 
            this.cboRuleTags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRuleTags.FormattingEnabled = true;
            this.cboRuleTags.Location = new System.Drawing.Point(514, 18);
            this.cboRuleTags.Margin = new System.Windows.Forms.Padding(2);
            this.cboRuleTags.Name = "cboRuleTags";
            this.cboRuleTags.Size = new System.Drawing.Size(142, 32);
            this.cboRuleTags.TabIndex = 23;
            this.cboRuleTags.SelectedIndexChanged += new System.EventHandler(this.cboRuleTags_SelectedIndexChanged);
            // 
            // cboQuoteCoins
            // 
            this.cboQuoteCoins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQuoteCoins.FormattingEnabled = true;
            this.cboQuoteCoins.Location = new System.Drawing.Point(367, 18);
            this.cboQuoteCoins.Margin = new System.Windows.Forms.Padding(2);
            this.cboQuoteCoins.Name = "cboQuoteCoins";
            this.cboQuoteCoins.Size = new System.Drawing.Size(142, 32);
            this.cboQuoteCoins.TabIndex = 22;
            this.cboQuoteCoins.SelectedIndexChanged += new System.EventHandler(this.cboQuoteCoins_SelectedIndexChanged);
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(191, 18);
            this.cboAccount.Margin = new System.Windows.Forms.Padding(2);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(169, 32);
            this.cboAccount.TabIndex = 21;
            this.cboAccount.SelectedIndexChanged += new System.EventHandler(this.cboAccount_SelectedIndexChanged);
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(15, 18);
            this.cboApiCode.Margin = new System.Windows.Forms.Padding(2);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(169, 32);
            this.cboApiCode.TabIndex = 20;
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
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.DisplaySumRowHeader = false;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(0, 68);
            this.dgvList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvList.MergeColumnNames")));
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ShowEditingIcon = false;
            this.dgvList.Size = new System.Drawing.Size(930, 423);
            this.dgvList.SummaryColumns = new string[0];
            this.dgvList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.TabIndex = 4;
            // 
            // FrmBatchClear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 491);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchClear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量一键清仓";
            this.Load += new System.EventHandler(this.FrmBatchClear_Load);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
        }

        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboRuleTags;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboQuoteCoins;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.ButtonEx.ButtonEx btnExecute;
    }
}
