/*
 * Dialog that shows a trend rule's exchange, account and symbol and lets the user change only its
 * buy amount. The constructor fills the labels and keeps the same CoinsTrendInfo instance. The
 * confirm handler therefore writes the new amount into the caller's object before saving, and the
 * dialog closes with OK only when the save succeeds.
 */
using System;
using System.Windows.Forms;
using Entity;
using DataProcess;
using FuncUtility;

namespace IxriVex
{
    /// <summary>
    /// 修改跟随策略的趋势规则的买入金额(其余参数由策略决定)
    /// </summary>
    public partial class FrmCoinsTrendModifyBuyAmt : ControlLibs.BaseForm
    {
        private CoinsTrendInfo cti;

        public FrmCoinsTrendModifyBuyAmt(CoinsTrendInfo _cti)
        {
            InitializeComponent();
            lblApiName.Text = _cti.ApiName;
            lblAccountName.Text = _cti.AccountName;
            lblTradePair.Text = _cti.Symbol;
            txtBuyAmt.Text = _cti.BuyAmt.ToString();
            cti = _cti;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal buyAmt = Utils.GetDecimal(txtBuyAmt.Text);
            // Empty or non-numeric text parses to 0 through GetDecimal, so it is rejected together
            // with zero and negative amounts.
            if (buyAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写买入金额"));
                txtBuyAmt.Focus();
                return;
            }
            cti.BuyAmt = buyAmt;
            // Update只写规则的设置, 运行状态不动
            if (new CoinsTrend().Update(cti))
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("修改成功"));
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("修改失败，发生了系统故障"));
            }
        }
    }
}
