namespace IxriVex
{
    partial class FrmSelectCoins
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTradeVol;
        private System.Windows.Forms.DataGridViewTextBoxColumn Symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn TradeVol;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectCoins));
            this.cboQuoteCoins = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.lblNotice = new ControlLibs.LabelEx.LabelEx();
            this.btnConfirm = new ControlLibs.ButtonEx.ButtonEx();
            this.txtSearchKey = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx1 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.Symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TradeVol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx2 = new ControlLibs.PanelEx.PanelEx();
            this.groupBoxEx2 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.dgvListSelected = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.sSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTradeVol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx3 = new ControlLibs.PanelEx.PanelEx();
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.btnImport = new ControlLibs.ButtonEx.ButtonEx();
            this.btnDelete = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAdd = new ControlLibs.ButtonEx.ButtonEx();
            this.groupBoxEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.groupBoxEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListSelected)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboQuoteCoins
            // 
            this.cboQuoteCoins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQuoteCoins.FormattingEnabled = true;
            this.cboQuoteCoins.Location = new System.Drawing.Point(296, 12);
            this.cboQuoteCoins.Name = "cboQuoteCoins";
            this.cboQuoteCoins.Size = new System.Drawing.Size(121, 32);
            this.cboQuoteCoins.TabIndex = 4;
            this.cboQuoteCoins.SelectedIndexChanged += new System.EventHandler(this.cboQuoteCoins_SelectedIndexChanged);
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Location = new System.Drawing.Point(16, 12);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(94, 24);
            this.lblNotice.TabIndex = 3;
            this.lblNotice.Text = "已选0支";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Location = new System.Drawing.Point(266, 5);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(129, 45);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "确认选择";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Location = new System.Drawing.Point(120, 11);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.Size = new System.Drawing.Size(170, 35);
            this.txtSearchKey.TabIndex = 0;
            this.txtSearchKey.TextChanged += new System.EventHandler(this.txtSearchKey_TextChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(3, 16);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(111, 24);
            this.labelEx1.TabIndex = 1;
            this.labelEx1.Text = "检索：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.dgvList);
            this.groupBoxEx1.Controls.Add(this.panelEx2);
            this.groupBoxEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxEx1.Location = new System.Drawing.Point(0, 0);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(433, 578);
            this.groupBoxEx1.TabIndex = 1;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "可选交易对(按住ctrl可多选)";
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
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Symbol,
            this.TradeVol});
            this.dgvList.DisplaySumRowHeader = false;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(3, 89);
            this.dgvList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvList.MergeColumnNames")));
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ShowEditingIcon = false;
            this.dgvList.Size = new System.Drawing.Size(427, 486);
            this.dgvList.SummaryColumns = new string[0];
            this.dgvList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.TabIndex = 3;
            // 
            // Symbol
            // 
            this.Symbol.HeaderText = "交易对";
            this.Symbol.Name = "Symbol";
            this.Symbol.ReadOnly = true;
            // 
            // TradeVol
            // 
            this.TradeVol.HeaderText = "成交额(24h)";
            this.TradeVol.Name = "TradeVol";
            this.TradeVol.ReadOnly = true;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.cboQuoteCoins);
            this.panelEx2.Controls.Add(this.labelEx1);
            this.panelEx2.Controls.Add(this.txtSearchKey);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(3, 31);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(427, 58);
            this.panelEx2.TabIndex = 0;
            // 
            // groupBoxEx2
            // 
            this.groupBoxEx2.Controls.Add(this.dgvListSelected);
            this.groupBoxEx2.Controls.Add(this.panelEx3);
            this.groupBoxEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEx2.Location = new System.Drawing.Point(577, 0);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new System.Drawing.Size(411, 578);
            this.groupBoxEx2.TabIndex = 2;
            this.groupBoxEx2.TabStop = false;
            this.groupBoxEx2.Text = "已选交易对(按住ctrl可多选)";
            // 
            // dgvListSelected
            // 
            this.dgvListSelected.AllowUserToAddRows = false;
            this.dgvListSelected.AllowUserToDeleteRows = false;
            this.dgvListSelected.AllowUserToResizeRows = false;
            this.dgvListSelected.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvListSelected.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.dgvListSelected.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvListSelected.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sSymbol,
            this.sTradeVol});
            this.dgvListSelected.DisplaySumRowHeader = false;
            this.dgvListSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvListSelected.Location = new System.Drawing.Point(3, 89);
            this.dgvListSelected.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvListSelected.MergeColumnNames")));
            this.dgvListSelected.MultiSelect = false;
            this.dgvListSelected.Name = "dgvListSelected";
            this.dgvListSelected.ReadOnly = true;
            this.dgvListSelected.RowHeadersVisible = false;
            this.dgvListSelected.RowTemplate.Height = 23;
            this.dgvListSelected.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListSelected.ShowEditingIcon = false;
            this.dgvListSelected.Size = new System.Drawing.Size(405, 486);
            this.dgvListSelected.SummaryColumns = new string[0];
            this.dgvListSelected.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvListSelected.SummaryRowSpace = 0;
            this.dgvListSelected.SummaryRowVisible = false;
            this.dgvListSelected.SumRowHeaderText = "合计";
            this.dgvListSelected.SumRowHeaderTextBold = true;
            this.dgvListSelected.TabIndex = 4;
            // 
            // sSymbol
            // 
            this.sSymbol.HeaderText = "交易对";
            this.sSymbol.Name = "sSymbol";
            this.sSymbol.ReadOnly = true;
            // 
            // sTradeVol
            // 
            this.sTradeVol.HeaderText = "成交额(24h)";
            this.sTradeVol.Name = "sTradeVol";
            this.sTradeVol.ReadOnly = true;
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.btnConfirm);
            this.panelEx3.Controls.Add(this.lblNotice);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(3, 31);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(405, 58);
            this.panelEx3.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btnImport);
            this.panelEx1.Controls.Add(this.btnDelete);
            this.panelEx1.Controls.Add(this.btnAdd);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.Location = new System.Drawing.Point(433, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(144, 578);
            this.panelEx1.TabIndex = 3;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(5, 511);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(132, 52);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入币";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(5, 287);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(132, 52);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "<<移除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(5, 218);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(135, 52);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "加入>>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // FrmSelectCoins
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(988, 578);
            this.Controls.Add(this.groupBoxEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.groupBoxEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectCoins";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择币种";
            this.Load += new System.EventHandler(this.FrmSelectCoins_Load);
            this.groupBoxEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.groupBoxEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListSelected)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ControlLibs.TextBoxEx.TextBoxEx txtSearchKey;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnConfirm;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboQuoteCoins;
        private ControlLibs.LabelEx.LabelEx lblNotice;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx1;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private ControlLibs.PanelEx.PanelEx panelEx2;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx2;
        private ControlLibs.PanelEx.PanelEx panelEx3;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvListSelected;
        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnDelete;
        private ControlLibs.ButtonEx.ButtonEx btnAdd;
        private ControlLibs.ButtonEx.ButtonEx btnImport;
    }
}
