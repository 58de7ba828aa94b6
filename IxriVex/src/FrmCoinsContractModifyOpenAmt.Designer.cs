namespace IxriVex
{
    partial class FrmCoinsContractModifyOpenAmt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsContractModifyOpenAmt));
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnConfirm = new ControlLibs.ButtonEx.ButtonEx();
            this.lblTradePair = new ControlLibs.LabelEx.LabelEx();
            this.lblAccountName = new ControlLibs.LabelEx.LabelEx();
            this.lblApiName = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(320, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(150, 47);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(115, 229);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(150, 47);
            this.btnConfirm.TabIndex = 24;
            this.btnConfirm.Text = "确认修改";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lblTradePair
            // 
            this.lblTradePair.AutoSize = true;
            this.lblTradePair.Location = new System.Drawing.Point(225, 119);
            this.lblTradePair.Name = "lblTradePair";
            this.lblTradePair.Size = new System.Drawing.Size(106, 21);
            this.lblTradePair.TabIndex = 23;
            this.lblTradePair.Text = "加载中...";
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Location = new System.Drawing.Point(225, 65);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(106, 21);
            this.lblAccountName.TabIndex = 22;
            this.lblAccountName.Text = "加载中...";
            // 
            // lblApiName
            // 
            this.lblApiName.AutoSize = true;
            this.lblApiName.Location = new System.Drawing.Point(225, 18);
            this.lblApiName.Name = "lblApiName";
            this.lblApiName.Size = new System.Drawing.Size(106, 21);
            this.lblApiName.TabIndex = 21;
            this.lblApiName.Text = "加载中...";
            // 
            // txtBuyAmt
            // 
            this.txtBuyAmt.DecimalDigits = 8;
            this.txtBuyAmt.Location = new System.Drawing.Point(225, 169);
            this.txtBuyAmt.Name = "txtBuyAmt";
            this.txtBuyAmt.Size = new System.Drawing.Size(245, 31);
            this.txtBuyAmt.TabIndex = 20;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(32, 162);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(187, 45);
            this.labelEx4.TabIndex = 19;
            this.labelEx4.Text = "首次开仓数量：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(53, 107);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(166, 45);
            this.labelEx3.TabIndex = 18;
            this.labelEx3.Text = "交易币：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(53, 53);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(166, 45);
            this.labelEx2.TabIndex = 17;
            this.labelEx2.Text = "账户：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(53, 6);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(166, 45);
            this.labelEx1.TabIndex = 16;
            this.labelEx1.Text = "交易所：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmCoinsContractModifyOpenAmt
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(522, 302);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lblTradePair);
            this.Controls.Add(this.lblAccountName);
            this.Controls.Add(this.lblApiName);
            this.Controls.Add(this.txtBuyAmt);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinsContractModifyOpenAmt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改首次开仓数量";
            this.Load += new System.EventHandler(this.FrmCoinsContractModifyOpenAmt_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnConfirm;
        private ControlLibs.LabelEx.LabelEx lblTradePair;
        private ControlLibs.LabelEx.LabelEx lblAccountName;
        private ControlLibs.LabelEx.LabelEx lblApiName;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyAmt;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.LabelEx.LabelEx labelEx1;
    }
}
