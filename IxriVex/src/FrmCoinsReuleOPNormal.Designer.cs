using ControlLibs;
namespace IxriVex
{
    partial class FrmCoinsReuleOPNormal
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsReuleOPNormal));
            this.btnSelectCoins = new ControlLibs.ButtonEx.ButtonEx();
            this.txtSymbol = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.cboRuleType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.lblAmtName = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyPrice = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.lblPriceName = new ControlLibs.LabelEx.LabelEx();
            this.lblFreeBalance = new ControlLibs.LabelEx.LabelEx();
            this.lblLockedBalance = new ControlLibs.LabelEx.LabelEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.lblSumInfo = new ControlLibs.LabelEx.LabelEx();
            this.SuspendLayout();
            // 
            // btnSelectCoins
            // 
            this.btnSelectCoins.Location = new System.Drawing.Point(634, 131);
            this.btnSelectCoins.Name = "btnSelectCoins";
            this.btnSelectCoins.Size = new System.Drawing.Size(150, 43);
            this.btnSelectCoins.TabIndex = 14;
            this.btnSelectCoins.Text = "查找&F";
            this.btnSelectCoins.UseVisualStyleBackColor = true;
            this.btnSelectCoins.Click += new System.EventHandler(this.btnSelectCoins_Click);
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(184, 131);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.ReadOnly = true;
            this.txtSymbol.Size = new System.Drawing.Size(442, 35);
            this.txtSymbol.TabIndex = 15;
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(3, 123);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(175, 48);
            this.labelEx3.TabIndex = 13;
            this.labelEx3.Text = "交易币种：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(184, 83);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(598, 32);
            this.cboAccount.TabIndex = 12;
            this.cboAccount.SelectedIndexChanged += new System.EventHandler(this.cboAccount_SelectedIndexChanged);
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(12, 74);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(166, 48);
            this.labelEx2.TabIndex = 11;
            this.labelEx2.Text = "交易账户：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(184, 30);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(598, 32);
            this.cboApiCode.TabIndex = 10;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(12, 20);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(166, 48);
            this.labelEx1.TabIndex = 9;
            this.labelEx1.Text = "交易所：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboRuleType
            // 
            this.cboRuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRuleType.FormattingEnabled = true;
            this.cboRuleType.Location = new System.Drawing.Point(184, 187);
            this.cboRuleType.Name = "cboRuleType";
            this.cboRuleType.Size = new System.Drawing.Size(598, 32);
            this.cboRuleType.TabIndex = 17;
            this.cboRuleType.SelectedIndexChanged += new System.EventHandler(this.cboRuleType_SelectedIndexChanged);
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(7, 178);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(171, 48);
            this.labelEx4.TabIndex = 16;
            this.labelEx4.Text = "交易类型：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyAmt
            // 
            this.txtBuyAmt.DecimalDigits = 8;
            this.txtBuyAmt.Location = new System.Drawing.Point(184, 294);
            this.txtBuyAmt.Name = "txtBuyAmt";
            this.txtBuyAmt.Size = new System.Drawing.Size(598, 35);
            this.txtBuyAmt.TabIndex = 21;
            this.txtBuyAmt.TextChanged += new System.EventHandler(this.txtBuyAmt_TextChanged);
            // 
            // lblAmtName
            // 
            this.lblAmtName.Font = new System.Drawing.Font("宋体", 9F);
            this.lblAmtName.ForeColor = System.Drawing.Color.Red;
            this.lblAmtName.Location = new System.Drawing.Point(12, 286);
            this.lblAmtName.Name = "lblAmtName";
            this.lblAmtName.Size = new System.Drawing.Size(166, 48);
            this.lblAmtName.TabIndex = 20;
            this.lblAmtName.Text = "买入数量：";
            this.lblAmtName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyPrice
            // 
            this.txtBuyPrice.DecimalDigits = 8;
            this.txtBuyPrice.Location = new System.Drawing.Point(184, 240);
            this.txtBuyPrice.Name = "txtBuyPrice";
            this.txtBuyPrice.Size = new System.Drawing.Size(598, 35);
            this.txtBuyPrice.TabIndex = 19;
            this.txtBuyPrice.TextChanged += new System.EventHandler(this.txtBuyPrice_TextChanged);
          
            // 
            // lblPriceName
            // 
            this.lblPriceName.Font = new System.Drawing.Font("宋体", 9F);
            this.lblPriceName.ForeColor = System.Drawing.Color.Red;
            this.lblPriceName.Location = new System.Drawing.Point(7, 234);
            this.lblPriceName.Name = "lblPriceName";
            this.lblPriceName.Size = new System.Drawing.Size(171, 48);
            this.lblPriceName.TabIndex = 18;
            this.lblPriceName.Text = "买入出价：";
            this.lblPriceName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFreeBalance
            // 
            this.lblFreeBalance.AutoSize = true;
            this.lblFreeBalance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblFreeBalance.ForeColor = System.Drawing.Color.Green;
            this.lblFreeBalance.Location = new System.Drawing.Point(178, 403);
            this.lblFreeBalance.Name = "lblFreeBalance";
            this.lblFreeBalance.Size = new System.Drawing.Size(297, 33);
            this.lblFreeBalance.TabIndex = 22;
            this.lblFreeBalance.Text = "可用余额读取中...";
            // 
            // lblLockedBalance
            // 
            this.lblLockedBalance.AutoSize = true;
            this.lblLockedBalance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblLockedBalance.ForeColor = System.Drawing.Color.Red;
            this.lblLockedBalance.Location = new System.Drawing.Point(178, 453);
            this.lblLockedBalance.Name = "lblLockedBalance";
            this.lblLockedBalance.Size = new System.Drawing.Size(297, 33);
            this.lblLockedBalance.TabIndex = 23;
            this.lblLockedBalance.Text = "冻结余额读取中...";
            // 

            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(462, 509);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(166, 53);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(184, 509);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(166, 53);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSumInfo
            // 
            this.lblSumInfo.AutoSize = true;
            this.lblSumInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblSumInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblSumInfo.Location = new System.Drawing.Point(178, 350);
            this.lblSumInfo.Name = "lblSumInfo";
            this.lblSumInfo.Size = new System.Drawing.Size(264, 33);
            this.lblSumInfo.TabIndex = 27;
            this.lblSumInfo.Text = "合计：计算中...";
            // 
            // FrmCoinsReuleOPNormal
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(819, 602);
            this.Controls.Add(this.lblSumInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblLockedBalance);
            this.Controls.Add(this.lblFreeBalance);
            this.Controls.Add(this.txtBuyAmt);
            this.Controls.Add(this.lblAmtName);
            this.Controls.Add(this.txtBuyPrice);
            this.Controls.Add(this.lblPriceName);
            this.Controls.Add(this.cboRuleType);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.btnSelectCoins);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.cboAccount);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.cboApiCode);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinsReuleOPNormal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "常规买入卖出";
            this.Load += new System.EventHandler(this.FrmCoinsReuleOPNormal_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ControlLibs.ButtonEx.ButtonEx btnSelectCoins;
        private ControlLibs.TextBoxEx.TextBoxEx txtSymbol;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboRuleType;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyAmt;
        private ControlLibs.LabelEx.LabelEx lblAmtName;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyPrice;
        private ControlLibs.LabelEx.LabelEx lblPriceName;
        private ControlLibs.LabelEx.LabelEx lblFreeBalance;
        private ControlLibs.LabelEx.LabelEx lblLockedBalance;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private ControlLibs.LabelEx.LabelEx lblSumInfo;

    }
}
