/*
 * Edit dialog that shows a contract record's exchange, account and symbol, lets the user change
 * its opening amount, and saves it by the record ID captured in the constructor. When shown with
 * ShowDialog, setting DialogResult closes it, and OK is set only after a successful update.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IxriVex;
using DataProcess;
using Entity;
using FuncUtility;

namespace IxriVex
{
    public partial class FrmCoinsContractModifyOpenAmt : ControlLibs.BaseForm
    {
        public long ID = 0;
        public FrmCoinsContractModifyOpenAmt(CoinsContractInfo cci)
        {
            InitializeComponent();

            lblApiName.Text = cci.ApiName;
            lblAccountName.Text = cci.AccountName;
            lblTradePair.Text = cci.Symbol;
            txtBuyAmt.Text = cci.OpenAmt.ToString();
            this.ID = cci.ID;
        }

        private void FrmCoinsContractModifyOpenAmt_Load(object sender, EventArgs e)
        {
        }


        private void btnCancel_Click(object sender, EventArgs e)
        { 
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal buyAmt = Utils.GetDecimal(txtBuyAmt.Text); 

            // Zero or negative amounts are refused, leaving the dialog open with focus on the
            // field.
            if (buyAmt <= 0)
            {
                BaseProcess.Msg("请填写首次开仓数量");
                txtBuyAmt.Focus();
                return;
            }

            if (new CoinsContract().UpdateOpenAmt(this.ID,buyAmt))
            {
                BaseProcess.Msg("修改成功");
                this.DialogResult = DialogResult.OK; 
            }
            else
            {
                // DialogResult stays unset here, so the dialog remains open for another try.
                BaseProcess.Msg("修改失败，发生了系统故障");
            }
        }
    }
}
