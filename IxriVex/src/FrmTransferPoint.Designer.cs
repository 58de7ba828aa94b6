namespace IxriVex
{
    partial class FrmTransferPoint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTransferPoint));
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.btnConfirm = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.txtRecLoginAccount = new ControlLibs.TextBoxEx.TextBoxEx();
            this.btnSendSmsCode = new ControlLibs.ButtonEx.ButtonEx();
            this.txtSmsCode = new ControlLibs.TextBoxEx.TextBoxEx();
            this.lblPointBalance = new ControlLibs.LabelEx.LabelEx();
            this.labelEx5 = new ControlLibs.LabelEx.LabelEx();
            this.txtTranferAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.SuspendLayout();
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(10, 101);
            this.labelEx4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(208, 42);
            this.labelEx4.TabIndex = 9;
            this.labelEx4.Text = "验证码：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(10, 61);
            this.labelEx2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(208, 42);
            this.labelEx2.TabIndex = 8;
            this.labelEx2.Text = "转让点数：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(13, 21);
            this.labelEx1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(204, 42);
            this.labelEx1.TabIndex = 7;
            this.labelEx1.Text = "接收人账户：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(276, 243);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(132, 48);
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.Text = "确认转让";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(416, 243);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(132, 48);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelEx3
            // 
            this.labelEx3.AutoSize = true;
            this.labelEx3.ForeColor = System.Drawing.Color.Blue;
            this.labelEx3.Location = new System.Drawing.Point(15, 208);
            this.labelEx3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(507, 21);
            this.labelEx3.TabIndex = 12;
            this.labelEx3.Text = "提示：最少转让数量20000点，并需扣除2%转让手续费";
            // 
            // txtRecLoginAccount
            // 
            this.txtRecLoginAccount.Location = new System.Drawing.Point(222, 26);
            this.txtRecLoginAccount.Margin = new System.Windows.Forms.Padding(2);
            this.txtRecLoginAccount.Name = "txtRecLoginAccount";
            this.txtRecLoginAccount.Size = new System.Drawing.Size(256, 31);
            this.txtRecLoginAccount.TabIndex = 1;
            // 
            // btnSendSmsCode
            // 
            this.btnSendSmsCode.Location = new System.Drawing.Point(325, 104);
            this.btnSendSmsCode.Margin = new System.Windows.Forms.Padding(2);
            this.btnSendSmsCode.Name = "btnSendSmsCode";
            this.btnSendSmsCode.Size = new System.Drawing.Size(154, 40);
            this.btnSendSmsCode.TabIndex = 4;
            this.btnSendSmsCode.Text = "获取验证码";
            this.btnSendSmsCode.UseVisualStyleBackColor = true;
            this.btnSendSmsCode.Click += new System.EventHandler(this.btnSendSmsCode_Click);
            // 
            // txtSmsCode
            // 
            this.txtSmsCode.Location = new System.Drawing.Point(225, 106);
            this.txtSmsCode.Margin = new System.Windows.Forms.Padding(2);
            this.txtSmsCode.Name = "txtSmsCode";
            this.txtSmsCode.Size = new System.Drawing.Size(94, 31);
            this.txtSmsCode.TabIndex = 3;
            // 
            // lblPointBalance
            // 
            this.lblPointBalance.AutoSize = true;
            this.lblPointBalance.Location = new System.Drawing.Point(222, 156);
            this.lblPointBalance.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPointBalance.Name = "lblPointBalance";
            this.lblPointBalance.Size = new System.Drawing.Size(106, 21);
            this.lblPointBalance.TabIndex = 18;
            this.lblPointBalance.Text = "查询中...";
            // 
            // labelEx5
            // 
            this.labelEx5.Location = new System.Drawing.Point(10, 143);
            this.labelEx5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(208, 42);
            this.labelEx5.TabIndex = 17;
            this.labelEx5.Text = "您的点卡余额：";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTranferAmt
            // 
            this.txtTranferAmt.Location = new System.Drawing.Point(222, 65);
            this.txtTranferAmt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTranferAmt.Name = "txtTranferAmt";
            this.txtTranferAmt.Size = new System.Drawing.Size(256, 31);
            this.txtTranferAmt.TabIndex = 2;
            // 
            // FrmTransferPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(231, 241, 253);
            this.ClientSize = new System.Drawing.Size(562, 304);
            this.Controls.Add(this.txtTranferAmt);
            this.Controls.Add(this.lblPointBalance);
            this.Controls.Add(this.labelEx5);
            this.Controls.Add(this.btnSendSmsCode);
            this.Controls.Add(this.txtSmsCode);
            this.Controls.Add(this.txtRecLoginAccount);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTransferPoint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "点卡转让";
            this.Load += new System.EventHandler(this.FrmTransferPoint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnConfirm;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.TextBoxEx.TextBoxEx txtRecLoginAccount;
        private ControlLibs.ButtonEx.ButtonEx btnSendSmsCode;
        private ControlLibs.TextBoxEx.TextBoxEx txtSmsCode;
        private ControlLibs.LabelEx.LabelEx lblPointBalance;
        private ControlLibs.LabelEx.LabelEx labelEx5;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtTranferAmt;
    }
}
