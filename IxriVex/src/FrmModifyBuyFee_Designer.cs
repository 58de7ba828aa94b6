/*
 * Designer layout for the batch buy-amount dialog: labelled rows for exchange, account, quote
 * coin, tag and amount, followed by confirm and cancel buttons. Every combo box is a drop-down
 * list, so free text cannot be typed. Only the exchange combo has a SelectedIndexChanged handler,
 * so changing the account, coin or tag has no effect until confirm.
 */
namespace IxriVex
{
    partial class FrmModifyBuyFee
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModifyBuyFee));
            this.cboEqualCoin = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.txtBuyAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx8 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.btnConfirm = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.cboRuleTags = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.SuspendLayout();
            // 
            // cboEqualCoin
            // 
            this.cboEqualCoin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEqualCoin.FormattingEnabled = true;
            this.cboEqualCoin.Location = new System.Drawing.Point(175, 120);
            this.cboEqualCoin.Name = "cboEqualCoin";
            this.cboEqualCoin.Size = new System.Drawing.Size(354, 32);
            this.cboEqualCoin.TabIndex = 51;
            // 
            // txtBuyAmt
            // 
            this.txtBuyAmt.DecimalDigits = 8;
            this.txtBuyAmt.Location = new System.Drawing.Point(175, 217);
            this.txtBuyAmt.Name = "txtBuyAmt";
            this.txtBuyAmt.Size = new System.Drawing.Size(354, 35);
            this.txtBuyAmt.TabIndex = 53;
            // 
            // labelEx8
            // 
            this.labelEx8.Location = new System.Drawing.Point(4, 222);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(159, 24);
            this.labelEx8.TabIndex = 54;
            this.labelEx8.Text = "买入金额：";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(8, 122);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(159, 24);
            this.labelEx3.TabIndex = 52;
            this.labelEx3.Text = "计价币：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(175, 74);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(354, 32);
            this.cboAccount.TabIndex = 50;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(8, 77);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(159, 24);
            this.labelEx2.TabIndex = 49;
            this.labelEx2.Text = "交易账户：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(175, 30);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(354, 32);
            this.cboApiCode.TabIndex = 48;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(8, 33);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(159, 24);
            this.labelEx1.TabIndex = 47;
            this.labelEx1.Text = "交易所：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(87, 292);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(173, 69);
            this.btnConfirm.TabIndex = 55;
            this.btnConfirm.Text = "确认";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(330, 292);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(173, 69);
            this.btnCancel.TabIndex = 56;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboRuleTags
            // 
            this.cboRuleTags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRuleTags.FormattingEnabled = true;
            this.cboRuleTags.Location = new System.Drawing.Point(175, 169);
            this.cboRuleTags.Name = "cboRuleTags";
            this.cboRuleTags.Size = new System.Drawing.Size(354, 32);
            this.cboRuleTags.TabIndex = 57;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(8, 171);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(159, 24);
            this.labelEx4.TabIndex = 58;
            this.labelEx4.Text = "选择归类：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmModifyBuyFee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 383);
            this.Controls.Add(this.cboRuleTags);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.cboEqualCoin);
            this.Controls.Add(this.txtBuyAmt);
            this.Controls.Add(this.labelEx8);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.cboAccount);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.cboApiCode);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmModifyBuyFee";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量修改买入金额";
            this.Load += new System.EventHandler(this.FrmModifyBuyFee_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlLibs.ComboBoxEx.ComboBoxEx cboEqualCoin;
        /// <summary>
        /// Set to 8 decimal digits; its Text is parsed to a decimal when confirm is clicked.
        /// </summary>
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyAmt;
        private ControlLibs.LabelEx.LabelEx labelEx8;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnConfirm;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboRuleTags;
        private ControlLibs.LabelEx.LabelEx labelEx4;

    }
}
