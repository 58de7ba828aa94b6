namespace IxriVex
{
    partial class FrmRegister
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
            this.components = new System.ComponentModel.Container();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.txtLoginAccount = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.txtSmsCode = new ControlLibs.TextBoxEx.TextBoxEx();
            this.btnSendSmsCode = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.btnConfirm = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.tmrSmsCode = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(10, 21);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(160, 42);
            this.labelEx1.TabIndex = 5;
            this.labelEx1.Text = "手机/邮箱：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLoginAccount
            // 
            this.txtLoginAccount.Location = new System.Drawing.Point(174, 26);
            this.txtLoginAccount.Name = "txtLoginAccount";
            this.txtLoginAccount.Size = new System.Drawing.Size(310, 31);
            this.txtLoginAccount.TabIndex = 0;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(10, 66);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(160, 42);
            this.labelEx2.TabIndex = 6;
            this.labelEx2.Text = "验证码：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSmsCode
            // 
            this.txtSmsCode.Location = new System.Drawing.Point(174, 71);
            this.txtSmsCode.Name = "txtSmsCode";
            this.txtSmsCode.Size = new System.Drawing.Size(150, 31);
            this.txtSmsCode.TabIndex = 2;
            // 
            // btnSendSmsCode
            // 
            this.btnSendSmsCode.Location = new System.Drawing.Point(330, 67);
            this.btnSendSmsCode.Name = "btnSendSmsCode";
            this.btnSendSmsCode.Size = new System.Drawing.Size(154, 40);
            this.btnSendSmsCode.TabIndex = 1;
            this.btnSendSmsCode.Text = "获取验证码";
            this.btnSendSmsCode.UseVisualStyleBackColor = true;
            this.btnSendSmsCode.Click += new System.EventHandler(this.btnSendSmsCode_Click);
            // 
            // labelEx3
            // 
            this.labelEx3.ForeColor = System.Drawing.Color.Gray;
            this.labelEx3.Location = new System.Drawing.Point(174, 110);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(310, 30);
            this.labelEx3.TabIndex = 7;
            this.labelEx3.Text = "未注册的账户将自动注册";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(80, 155);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(150, 47);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "登录/注册";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(290, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(150, 47);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tmrSmsCode
            // 
            this.tmrSmsCode.Interval = 90000;
            this.tmrSmsCode.Tick += new System.EventHandler(this.tmrSmsCode_Tick);
            // 
            // FrmRegister
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(231, 241, 253);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 225);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.btnSendSmsCode);
            this.Controls.Add(this.txtSmsCode);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.txtLoginAccount);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRegister";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "软件注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.TextBoxEx.TextBoxEx txtLoginAccount;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.TextBoxEx.TextBoxEx txtSmsCode;
        private ControlLibs.ButtonEx.ButtonEx btnSendSmsCode;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ButtonEx.ButtonEx btnConfirm;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private System.Windows.Forms.Timer tmrSmsCode;
    }
}
