/*
 * Lists rules matching an exchange, account, quote-coin and tag filter, and on confirmation turns
 * each matched rule into a new rule record and resets the original. Loading binds the exchange,
 * quote-coin and tag lists and sets placeholder texts. Picking an exchange rebinds the accounts
 * and narrows the quote coins, and changing the account, coin or tag refills the grid through
 * LoadData. The execute button repeats LoadData's query, so both must keep the same mapping of
 * placeholder texts to empty filters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Entity;
using ControlLibs;
using DataProcess;
using Newtonsoft.Json;
using IxriVex;

namespace IxriVex
{
    public partial class FrmBatchClear : BaseForm
    {
        public FrmBatchClear()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        private void FrmBatchClear_Load(object sender, EventArgs e)
        {
            this.BindApiCode();
            this.BindEqualCoins();
            this.BindRuleTagsList();

            // These texts match the placeholder items added first by the Bind methods, and
            // LoadData and btnExecute_Click compare against them to detect that no filter was
            // chosen.
            this.cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            this.cboRuleTags.Text = BaseProcess.LocalizeString("筛选归类");
        }

        /// <summary>
        /// 数据加载
        /// </summary>
        private void LoadData()
        {
            // The cast relies on every item in cboApiCode being a CoinsApiInfo; the placeholder
            // entry supplies an empty ApiCode.
            string APICode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccountInfo CoinsAccount = (CoinsAccountInfo)cboAccount.SelectedItem;
            // A null selection and the placeholder account, whose ID is 0, both send 0 to the
            // query.
            long AccountID = 0;
            if (CoinsAccount != null)
            {
                AccountID = CoinsAccount.ID;
            }
            string QuoteCoins = cboQuoteCoins.Text;
            // For example, with the placeholder still shown the query gets "" rather than the
            // placeholder text.
            if (QuoteCoins == BaseProcess.LocalizeString("选择币种")) QuoteCoins = "";

            string RuleTags = cboRuleTags.Text;
            if (RuleTags == BaseProcess.LocalizeString("筛选归类")) RuleTags = "";

            // These are the same arguments btnExecute_Click passes, so the grid shows the set of
            // rules that execution would act on.
            object[] objRst = new CoinsRule().GetList(QuoteCoins, RuleTags, APICode, AccountID, false, "", 3);
            DataSet ds = BaseProcess.GetDataSet(objRst);

            // Each entry joins a data field name, a localized header and a number with colons.
            string[] columns = new string[8];
            columns[0] = "ID:ID:80";
            columns[1] = "ApiName:" + BaseProcess.LocalizeString("交易所") + ":260";
            columns[2] = "AccountName:" + BaseProcess.LocalizeString("账户") + ":260";
            columns[3] = "Symbol:" + BaseProcess.LocalizeString("币种") + ":260";
            columns[4] = "CurrentPrice:" + BaseProcess.LocalizeString("最新价格") + ":260";
            columns[5] = "BuyPrice:" + BaseProcess.LocalizeString("买入均价") + ":260";
            columns[6] = "PreProfitsAmt:" + BaseProcess.LocalizeString("预期利润") + ":260";
            columns[7] = "ProfitsAmt:" + BaseProcess.LocalizeString("累计利润") + ":260";

            BaseProcess.FillDataGridView(this.dgvList, "ID", columns, ds);
        }

        /// <summary>
        /// 绑定Api
        /// </summary>
        private void BindApiCode()
        {
            object[] objList = new CoinsApi().GetList("high");
            CoinsApiInfo DefaultInfo = new CoinsApiInfo();
            DefaultInfo.ApiCode = "";
            DefaultInfo.ApiName = BaseProcess.LocalizeString("选择交易所");

            // The placeholder has an empty ApiCode, which the exchange handler treats as no
            // exchange chosen.
            BaseProcess.FillComboBox(this.cboApiCode, "ApiName", "ApiCode", objList, DefaultInfo, DefaultInfo);
        }

        /// <summary>
        /// 绑定所有交易对
        /// </summary>
        private void BindEqualCoins()
        {
            // Clearing first keeps repeated calls from duplicating entries, and the placeholder
            // always lands at index 0.
            this.cboQuoteCoins.Items.Clear();
            String[] list = new CoinsPrice().GetEqualLists();
            this.cboQuoteCoins.Items.Add(BaseProcess.LocalizeString("选择币种"));
            for (int i = 0; i < list.Length; i++)
            {
                this.cboQuoteCoins.Items.Add(list[i]);
            }
        }

        /// <summary>
        /// 绑定归类列表
        /// </summary>
        private void BindRuleTagsList()
        {
            var result = new CoinsRule().GetRuleTagList();
            // Same pattern as the quote-coin list: clear, placeholder first, then the returned
            // tags.
            this.cboRuleTags.Items.Clear();
            this.cboRuleTags.Items.Add(BaseProcess.LocalizeString("筛选归类"));

            for (int i = 0; i < result.Length; i++)
            {
                this.cboRuleTags.Items.Add(result[i]);
            }
        }

        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            //数据
            string APICode = ((CoinsApiInfo)this.cboApiCode.SelectedItem).ApiCode;
            CoinsAccount Account = new CoinsAccount();
            object[] objs = null;

            // With the placeholder exchange selected, objs stays null and no account query is
            // made.
            if (APICode != "")
            {
                objs = Account.GetList(APICode);
            }

            CoinsAccountInfo DefaultInfo = new CoinsAccountInfo();
            DefaultInfo.ID = 0;
            DefaultInfo.AccountName = BaseProcess.LocalizeString("选择账户");
            BaseProcess.FillComboBox(this.cboAccount, "AccountName", "ID", objs, DefaultInfo, DefaultInfo);

            // Only a real exchange narrows the quote-coin list to its own pairs; otherwise the
            // existing items stay and just the text is reset.
            if (APICode != "")
            {
                this.cboQuoteCoins.Items.Clear();

                CoinsPrice coinsPrice = new CoinsPrice();
                string[] list = coinsPrice.GetEqualList(APICode);

                this.cboQuoteCoins.Items.Add(BaseProcess.LocalizeString("选择币种"));
                for (int i = 0; i < list.Length; i++)
                {
                    this.cboQuoteCoins.Items.Add(list[i]);
                }
                this.cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            }
            else 
            {
                this.cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            }
        }

        /// <summary>
        /// Each filter change re-runs the full query and refills the grid.
        /// </summary>
        private void cboQuoteCoins_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void cboRuleTags_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void cboAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            // The filters are read exactly as LoadData reads them, so the rules processed match
            // what the grid was built from.
            string APICode = ((CoinsApiInfo)this.cboApiCode.SelectedItem).ApiCode;
            CoinsAccountInfo CoinsAccount = (CoinsAccountInfo)cboAccount.SelectedItem;
            long AccountID = 0;
            if (CoinsAccount != null)
            {
                AccountID = CoinsAccount.ID;
            }
            string QuoteCoins = cboQuoteCoins.Text;
            if (QuoteCoins == BaseProcess.LocalizeString("选择币种")) QuoteCoins = "";

            string RuleTags = cboRuleTags.Text;
            if (RuleTags == BaseProcess.LocalizeString("筛选归类")) RuleTags = "";

            CoinsRule coinsRule = new CoinsRule();

            CoinsRuleInfo[] list = coinsRule.GetList(QuoteCoins, RuleTags, APICode, AccountID, false, "", 3);

            // With no matching rules the user is told and nothing is written.
            if (list.Length == 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("当前未检索到任何规则！"));
                return;
            }

            if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
            {
                // For every matched rule, a fresh record with ID 0 is added, carrying the rule's
                // exchange, account and coins, its coin amount as BuyAmt and its current price as
                // BuyPrice, with the limits and percentages set to zero; the original rule is then
                // reset with its own LoopStop value.
                for (int i = 0; i < list.Length; i++)
                {
                    CoinsRuleInfo info = new CoinsRuleInfo();
                    info.ID = 0;
                    info.ApiCode = list[i].ApiCode;
                    info.AccountID = list[i].AccountID;
                    info.CoinsName = list[i].CoinsName;
                    info.EqualCoinName = list[i].EqualCoinName;
                    info.BuyTimeLimit = 0;
                    info.BuyPercentLimit = 0.00M;
                    info.SellPercentLimit = 0.00M;
                    info.BuyAmt = list[i].CoinsAmt;
                    info.BuyPrice = list[i].CurrentPrice;//以市价卖出
                    info.ReinforceTimes = 0;
                    info.ExceptPercent = 0.00M;
                    info.DropPercent = 0.00M;

                    info.RuleType = 2;
                    info.Status = 3;

                    coinsRule.Add(info);
                    coinsRule.Reset(list[i].ID, list[i].LoopStop);
                }
                // Setting DialogResult closes the form when it was shown modally and reports OK to
                // the caller.
                BaseProcess.Msg("操作成功");
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
