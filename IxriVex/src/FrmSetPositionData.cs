/*
 * Dialog that collects a positive quantity and unit price for one position; the caller reads Amt
 * and Price only after it returns DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using FuncUtility;
using DataProcess;

namespace IxriVex
{
    /// <summary>
    /// 添加/修改调仓表格中的一笔持仓(数量、单价)
    /// </summary>
    public partial class FrmSetPositionData : ControlLibs.BaseForm
    {
        /// <summary>
        /// Stays 0 until a confirm passes validation, so a cancelled dialog leaves both Amt and
        /// Price at 0.
        /// </summary>
        private decimal _Amt = 0;
        public decimal Amt
        {
            get { return _Amt; }
        }

        private decimal _Price = 0;
        public decimal Price
        {
            get { return _Price; }
        }

        /// <param name="Index">持仓序号(从1开始)</param>
        /// <param name="CoinAmt">原数量, 添加时为空</param>
        /// <param name="CoinPrice">原单价, 添加时为空</param>
        public FrmSetPositionData(int Index, string CoinAmt, string CoinPrice)
        {
            InitializeComponent();
            // Index only labels the title; the passed texts prefill the boxes and are empty when
            // adding.
            this.Text = BaseProcess.LocalizeString("第{0}笔持仓", Index);
            txtAmt.Text = CoinAmt;
            txtPrice.Text = CoinPrice;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal amt = Utils.GetDecimal(txtAmt.Text);
            decimal price = Utils.GetDecimal(txtPrice.Text);
            // Quantity is checked before price, so with both invalid only the quantity message
            // appears and focus lands on txtAmt; zero and negative values are both rejected.
            if (amt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写持仓数量"));
                txtAmt.Focus();
                return;
            }
            if (price <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写持仓单价"));
                txtPrice.Focus();
                return;
            }
            _Amt = amt;
            _Price = price;
            this.DialogResult = DialogResult.OK;
        }
    }
}
