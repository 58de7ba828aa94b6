/*
 * Dialog that sets one new buy amount on many rules at once, filtered by exchange, account, quote
 * coin and an optional tag. Load fills the exchange and tag lists, then calls the exchange change
 * handler directly so the account and quote-coin lists match the first exchange. Choosing an
 * exchange reloads both dependent lists; an empty exchange code leaves them with only a
 * placeholder or nothing. Confirm checks every field, asks for confirmation, sends the update
 * through CoinsRule.UpdateBuyAmt and reports how many rules changed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Entity;
using DataProcess;
using FuncUtility;
using LocalizeUtils;

namespace IxriVex
{
    public partial class FrmModifyBuyFee : ControlLibs.BaseForm
    {
        public FrmModifyBuyFee()
        {
            InitializeComponent();
        }

        private void FrmModifyBuyFee_Load(object sender, EventArgs e)
        {
            
            BindApiCode();//绑定交易所
            BindRuleTagsList();//绑定所有规则归类
            
        }

        
        /// <summary>
        /// 绑定规则归类
        /// </summary>
        private void BindRuleTagsList()
        {
            string[] tagList = new CoinsRule().GetRuleTagList();

            cboRuleTags.Items.Clear();
            // The first entry is a placeholder meaning no tag filter; confirm maps it back to an
            // empty string.
            cboRuleTags.Items.Add(BaseProcess.LocalizeString("筛选归类"));
            for (int i = 0; i < tagList.Length; i++)
            {
                cboRuleTags.Items.Add(tagList[i]);
            }
            cboRuleTags.Text = BaseProcess.LocalizeString("筛选归类");
        }

        /// <summary>
        /// 到交易所接口授权表里读出交易所清单
        /// </summary>
        private void BindApiCode()
        {

            //绑定交易所接口列表，暂不考虑多账户操作的情况
            CoinsApiInfo[] list = new CoinsApi().GetList("high");
            // Placeholder with an empty ApiCode; confirm and the change handler both treat "" as
            // no exchange chosen.
            CoinsApiInfo emptyApi = new CoinsApiInfo();
            emptyApi.ApiCode = "";
            emptyApi.ApiName = BaseProcess.LocalizeString("选择交易所");
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", list, emptyApi, emptyApi);
            // Called by hand so that the dependent lists are filled for whatever exchange is
            // selected after binding.
            cboApiCode_SelectedIndexChanged(null, null);
        }

        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccount coinAccount = new CoinsAccount();
            CoinsAccountInfo[] list = null;
            CoinsAccountInfo emptyAccount = null;
            // Without an exchange no accounts are loaded, so the list holds just the placeholder.
            if (apiCode != "")
            {
                list = coinAccount.GetList(apiCode);
            }

            CoinsAccountInfo info = new CoinsAccountInfo();
            // ID 0 marks the placeholder, and confirm rejects any ID of 0 or less. emptyAccount is
            // null here, so info is passed for both placeholder arguments.
            info.ID = 0;
            info.AccountName = BaseProcess.LocalizeString("选择账户");

            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", list, info, emptyAccount ?? info);

            BindEqualCoins();
        }

        /// <summary>
        /// 根据Api列出交易的计价币
        /// </summary>
        private void BindEqualCoins()
        {
            //交易所Code
            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;

            //绑定计价币
            if (apiCode != "")
            {
                cboEqualCoin.Items.Clear();
                
                string[] coins = new CoinsPrice().GetEqualList(apiCode);
                // No coin is selected after filling, so the Text stays empty until the user picks
                // one, and confirm catches that.
                for (int i = 0; i < coins.Length; i++)
                {

                    cboEqualCoin.Items.Add(coins[i]);
                }
            }
            else
            {
                cboEqualCoin.Items.Clear();
            }
        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            long accountID = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;
            string equalCoin = cboEqualCoin.Text;
            if (apiCode == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择交易所"));
                cboApiCode.Focus();
                return;
            }
            if (accountID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择账户"));
                cboAccount.Focus();
                return;
            }
            if (equalCoin == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择计价币"));
                cboEqualCoin.Focus();
                return;
            }

            string tags = cboRuleTags.Text;
            // Compared against the same localized placeholder text that BindRuleTagsList added, so
            // the two strings must stay in step.
            if (tags == BaseProcess.LocalizeString("筛选归类"))
            {
                tags = "";
            }

            // The text is parsed with Utils.GetDecimal, and a result of zero or less is rejected.
            decimal newAmt = Utils.GetDecimal(txtBuyAmt.Text);
            if (newAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写买入金额"));
                txtBuyAmt.Focus();
                return;
            }

            if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认无误？")))
            {
                int res = new CoinsRule().UpdateBuyAmt(apiCode, accountID, equalCoin, tags,newAmt);
                BaseProcess.Msg(BaseProcess.LocalizeString("成功修改{0}条规则", res));
                // On a form shown with ShowDialog, setting DialogResult closes it and lets the
                // caller read OK; cancel does the same with Cancel.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }


    }
}
