namespace IxriVex
{
    partial class FrmCoinsContractFollow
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsContractFollow));
            this.btnVeiwPloy = new ControlLibs.ButtonEx.ButtonEx();
            this.btnReloadList = new ControlLibs.ButtonEx.ButtonEx();
            this.lblPloyDesc = new ControlLibs.LabelEx.LabelEx();
            this.cboPloy = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.lblNotice = new ControlLibs.LabelEx.LabelEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnExecute = new ControlLibs.ButtonEx.ButtonEx();
            this.txtBuyAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.lblEqualCoin = new ControlLibs.LabelEx.LabelEx();
            this.chkTimeCW = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkTimeNW = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkTimeCQ = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkTimePC = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkTimeNQ = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.SuspendLayout();
            // 
            // btnVeiwPloy
            // 
            this.btnVeiwPloy.Location = new System.Drawing.Point(743, 15);
            this.btnVeiwPloy.Name = "btnVeiwPloy";
            this.btnVeiwPloy.Size = new System.Drawing.Size(82, 43);
            this.btnVeiwPloy.TabIndex = 9;
            this.btnVeiwPloy.Text = "查看";
            this.btnVeiwPloy.UseVisualStyleBackColor = true;
            this.btnVeiwPloy.Click += new System.EventHandler(this.btnVeiwPloy_Click);
            // 
            // btnReloadList
            // 
            this.btnReloadList.Location = new System.Drawing.Point(655, 15);
            this.btnReloadList.Name = "btnReloadList";
            this.btnReloadList.Size = new System.Drawing.Size(82, 43);
            this.btnReloadList.TabIndex = 8;
            this.btnReloadList.Text = "刷新";
            this.btnReloadList.UseVisualStyleBackColor = true;
            this.btnReloadList.Click += new System.EventHandler(this.btnReloadList_Click);
            // 
            // lblPloyDesc
            // 
            this.lblPloyDesc.AutoSize = true;
            this.lblPloyDesc.Location = new System.Drawing.Point(240, 65);
            this.lblPloyDesc.Name = "lblPloyDesc";
            this.lblPloyDesc.Size = new System.Drawing.Size(409, 21);
            this.lblPloyDesc.TabIndex = 7;
            this.lblPloyDesc.Text = "如果未购买任何策略，请前往策略商城购买";
            // 
            // cboPloy
            // 
            this.cboPloy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPloy.FormattingEnabled = true;
            this.cboPloy.Location = new System.Drawing.Point(244, 23);
            this.cboPloy.Name = "cboPloy";
            this.cboPloy.Size = new System.Drawing.Size(405, 29);
            this.cboPloy.TabIndex = 6;
            this.cboPloy.SelectedIndexChanged += new System.EventHandler(this.cboPloy_SelectedIndexChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(14, 13);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(224, 50);
            this.labelEx1.TabIndex = 5;
            this.labelEx1.Text = "选择已购买的策略：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(244, 167);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(405, 29);
            this.cboAccount.TabIndex = 13;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(14, 155);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(224, 50);
            this.labelEx3.TabIndex = 12;
            this.labelEx3.Text = "选择账户：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(244, 114);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(405, 29);
            this.cboApiCode.TabIndex = 11;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(14, 102);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(224, 50);
            this.labelEx2.TabIndex = 10;
            this.labelEx2.Text = "选择交易所：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.ForeColor = System.Drawing.Color.Red;
            this.lblNotice.Location = new System.Drawing.Point(139, 312);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(598, 21);
            this.lblNotice.TabIndex = 18;
            this.lblNotice.Text = "提示：如需取消跟随，请使用“切换模板”切换到您自己的策略";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(444, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(169, 61);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(209, 360);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(169, 61);
            this.btnExecute.TabIndex = 16;
            this.btnExecute.Text = "确认跟随";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // txtBuyAmt
            // 
            this.txtBuyAmt.DecimalDigits = 8;
            this.txtBuyAmt.Location = new System.Drawing.Point(245, 217);
            this.txtBuyAmt.Name = "txtBuyAmt";
            this.txtBuyAmt.Size = new System.Drawing.Size(327, 31);
            this.txtBuyAmt.TabIndex = 15;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(14, 208);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(224, 50);
            this.labelEx4.TabIndex = 14;
            this.labelEx4.Text = "首次开仓数量：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEqualCoin
            // 
            this.lblEqualCoin.AutoSize = true;
            this.lblEqualCoin.ForeColor = System.Drawing.Color.Blue;
            this.lblEqualCoin.Location = new System.Drawing.Point(578, 223);
            this.lblEqualCoin.Name = "lblEqualCoin";
            this.lblEqualCoin.Size = new System.Drawing.Size(65, 21);
            this.lblEqualCoin.TabIndex = 19;
            this.lblEqualCoin.Text = "     ";
            // 
            // chkTimeCW
            // 
            this.chkTimeCW.AutoSize = true;
            this.chkTimeCW.Location = new System.Drawing.Point(245, 270);
            this.chkTimeCW.Name = "chkTimeCW";
            this.chkTimeCW.Size = new System.Drawing.Size(78, 25);
            this.chkTimeCW.TabIndex = 20;
            this.chkTimeCW.Text = "当周";
            this.chkTimeCW.UseVisualStyleBackColor = true;
            // 
            // chkTimeNW
            // 
            this.chkTimeNW.AutoSize = true;
            this.chkTimeNW.Location = new System.Drawing.Point(351, 270);
            this.chkTimeNW.Name = "chkTimeNW";
            this.chkTimeNW.Size = new System.Drawing.Size(78, 25);
            this.chkTimeNW.TabIndex = 21;
            this.chkTimeNW.Text = "次周";
            this.chkTimeNW.UseVisualStyleBackColor = true;
            // 
            // chkTimeCQ
            // 
            this.chkTimeCQ.AutoSize = true;
            this.chkTimeCQ.Location = new System.Drawing.Point(458, 270);
            this.chkTimeCQ.Name = "chkTimeCQ";
            this.chkTimeCQ.Size = new System.Drawing.Size(78, 25);
            this.chkTimeCQ.TabIndex = 22;
            this.chkTimeCQ.Text = "当季";
            this.chkTimeCQ.UseVisualStyleBackColor = true;
            // 
            // chkTimePC
            // 
            this.chkTimePC.AutoSize = true;
            this.chkTimePC.Location = new System.Drawing.Point(655, 270);
            this.chkTimePC.Name = "chkTimePC";
            this.chkTimePC.Size = new System.Drawing.Size(78, 25);
            this.chkTimePC.TabIndex = 23;
            this.chkTimePC.Text = "永续";
            this.chkTimePC.UseVisualStyleBackColor = true;
            // 
            // chkTimeNQ
            // 
            this.chkTimeNQ.AutoSize = true;
            this.chkTimeNQ.Location = new System.Drawing.Point(557, 270);
            this.chkTimeNQ.Name = "chkTimeNQ";
            this.chkTimeNQ.Size = new System.Drawing.Size(78, 25);
            this.chkTimeNQ.TabIndex = 24;
            this.chkTimeNQ.Text = "次季";
            this.chkTimeNQ.UseVisualStyleBackColor = true;
            // 
            // FrmCoinsContractFollow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(855, 450);
            this.Controls.Add(this.chkTimeNQ);
            this.Controls.Add(this.chkTimePC);
            this.Controls.Add(this.chkTimeCQ);
            this.Controls.Add(this.chkTimeNW);
            this.Controls.Add(this.chkTimeCW);
            this.Controls.Add(this.lblEqualCoin);
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.txtBuyAmt);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.cboAccount);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.cboApiCode);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.btnVeiwPloy);
            this.Controls.Add(this.btnReloadList);
            this.Controls.Add(this.lblPloyDesc);
            this.Controls.Add(this.cboPloy);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinsContractFollow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高频合约策略跟随";
            this.Load += new System.EventHandler(this.FrmCoinsContractFollow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlLibs.ButtonEx.ButtonEx btnVeiwPloy;
        private ControlLibs.ButtonEx.ButtonEx btnReloadList;
        private ControlLibs.LabelEx.LabelEx lblPloyDesc;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboPloy;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.LabelEx.LabelEx lblNotice;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnExecute;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyAmt;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.LabelEx.LabelEx lblEqualCoin;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkTimeCW;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkTimeNW;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkTimeCQ;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkTimePC;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkTimeNQ;
    }
}
