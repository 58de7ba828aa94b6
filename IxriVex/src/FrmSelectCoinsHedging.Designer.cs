namespace IxriVex
{
    partial class FrmSelectCoinsHedging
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectCoinsHedging));
          this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
          this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
          this.cboQuoteCoins = new ControlLibs.ComboBoxEx.ComboBoxEx();
          this.lblNotice = new ControlLibs.LabelEx.LabelEx();
          this.btnConfirm = new ControlLibs.ButtonEx.ButtonEx();
          this.txtSearchKey = new ControlLibs.TextBoxEx.TextBoxEx();
          this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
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
          this.dgvList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
          this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
          this.dgvList.DisplaySumRowHeader = false;
          this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
          this.dgvList.Location = new System.Drawing.Point(0, 54);
          this.dgvList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvList.MergeColumnNames")));
          this.dgvList.MultiSelect = false;
          this.dgvList.Name = "dgvList";
          this.dgvList.ReadOnly = true;
          this.dgvList.RowHeadersVisible = false;
          this.dgvList.RowTemplate.Height = 23;
          this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
          this.dgvList.ShowEditingIcon = false;
          this.dgvList.Size = new System.Drawing.Size(975, 528);
          this.dgvList.SummaryColumns = new string[0];
          this.dgvList.SummaryRowBackColor = System.Drawing.Color.White;
          this.dgvList.SummaryRowSpace = 0;
          this.dgvList.SummaryRowVisible = false;
          this.dgvList.SumRowHeaderText = "合计";
          this.dgvList.SumRowHeaderTextBold = true;
          this.dgvList.TabIndex = 4;
          this.dgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyDown);
          this.dgvList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvList_MouseClick);
          this.dgvList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvList_MouseDoubleClick);
          // 
          // panelEx1
          // 
          this.panelEx1.Controls.Add(this.cboQuoteCoins);
          this.panelEx1.Controls.Add(this.lblNotice);
          this.panelEx1.Controls.Add(this.btnConfirm);
          this.panelEx1.Controls.Add(this.txtSearchKey);
          this.panelEx1.Controls.Add(this.labelEx1);
          this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
          this.panelEx1.Location = new System.Drawing.Point(0, 0);
          this.panelEx1.Name = "panelEx1";
          this.panelEx1.Size = new System.Drawing.Size(975, 54);
          this.panelEx1.TabIndex = 3;
          // 
          // cboQuoteCoins
          // 
          this.cboQuoteCoins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cboQuoteCoins.FormattingEnabled = true;
          this.cboQuoteCoins.Location = new System.Drawing.Point(288, 11);
          this.cboQuoteCoins.Name = "cboQuoteCoins";
          this.cboQuoteCoins.Size = new System.Drawing.Size(121, 32);
          this.cboQuoteCoins.TabIndex = 4;
          this.cboQuoteCoins.SelectedIndexChanged += new System.EventHandler(this.cboQuoteCoins_SelectedIndexChanged);
          // 
          // lblNotice
          // 
          this.lblNotice.AutoSize = true;
          this.lblNotice.Location = new System.Drawing.Point(538, 16);
          this.lblNotice.Name = "lblNotice";
          this.lblNotice.Size = new System.Drawing.Size(274, 24);
          this.lblNotice.TabIndex = 3;
          this.lblNotice.Text = "按住Ctrl键选币 已选0支";
          // 
          // btnConfirm
          // 
          this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.btnConfirm.Location = new System.Drawing.Point(834, 6);
          this.btnConfirm.Name = "btnConfirm";
          this.btnConfirm.Size = new System.Drawing.Size(129, 45);
          this.btnConfirm.TabIndex = 2;
          this.btnConfirm.Text = "确认选择";
          this.btnConfirm.UseVisualStyleBackColor = true;
          this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
          // 
          // txtSearchKey
          // 
          this.txtSearchKey.Location = new System.Drawing.Point(92, 11);
          this.txtSearchKey.Name = "txtSearchKey";
          this.txtSearchKey.Size = new System.Drawing.Size(190, 35);
          this.txtSearchKey.TabIndex = 0;
          this.txtSearchKey.TextChanged += new System.EventHandler(this.txtSearchKey_TextChanged);
          // 
          // labelEx1
          // 
          this.labelEx1.AutoSize = true;
          this.labelEx1.Location = new System.Drawing.Point(14, 14);
          this.labelEx1.Name = "labelEx1";
          this.labelEx1.Size = new System.Drawing.Size(82, 24);
          this.labelEx1.TabIndex = 1;
          this.labelEx1.Text = "检索：";
          // 
          // FrmSelectCoinsHedging
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(975, 582);
          this.Controls.Add(this.dgvList);
          this.Controls.Add(this.panelEx1);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "FrmSelectCoinsHedging";
          this.ShowInTaskbar = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "查找交易对";
          this.Load += new System.EventHandler(this.FrmSelectCoinsHedging_Load);
          ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
          this.panelEx1.ResumeLayout(false);
          this.panelEx1.PerformLayout();
          this.ResumeLayout(false);

        }

        #endregion

        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboQuoteCoins;
        private ControlLibs.LabelEx.LabelEx lblNotice;
        private ControlLibs.ButtonEx.ButtonEx btnConfirm;
        private ControlLibs.TextBoxEx.TextBoxEx txtSearchKey;
        private ControlLibs.LabelEx.LabelEx labelEx1;
    }
}
