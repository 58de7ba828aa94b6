/*
 * Shows one editable fee-rate row per quote coin and turns the edited grid back into a config
 * string. The constructor fills the grid from the api info's TradeFee string of "coin:rate" pairs
 * split by ';'. Confirming rebuilds a string of the same shape into TradeFeeResult and closes with
 * OK, while cancelling leaves the result empty.
 */
using Entity;
using System;
using System.Data;
using System.Windows.Forms;
using FuncUtility;
using ControlLibs;
using DataProcess;

namespace IxriVex
{
    /// <summary>
    /// 编辑返佣配置
    /// </summary>
    public partial class FrmConfigTradeFee : BaseForm
    {
        public string TradeFeeResult
        {
            get
            {
                return _TradeFeeResult;
            }
        }
        private string _TradeFeeResult = "";

        public FrmConfigTradeFee(CoinsApiInfo cai, string[] equalcoins)
        {
            InitializeComponent();

            BindGrid(cai.TradeFee, cai.ApiCode, equalcoins);
        }

        private void FrmConfigTradeFee_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rows follow the order of equalcoins, and a coin with no matching pair keeps the default
        /// rate for ApiCode. For example, config "btc:0.001;usdt:0.002" with coins btc and eth
        /// gives btc 0.001 and eth the default.
        /// </summary>
        private void BindGrid(string congfigStr, string ApiCode, string[] equalcoins)
        {
            dgvList.Rows.Clear();

            for (int i = 0; i < equalcoins.Length; i++)
            {
                var defaultTradeFeeRate = RuleUtils.GetDefaultTradeFeeRate(ApiCode);

                foreach (var pairItem in congfigStr.Split(';'))
                {
                    var tmpPairItems = pairItem.Split(':');
                    // The coin match is exact and case-sensitive, and the break makes the first
                    // matching pair win.
                    if (tmpPairItems.Length == 2 && tmpPairItems[0].Trim() != "" && tmpPairItems[0] == equalcoins[i])
                    {
                        defaultTradeFeeRate = Utils.GetDecimal(tmpPairItems[1]);
                        break;
                    }
                }

                dgvList.Rows.Add(new object[] { equalcoins[i], defaultTradeFeeRate });
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            var str = "";
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                decimal rebate = 0;
                // An empty rate cell is written as 0.
                if (dgvList.Rows[i].Cells["TradeFee"].Value != null)
                {
                    rebate = Utils.GetDecimal(dgvList.Rows[i].Cells["TradeFee"].Value.ToString());
                }

                str += dgvList.Rows[i].Cells["EqualCoin"].Value.ToString() + ":" + rebate.ToString() + ";";
            }

            // Drops the final separator, giving for example "btc:0.001;eth:0"; with no rows the
            // result stays an empty string.
            if (str.EndsWith(";"))
            {
                str = str.Substring(0, str.Length - 1);
            }
            _TradeFeeResult = str;
            this.DialogResult = DialogResult.OK;
        }
    }
}
