/*
 * A modal dialog that shows a coins rule's exchange, account and trading pair as read-only labels,
 * lets the user edit its buy amount, and saves it through CoinsRule.UpdateBuyAmt keyed by the
 * rule's ID. The caller reads DialogResult, which the confirm handler sets to OK only when the
 * update returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Entity;
using DataProcess;

using ControlLibs;
using FuncUtility;

namespace IxriVex
{
    public class FrmCoinsRuleModifyBuyAmt : BaseForm
    {
        /// <summary>
        /// Copied from the rule in the constructor; it is the key passed to UpdateBuyAmt.
        /// </summary>
        public long ID;

        public FrmCoinsRuleModifyBuyAmt(CoinsRuleInfo _cri)
        {
            // Must run first, because the labels and text box are created here; their placeholder
            // text is then replaced.
            InitializeComponent();

            lblApiName.Text = _cri.ApiName;
            lblAccountName.Text = _cri.AccountName;
            lblTradePair.Text = _cri.Symbol;
            txtBuyAmt.Text = _cri.BuyAmt.ToString();

            ID = _cri.ID;
        }

        private void FrmCoinsRuleModifyBuyAmt_Load(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal BuyAmt = Utils.GetDecimal(txtBuyAmt.Text);

            // Zero and negative amounts are rejected and the dialog stays open.
            if (BuyAmt <= 0)
            {
                BaseProcess.Msg("请填写买入金额");
                txtBuyAmt.Focus();
                return;
            }

            if (new CoinsRule().UpdateBuyAmt(ID, BuyAmt))
            {
                BaseProcess.Msg("修改成功");
                // Closes the modal dialog.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // DialogResult is left unset, so the dialog stays open for a retry or cancel.
                BaseProcess.Msg("修改失败，发生了系统故障");
            }
        }

        #region 设计器代码

        private IContainer components = null;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.LabelEx.LabelEx lblApiName;
        private ControlLibs.LabelEx.LabelEx lblAccountName;
        private ControlLibs.LabelEx.LabelEx lblTradePair;

        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyAmt;

        private ControlLibs.ButtonEx.ButtonEx btnConfirm;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCoinsRuleModifyBuyAmt));
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.lblApiName = new ControlLibs.LabelEx.LabelEx();
            this.lblAccountName = new ControlLibs.LabelEx.LabelEx();
            this.lblTradePair = new ControlLibs.LabelEx.LabelEx();
            this.btnConfirm = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new Point(12, 9);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new Size(166, 45);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "交易所：";
            this.labelEx1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new Point(12, 56);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new Size(166, 45);
            this.labelEx2.TabIndex = 1;
            this.labelEx2.Text = "账户：";
            this.labelEx2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new Point(12, 110);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new Size(166, 45);
            this.labelEx3.TabIndex = 2;
            this.labelEx3.Text = "交易对：";
            this.labelEx3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new Point(12, 165);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new Size(166, 45);
            this.labelEx4.TabIndex = 3;
            this.labelEx4.Text = "买入金额：";
            this.labelEx4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtBuyAmt
            // 
            this.txtBuyAmt.DecimalDigits = 8;
            this.txtBuyAmt.Location = new Point(184, 172);
            this.txtBuyAmt.Name = "txtBuyAmt";
            this.txtBuyAmt.Size = new Size(245, 31);
            this.txtBuyAmt.TabIndex = 10;
            // 
            // lblApiName
            // 
            this.lblApiName.AutoSize = true;
            this.lblApiName.Location = new Point(184, 21);
            this.lblApiName.Name = "lblApiName";
            this.lblApiName.Size = new Size(106, 21);
            this.lblApiName.TabIndex = 11;
            this.lblApiName.Text = "加载中...";
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Location = new Point(184, 68);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new Size(106, 21);
            this.lblAccountName.TabIndex = 12;
            this.lblAccountName.Text = "加载中...";
            // 
            // lblTradePair
            // 
            this.lblTradePair.AutoSize = true;
            this.lblTradePair.Location = new Point(184, 122);
            this.lblTradePair.Name = "lblTradePair";
            this.lblTradePair.Size = new Size(106, 21);
            this.lblTradePair.TabIndex = 13;
            this.lblTradePair.Text = "加载中...";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new Point(74, 232);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(150, 47);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "确认修改";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(279, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(150, 47);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmCoinsRuleModifyBuyAmt
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new SizeF(11F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(231, 241, 253);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(478, 304);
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
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinsRuleModifyBuyAmt";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改买入金额";
            this.Load += new EventHandler(this.FrmCoinsRuleModifyBuyAmt_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
