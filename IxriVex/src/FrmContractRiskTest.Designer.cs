namespace IxriVex
{
    partial class FrmContractRiskTest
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContractRiskTest));
            this.groupBoxEx1 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.lblMaxReinforceAmount = new ControlLibs.LabelEx.LabelEx();
            this.lblOpenAmt = new ControlLibs.LabelEx.LabelEx();
            this.lblLeverageType = new ControlLibs.LabelEx.LabelEx();
            this.lblOpenType = new ControlLibs.LabelEx.LabelEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx2 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.lblRealMaxAmt = new ControlLibs.LabelEx.LabelEx();
            this.labelEx8 = new ControlLibs.LabelEx.LabelEx();
            this.lblReport = new ControlLibs.LabelEx.LabelEx();
            this.lblMaxPercent = new ControlLibs.LabelEx.LabelEx();
            this.labelEx6 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx5 = new ControlLibs.LabelEx.LabelEx();
            this.btnTest = new ControlLibs.ButtonEx.ButtonEx();
            this.groupBoxEx3 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.labelEx7 = new ControlLibs.LabelEx.LabelEx();
            this.txtStartPrice = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.OpenIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HoldAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HoldPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreLoss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxEx1.SuspendLayout();
            this.groupBoxEx2.SuspendLayout();
            this.groupBoxEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.lblMaxReinforceAmount);
            this.groupBoxEx1.Controls.Add(this.lblOpenAmt);
            this.groupBoxEx1.Controls.Add(this.lblLeverageType);
            this.groupBoxEx1.Controls.Add(this.lblOpenType);
            this.groupBoxEx1.Controls.Add(this.labelEx4);
            this.groupBoxEx1.Controls.Add(this.labelEx3);
            this.groupBoxEx1.Controls.Add(this.labelEx2);
            this.groupBoxEx1.Controls.Add(this.labelEx1);
            this.groupBoxEx1.Location = new System.Drawing.Point(11, 10);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(449, 254);
            this.groupBoxEx1.TabIndex = 0;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "基本参数";
            // 
            // lblMaxReinforceAmount
            // 
            this.lblMaxReinforceAmount.Location = new System.Drawing.Point(176, 167);
            this.lblMaxReinforceAmount.Name = "lblMaxReinforceAmount";
            this.lblMaxReinforceAmount.Size = new System.Drawing.Size(165, 42);
            this.lblMaxReinforceAmount.TabIndex = 7;
            this.lblMaxReinforceAmount.Text = "未开始...";
            this.lblMaxReinforceAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOpenAmt
            // 
            this.lblOpenAmt.Location = new System.Drawing.Point(176, 125);
            this.lblOpenAmt.Name = "lblOpenAmt";
            this.lblOpenAmt.Size = new System.Drawing.Size(165, 42);
            this.lblOpenAmt.TabIndex = 6;
            this.lblOpenAmt.Text = "未开始...";
            this.lblOpenAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLeverageType
            // 
            this.lblLeverageType.Location = new System.Drawing.Point(176, 80);
            this.lblLeverageType.Name = "lblLeverageType";
            this.lblLeverageType.Size = new System.Drawing.Size(165, 42);
            this.lblLeverageType.TabIndex = 5;
            this.lblLeverageType.Text = "未开始...";
            this.lblLeverageType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOpenType
            // 
            this.lblOpenType.Location = new System.Drawing.Point(176, 38);
            this.lblOpenType.Name = "lblOpenType";
            this.lblOpenType.Size = new System.Drawing.Size(165, 42);
            this.lblOpenType.TabIndex = 4;
            this.lblOpenType.Text = "未开始...";
            this.lblOpenType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(6, 167);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(165, 42);
            this.labelEx4.TabIndex = 3;
            this.labelEx4.Text = "最大持仓数量：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(6, 125);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(165, 42);
            this.labelEx3.TabIndex = 2;
            this.labelEx3.Text = "首次开仓数量：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(6, 80);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(165, 42);
            this.labelEx2.TabIndex = 1;
            this.labelEx2.Text = "杠杆倍数：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(6, 38);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(165, 42);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "开仓方向：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxEx2
            // 
            this.groupBoxEx2.Controls.Add(this.lblRealMaxAmt);
            this.groupBoxEx2.Controls.Add(this.labelEx8);
            this.groupBoxEx2.Controls.Add(this.lblReport);
            this.groupBoxEx2.Controls.Add(this.lblMaxPercent);
            this.groupBoxEx2.Controls.Add(this.labelEx6);
            this.groupBoxEx2.Controls.Add(this.labelEx5);
            this.groupBoxEx2.Location = new System.Drawing.Point(466, 12);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new System.Drawing.Size(520, 187);
            this.groupBoxEx2.TabIndex = 1;
            this.groupBoxEx2.TabStop = false;
            this.groupBoxEx2.Text = "评估结果";
            // 
            // lblRealMaxAmt
            // 
            this.lblRealMaxAmt.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRealMaxAmt.Location = new System.Drawing.Point(219, 131);
            this.lblRealMaxAmt.Name = "lblRealMaxAmt";
            this.lblRealMaxAmt.Size = new System.Drawing.Size(223, 42);
            this.lblRealMaxAmt.TabIndex = 8;
            this.lblRealMaxAmt.Text = "未开始...";
            this.lblRealMaxAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEx8
            // 
            this.labelEx8.Location = new System.Drawing.Point(23, 133);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(192, 42);
            this.labelEx8.TabIndex = 7;
            this.labelEx8.Text = "实际最大持仓数：";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReport
            // 
            this.lblReport.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReport.Location = new System.Drawing.Point(219, 83);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(223, 42);
            this.lblReport.TabIndex = 6;
            this.lblReport.Text = "未开始...";
            this.lblReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxPercent
            // 
            this.lblMaxPercent.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaxPercent.Location = new System.Drawing.Point(219, 33);
            this.lblMaxPercent.Name = "lblMaxPercent";
            this.lblMaxPercent.Size = new System.Drawing.Size(223, 42);
            this.lblMaxPercent.TabIndex = 5;
            this.lblMaxPercent.Text = "未开始...";
            this.lblMaxPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEx6
            // 
            this.labelEx6.Location = new System.Drawing.Point(23, 85);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(192, 42);
            this.labelEx6.TabIndex = 2;
            this.labelEx6.Text = "参数采纳建议：";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx5
            // 
            this.labelEx5.Location = new System.Drawing.Point(23, 33);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(192, 42);
            this.labelEx5.TabIndex = 1;
            this.labelEx5.Text = "预估可承受振幅：";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(844, 202);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(142, 61);
            this.btnTest.TabIndex = 2;
            this.btnTest.Text = "开始评估";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // groupBoxEx3
            // 
            this.groupBoxEx3.Controls.Add(this.dgvList);
            this.groupBoxEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxEx3.Location = new System.Drawing.Point(0, 270);
            this.groupBoxEx3.Name = "groupBoxEx3";
            this.groupBoxEx3.Size = new System.Drawing.Size(998, 386);
            this.groupBoxEx3.TabIndex = 4;
            this.groupBoxEx3.TabStop = false;
            this.groupBoxEx3.Text = "开仓记录";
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
            this.OpenPrice,
            this.OpenAmt,
            this.OpenPercent,
            this.HoldAmt,
            this.HoldPrice,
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
            this.dgvList.Size = new System.Drawing.Size(992, 356);
            this.dgvList.SummaryColumns = new string[0];
            this.dgvList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.TabIndex = 0;
            // 
            // labelEx7
            // 
            this.labelEx7.AutoSize = true;
            this.labelEx7.Location = new System.Drawing.Point(467, 222);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(115, 21);
            this.labelEx7.TabIndex = 5;
            this.labelEx7.Text = "开始价格：";
            // 
            // txtStartPrice
            // 
            this.txtStartPrice.DecimalDigits = 8;
            this.txtStartPrice.Location = new System.Drawing.Point(588, 218);
            this.txtStartPrice.Name = "txtStartPrice";
            this.txtStartPrice.Size = new System.Drawing.Size(237, 31);
            this.txtStartPrice.TabIndex = 6;
            // 
            // OpenIndex
            // 
            this.OpenIndex.HeaderText = "仓次";
            this.OpenIndex.Name = "OpenIndex";
            this.OpenIndex.ReadOnly = true;
            // 
            // OpenPrice
            // 
            this.OpenPrice.HeaderText = "开仓价格";
            this.OpenPrice.Name = "OpenPrice";
            this.OpenPrice.ReadOnly = true;
            // 
            // OpenAmt
            // 
            this.OpenAmt.HeaderText = "开仓数量";
            this.OpenAmt.Name = "OpenAmt";
            this.OpenAmt.ReadOnly = true;
            // 
            // OpenPercent
            // 
            this.OpenPercent.HeaderText = "补仓振幅";
            this.OpenPercent.Name = "OpenPercent";
            this.OpenPercent.ReadOnly = true;
            // 
            // HoldAmt
            // 
            this.HoldAmt.HeaderText = "持仓数量";
            this.HoldAmt.Name = "HoldAmt";
            this.HoldAmt.ReadOnly = true;
            // 
            // HoldPrice
            // 
            this.HoldPrice.HeaderText = "持仓均价";
            this.HoldPrice.Name = "HoldPrice";
            this.HoldPrice.ReadOnly = true;
            // 
            // PreLoss
            // 
            this.PreLoss.HeaderText = "当前浮亏";
            this.PreLoss.Name = "PreLoss";
            this.PreLoss.ReadOnly = true;
            // 
            // FrmContractRiskTest
            // 
            this.AcceptButton = this.btnTest;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 656);
            this.Controls.Add(this.txtStartPrice);
            this.Controls.Add(this.labelEx7);
            this.Controls.Add(this.groupBoxEx3);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.groupBoxEx2);
            this.Controls.Add(this.groupBoxEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmContractRiskTest";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "合约规则风险评估";
            this.Load += new System.EventHandler(this.FrmContractRiskTest_Load);
            this.groupBoxEx1.ResumeLayout(false);
            this.groupBoxEx2.ResumeLayout(false);
            this.groupBoxEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx1;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx2;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ButtonEx.ButtonEx btnTest;
        private ControlLibs.LabelEx.LabelEx labelEx5;
        private ControlLibs.LabelEx.LabelEx labelEx6;
        private ControlLibs.LabelEx.LabelEx lblOpenType;
        private ControlLibs.LabelEx.LabelEx lblMaxReinforceAmount;
        private ControlLibs.LabelEx.LabelEx lblOpenAmt;
        private ControlLibs.LabelEx.LabelEx lblLeverageType;
        private ControlLibs.LabelEx.LabelEx lblReport;
        private ControlLibs.LabelEx.LabelEx lblMaxPercent;
        private ControlLibs.LabelEx.LabelEx lblRealMaxAmt;
        private ControlLibs.LabelEx.LabelEx labelEx8;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx3;
        private ControlLibs.LabelEx.LabelEx labelEx7;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtStartPrice;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpenIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpenPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpenAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpenPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn HoldAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn HoldPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreLoss;
    }
}
