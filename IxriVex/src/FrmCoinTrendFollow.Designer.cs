namespace IxriVex {
    partial class FrmCoinTrendFollow {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinTrendFollow));
            this.btnVeiwPloy = new ControlLibs.ButtonEx.ButtonEx();
            this.lblNotice = new ControlLibs.LabelEx.LabelEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnExecute = new ControlLibs.ButtonEx.ButtonEx();
            this.lblEqualCoin = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.btnReloadList = new ControlLibs.ButtonEx.ButtonEx();
            this.lblPloyDesc = new ControlLibs.LabelEx.LabelEx();
            this.cboPloy = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.SuspendLayout();
            // 
            // btnVeiwPloy
            // 
            this.btnVeiwPloy.Location = new System.Drawing.Point(736, 21);
            this.btnVeiwPloy.Name = "btnVeiwPloy";
            this.btnVeiwPloy.Size = new System.Drawing.Size(82, 43);
            this.btnVeiwPloy.TabIndex = 18;
            this.btnVeiwPloy.Text = "查看";
            this.btnVeiwPloy.UseVisualStyleBackColor = true;
            this.btnVeiwPloy.Click += new System.EventHandler(this.btnVeiwPloy_Click);
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.ForeColor = System.Drawing.Color.Red;
            this.lblNotice.Location = new System.Drawing.Point(132, 295);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(598, 21);
            this.lblNotice.TabIndex = 28;
            this.lblNotice.Text = "提示：如需取消跟随，请使用“切换模板”切换到您自己的策略";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(429, 338);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(169, 61);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(194, 338);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(169, 61);
            this.btnExecute.TabIndex = 26;
            this.btnExecute.Text = "确认跟随";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // lblEqualCoin
            // 
            this.lblEqualCoin.AutoSize = true;
            this.lblEqualCoin.ForeColor = System.Drawing.Color.Blue;
            this.lblEqualCoin.Location = new System.Drawing.Point(571, 234);
            this.lblEqualCoin.Name = "lblEqualCoin";
            this.lblEqualCoin.Size = new System.Drawing.Size(65, 21);
            this.lblEqualCoin.TabIndex = 25;
            this.lblEqualCoin.Text = "     ";
            // 
            // txtBuyAmt
            // 
            this.txtBuyAmt.DecimalDigits = 8;
            this.txtBuyAmt.Location = new System.Drawing.Point(238, 228);
            this.txtBuyAmt.Name = "txtBuyAmt";
            this.txtBuyAmt.Size = new System.Drawing.Size(327, 31);
            this.txtBuyAmt.TabIndex = 24;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(7, 219);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(224, 50);
            this.labelEx4.TabIndex = 23;
            this.labelEx4.Text = "填写买入金额：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(237, 177);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(405, 29);
            this.cboAccount.TabIndex = 22;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(7, 165);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(224, 50);
            this.labelEx3.TabIndex = 21;
            this.labelEx3.Text = "选择账户：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(237, 124);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(405, 29);
            this.cboApiCode.TabIndex = 20;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(7, 112);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(224, 50);
            this.labelEx2.TabIndex = 19;
            this.labelEx2.Text = "选择交易所：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnReloadList
            // 
            this.btnReloadList.Location = new System.Drawing.Point(648, 21);
            this.btnReloadList.Name = "btnReloadList";
            this.btnReloadList.Size = new System.Drawing.Size(82, 43);
            this.btnReloadList.TabIndex = 17;
            this.btnReloadList.Text = "刷新";
            this.btnReloadList.UseVisualStyleBackColor = true;
            this.btnReloadList.Click += new System.EventHandler(this.btnReloadList_Click);
            // 
            // lblPloyDesc
            // 
            this.lblPloyDesc.AutoSize = true;
            this.lblPloyDesc.Location = new System.Drawing.Point(233, 71);
            this.lblPloyDesc.Name = "lblPloyDesc";
            this.lblPloyDesc.Size = new System.Drawing.Size(409, 21);
            this.lblPloyDesc.TabIndex = 16;
            this.lblPloyDesc.Text = "如果未购买任何策略，请前往策略商城购买";
            // 
            // cboPloy
            // 
            this.cboPloy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPloy.FormattingEnabled = true;
            this.cboPloy.Location = new System.Drawing.Point(237, 29);
            this.cboPloy.Name = "cboPloy";
            this.cboPloy.Size = new System.Drawing.Size(405, 29);
            this.cboPloy.TabIndex = 15;
            this.cboPloy.SelectedIndexChanged += new System.EventHandler(this.cboPloy_SelectedIndexChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(7, 19);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(224, 50);
            this.labelEx1.TabIndex = 14;
            this.labelEx1.Text = "选择已购买的策略：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmCoinTrendFollow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(231, 241, 253);
            this.ClientSize = new System.Drawing.Size(824, 418);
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
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinTrendFollow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "趋势交易策略跟随";
            this.Load += new System.EventHandler(this.FrmCoinTrendFollow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlLibs.ButtonEx.ButtonEx btnVeiwPloy;
        private ControlLibs.LabelEx.LabelEx lblNotice;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnExecute;
        private ControlLibs.LabelEx.LabelEx lblEqualCoin;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyAmt;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.ButtonEx.ButtonEx btnReloadList;
        private ControlLibs.LabelEx.LabelEx lblPloyDesc;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboPloy;
        private ControlLibs.LabelEx.LabelEx labelEx1;
    }
}
