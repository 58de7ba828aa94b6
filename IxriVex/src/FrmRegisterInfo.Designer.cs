namespace IxriVex
{
    partial class FrmRegisterInfo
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
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.lblLoginAccount = new ControlLibs.LabelEx.LabelEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.lblVIPLevel = new ControlLibs.LabelEx.LabelEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.lblExpireTime = new ControlLibs.LabelEx.LabelEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.lblPointBalance = new ControlLibs.LabelEx.LabelEx();
            this.btnTransferPoint = new ControlLibs.ButtonEx.ButtonEx();
            this.btnClose = new ControlLibs.ButtonEx.ButtonEx();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(12, 20);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(160, 35);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "注册账户：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoginAccount
            // 
            this.lblLoginAccount.Location = new System.Drawing.Point(178, 20);
            this.lblLoginAccount.Name = "lblLoginAccount";
            this.lblLoginAccount.Size = new System.Drawing.Size(300, 35);
            this.lblLoginAccount.TabIndex = 1;
            this.lblLoginAccount.Text = "--";
            this.lblLoginAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(12, 65);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(160, 35);
            this.labelEx2.TabIndex = 2;
            this.labelEx2.Text = "会员等级：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVIPLevel
            // 
            this.lblVIPLevel.Location = new System.Drawing.Point(178, 65);
            this.lblVIPLevel.Name = "lblVIPLevel";
            this.lblVIPLevel.Size = new System.Drawing.Size(300, 35);
            this.lblVIPLevel.TabIndex = 3;
            this.lblVIPLevel.Text = "--";
            this.lblVIPLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(12, 110);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(160, 35);
            this.labelEx3.TabIndex = 4;
            this.labelEx3.Text = "到期时间：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExpireTime
            // 
            this.lblExpireTime.Location = new System.Drawing.Point(178, 110);
            this.lblExpireTime.Name = "lblExpireTime";
            this.lblExpireTime.Size = new System.Drawing.Size(300, 35);
            this.lblExpireTime.TabIndex = 5;
            this.lblExpireTime.Text = "--";
            this.lblExpireTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(12, 155);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(160, 35);
            this.labelEx4.TabIndex = 6;
            this.labelEx4.Text = "点卡余额：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPointBalance
            // 
            this.lblPointBalance.Location = new System.Drawing.Point(178, 155);
            this.lblPointBalance.Name = "lblPointBalance";
            this.lblPointBalance.Size = new System.Drawing.Size(300, 35);
            this.lblPointBalance.TabIndex = 7;
            this.lblPointBalance.Text = "--";
            this.lblPointBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTransferPoint
            // 
            this.btnTransferPoint.Location = new System.Drawing.Point(60, 210);
            this.btnTransferPoint.Name = "btnTransferPoint";
            this.btnTransferPoint.Size = new System.Drawing.Size(150, 47);
            this.btnTransferPoint.TabIndex = 8;
            this.btnTransferPoint.Text = "转让点卡";
            this.btnTransferPoint.UseVisualStyleBackColor = true;
            this.btnTransferPoint.Click += new System.EventHandler(this.btnTransferPoint_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(270, 210);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(150, 47);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FrmRegisterInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(231, 241, 253);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(490, 280);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnTransferPoint);
            this.Controls.Add(this.lblPointBalance);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.lblExpireTime);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.lblVIPLevel);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.lblLoginAccount);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRegisterInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册信息";
            this.ResumeLayout(false);
        }

        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.LabelEx.LabelEx lblLoginAccount;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.LabelEx.LabelEx lblVIPLevel;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.LabelEx.LabelEx lblExpireTime;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.LabelEx.LabelEx lblPointBalance;
        private ControlLibs.ButtonEx.ButtonEx btnTransferPoint;
        private ControlLibs.ButtonEx.ButtonEx btnClose;
    }
}
