namespace IxriVex
{
    partial class FrmCoinReinnforceGrid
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinReinnforceGrid));
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.groupBoxEx3 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.OpenIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CostFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalCostFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvgPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreLoss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.txtStartPrice = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.btnStart = new ControlLibs.ButtonEx.ButtonEx();
            this.panelEx1.SuspendLayout();
            this.groupBoxEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btnStart);
            this.panelEx1.Controls.Add(this.txtStartPrice);
            this.panelEx1.Controls.Add(this.labelEx1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1274, 61);
            this.panelEx1.TabIndex = 0;
            // 
            // groupBoxEx3
            // 
            this.groupBoxEx3.Controls.Add(this.dgvList);
            this.groupBoxEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEx3.Location = new System.Drawing.Point(0, 61);
            this.groupBoxEx3.Name = "groupBoxEx3";
            this.groupBoxEx3.Size = new System.Drawing.Size(1274, 537);
            this.groupBoxEx3.TabIndex = 5;
            this.groupBoxEx3.TabStop = false;
            this.groupBoxEx3.Text = "买入记录";
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeColumns = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OpenIndex,
            this.BuyAmt,
            this.BuyPrice,
            this.CostFee,
            this.TotalCostFee,
            this.AvgPrice,
            this.PreLoss});
            this.dgvList.DisplaySumRowHeader = false;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(3, 27);
            this.dgvList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvList.MergeColumnNames")));
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(1268, 507);
            this.dgvList.SummaryColumns = new string[0];
            this.dgvList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.TabIndex = 0;
            // 
            // OpenIndex
            // 
            this.OpenIndex.HeaderText = "仓次";
            this.OpenIndex.Name = "OpenIndex";
            this.OpenIndex.ReadOnly = true;
            // 
            // BuyAmt
            // 
            this.BuyAmt.HeaderText = "买入数量";
            this.BuyAmt.Name = "BuyAmt";
            this.BuyAmt.ReadOnly = true;
            // 
            // BuyPrice
            // 
            this.BuyPrice.HeaderText = "买入价格";
            this.BuyPrice.Name = "BuyPrice";
            this.BuyPrice.ReadOnly = true;
            // 
            // CostFee
            // 
            this.CostFee.HeaderText = "买入费用";
            this.CostFee.Name = "CostFee";
            this.CostFee.ReadOnly = true;
            // 
            // TotalCostFee
            // 
            this.TotalCostFee.HeaderText = "累计投资";
            this.TotalCostFee.Name = "TotalCostFee";
            this.TotalCostFee.ReadOnly = true;
            // 
            // AvgPrice
            // 
            this.AvgPrice.HeaderText = "买入均价";
            this.AvgPrice.Name = "AvgPrice";
            this.AvgPrice.ReadOnly = true;
            // 
            // PreLoss
            // 
            this.PreLoss.HeaderText = "当前浮亏";
            this.PreLoss.Name = "PreLoss";
            this.PreLoss.ReadOnly = true;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(23, 20);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(115, 21);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "起始价格：";
            // 
            // txtStartPrice
            // 
            this.txtStartPrice.DecimalDigits = 8;
            this.txtStartPrice.Location = new System.Drawing.Point(144, 16);
            this.txtStartPrice.Name = "txtStartPrice";
            this.txtStartPrice.Size = new System.Drawing.Size(211, 31);
            this.txtStartPrice.TabIndex = 1;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(361, 8);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(155, 44);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "开始计算";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // FrmCoinReinnforceGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1274, 598);
            this.Controls.Add(this.groupBoxEx3);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinReinnforceGrid";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "现货补仓计算器";
            this.Load += new System.EventHandler(this.FrmCoinReinnforceGrid_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.groupBoxEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);

        }

        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx3;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpenIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn CostFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalCostFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvgPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreLoss;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnStart;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtStartPrice;
    }
}
