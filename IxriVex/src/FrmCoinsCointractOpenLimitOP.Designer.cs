namespace IxriVex
{
    partial class FrmCoinsCointractOpenLimitOP
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsCointractOpenLimitOP));
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.txtStartPrice = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.txtEndPrice = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.txtOpenAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(29, 30);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(115, 21);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "起始价格：";
            // 
            // txtStartPrice
            // 
            this.txtStartPrice.DecimalDigits = 8;
            this.txtStartPrice.Location = new System.Drawing.Point(150, 27);
            this.txtStartPrice.Name = "txtStartPrice";
            this.txtStartPrice.Size = new System.Drawing.Size(234, 31);
            this.txtStartPrice.TabIndex = 1;
            // 
            // txtEndPrice
            // 
            this.txtEndPrice.DecimalDigits = 8;
            this.txtEndPrice.Location = new System.Drawing.Point(150, 75);
            this.txtEndPrice.Name = "txtEndPrice";
            this.txtEndPrice.Size = new System.Drawing.Size(234, 31);
            this.txtEndPrice.TabIndex = 3;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.Location = new System.Drawing.Point(29, 78);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(115, 21);
            this.labelEx2.TabIndex = 2;
            this.labelEx2.Text = "截止价格：";
            // 
            // txtOpenAmt
            // 
            this.txtOpenAmt.DecimalDigits = 8;
            this.txtOpenAmt.Location = new System.Drawing.Point(152, 125);
            this.txtOpenAmt.Name = "txtOpenAmt";
            this.txtOpenAmt.Size = new System.Drawing.Size(234, 31);
            this.txtOpenAmt.TabIndex = 5;
            // 
            // labelEx3
            // 
            this.labelEx3.AutoSize = true;
            this.labelEx3.Location = new System.Drawing.Point(31, 128);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(115, 21);
            this.labelEx3.TabIndex = 4;
            this.labelEx3.Text = "开仓数量：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(56, 189);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(127, 45);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "确认";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(227, 189);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(127, 45);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCoinsCointractOpenLimitOP
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(417, 268);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtOpenAmt);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.txtEndPrice);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.txtStartPrice);
            this.Controls.Add(this.labelEx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinsCointractOpenLimitOP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置价格范围";
            this.Load += new System.EventHandler(this.FrmCoinsCointractOpenLimitOP_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtStartPrice;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtEndPrice;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtOpenAmt;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
    }
}
