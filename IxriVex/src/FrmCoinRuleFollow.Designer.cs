namespace IxriVex
{
    partial class FrmCoinRuleFollow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinRuleFollow));
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.cboPloy = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.lblPloyDesc = new ControlLibs.LabelEx.LabelEx();
            this.btnReloadList = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.lblEqualCoin = new ControlLibs.LabelEx.LabelEx();
            this.btnExecute = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.lblNotice = new ControlLibs.LabelEx.LabelEx();
            this.btnVeiwPloy = new ControlLibs.ButtonEx.ButtonEx();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(12, 15);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(224, 50);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "选择已购买的策略：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPloy
            // 
            this.cboPloy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPloy.FormattingEnabled = true;
            this.cboPloy.Location = new System.Drawing.Point(242, 25);
            this.cboPloy.Name = "cboPloy";
            this.cboPloy.Size = new System.Drawing.Size(405, 29);
            this.cboPloy.TabIndex = 1;
            this.cboPloy.SelectedIndexChanged += new System.EventHandler(this.cboPloy_SelectedIndexChanged);
            // 
            // lblPloyDesc
            // 
            this.lblPloyDesc.AutoSize = true;
            this.lblPloyDesc.Location = new System.Drawing.Point(238, 67);
            this.lblPloyDesc.Name = "lblPloyDesc";
            this.lblPloyDesc.Size = new System.Drawing.Size(409, 21);
            this.lblPloyDesc.TabIndex = 2;
            this.lblPloyDesc.Text = "如果未购买任何策略，请前往策略商城购买";
            // 
            // btnReloadList
            // 
            this.btnReloadList.Location = new System.Drawing.Point(653, 17);
            this.btnReloadList.Name = "btnReloadList";
            this.btnReloadList.Size = new System.Drawing.Size(82, 43);
            this.btnReloadList.TabIndex = 3;
            this.btnReloadList.Text = "刷新";
            this.btnReloadList.UseVisualStyleBackColor = true;
            this.btnReloadList.Click += new System.EventHandler(this.btnReloadList_Click);
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(12, 108);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(224, 50);
            this.labelEx2.TabIndex = 4;
            this.labelEx2.Text = "选择交易所：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(242, 120);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(405, 29);
            this.cboApiCode.TabIndex = 5;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(242, 173);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(405, 29);
            this.cboAccount.TabIndex = 7;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(12, 161);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(224, 50);
            this.labelEx3.TabIndex = 6;
            this.labelEx3.Text = "选择账户：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(12, 215);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(224, 50);
            this.labelEx4.TabIndex = 8;
            this.labelEx4.Text = "填写买入金额：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyAmt
            // 
            this.txtBuyAmt.DecimalDigits = 8;
            this.txtBuyAmt.Location = new System.Drawing.Point(243, 224);
            this.txtBuyAmt.Name = "txtBuyAmt";
            this.txtBuyAmt.Size = new System.Drawing.Size(327, 31);
            this.txtBuyAmt.TabIndex = 9;
            // 
            // lblEqualCoin
            // 
            this.lblEqualCoin.AutoSize = true;
            this.lblEqualCoin.ForeColor = System.Drawing.Color.Blue;
            this.lblEqualCoin.Location = new System.Drawing.Point(576, 230);
            this.lblEqualCoin.Name = "lblEqualCoin";
            this.lblEqualCoin.Size = new System.Drawing.Size(65, 21);
            this.lblEqualCoin.TabIndex = 10;
            this.lblEqualCoin.Text = "     ";
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(199, 334);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(169, 61);
            this.btnExecute.TabIndex = 11;
            this.btnExecute.Text = "确认跟随";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(434, 334);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(169, 61);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.ForeColor = System.Drawing.Color.Red;
            this.lblNotice.Location = new System.Drawing.Point(137, 291);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(598, 21);
            this.lblNotice.TabIndex = 13;
            this.lblNotice.Text = "提示：如需取消跟随，请使用“切换模板”切换到您自己的策略";
            // 
            // btnVeiwPloy
            // 
            this.btnVeiwPloy.Location = new System.Drawing.Point(741, 17);
            this.btnVeiwPloy.Name = "btnVeiwPloy";
            this.btnVeiwPloy.Size = new System.Drawing.Size(82, 43);
            this.btnVeiwPloy.TabIndex = 4;
            this.btnVeiwPloy.Text = "查看";
            this.btnVeiwPloy.UseVisualStyleBackColor = true;
            this.btnVeiwPloy.Click += new System.EventHandler(this.btnVeiwPloy_Click);
            // 
            // FrmCoinRuleFollow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(231, 241, 253);
            this.ClientSize = new System.Drawing.Size(831, 420);
            this.Controls.Add(this.btnVeiwPloy);
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.lblEqualCoin);
            this.Controls.Add(this.txtBuyAmt);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.cboAccount);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.cboApiCode);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.btnReloadList);
            this.Controls.Add(this.lblPloyDesc);
            this.Controls.Add(this.cboPloy);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinRuleFollow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高频现货策略跟随";
            this.Load += new System.EventHandler(this.FrmCoinRuleFollow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboPloy;
        private ControlLibs.LabelEx.LabelEx lblPloyDesc;
        private ControlLibs.ButtonEx.ButtonEx btnReloadList;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyAmt;
        private ControlLibs.LabelEx.LabelEx lblEqualCoin;
        private ControlLibs.ButtonEx.ButtonEx btnExecute;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.LabelEx.LabelEx lblNotice;
        private ControlLibs.ButtonEx.ButtonEx btnVeiwPloy;
    }
}
