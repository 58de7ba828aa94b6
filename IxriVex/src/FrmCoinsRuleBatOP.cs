/*
 * Collects one set of high-frequency trading rule settings and applies them in bulk through
 * CoinsRule.UpdateBat, then reports how many rules changed. On load, each drop-down is filled from
 * its BaseProcess list with the entry whose TypeValue is 0 selected. The exchange list is filled
 * last, and its selection cascades into the account and quote-coin lists. Values can be typed in
 * or copied from a template picked in FrmTemplateSelect, and the advanced reinforce grid is edited
 * one row at a time through FrmSROP. On save, every control is read into a single CoinsRuleInfo
 * and checked in sequence; the first failing check shows a message and stops the save.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using Entity;
using DataProcess;
using FuncUtility;
using Newtonsoft.Json;

namespace IxriVex
{
    public partial class FrmCoinsRuleBatOP : ControlLibs.BaseForm
    {
        public FrmCoinsRuleBatOP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BindApiCode also fills the account and quote-coin lists, because it calls
        /// cboApiCode_SelectedIndexChanged itself.
        /// </summary>
        private void FrmCoinsRuleBatOP_Load(object sender, EventArgs e)
        {
            BindApiCode();
            BindDeptyType(0);
            BindReinforceType(0);
            BindReinforceSale(0);
            BindCancelPartialType(0);
            BindReinforceFeeType(0);
            BindPullType(0);
            BindCancelExpireLenUnit(0);

            // A null array only unchecks advanced mode. If the box was already unchecked, no
            // CheckedChanged event is raised, so the next line applies the enabled and disabled
            // states directly.
            InitSuperReinforce(null);
            chkEnableSuperReinforce_CheckedChanged(null, null);
        }

        /// <summary>
        /// 初始化高级补仓
        /// </summary>
        /// <param name="ccri"></param>
        private void InitSuperReinforce(CoinReinforceInfo[] ccri)
        {
            // A non-empty array turns advanced mode on and replaces every grid row. A null or
            // empty array only unchecks the box; rows already in the grid stay where they are.
            if (ccri != null && ccri.Length > 0)
            {
                chkEnableSuperReinforce.Checked = true;
                dgvSRList.Rows.Clear();
                for (int i = 0; i < ccri.Length; i++)
                {
                    // Any fee type other than 0 or 1 keeps the label for 0. The raw value is still
                    // stored in the hidden ReinforceFeeTypeValue column, and that column is what
                    // btnSave_Click serialises.
                    string reinforceFeeType = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    if (ccri[i].ReinforceFeeType == 0)
                    {
                        reinforceFeeType = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (ccri[i].ReinforceFeeType == 1)
                    {
                        reinforceFeeType = DataProcess.BaseProcess.LocalizeString("按已购入资产");
                    }

                    // The cell order matches the grid's column order: hidden raw fee type, display
                    // label, rate, percent, percent back.
                    dgvSRList.Rows.Add(new object[]{
                        ccri[i].ReinforceFeeType,
                        reinforceFeeType,
                        ccri[i].ReinforceRate,
                        ccri[i].ReinforcePercent,
                        ccri[i].ReinforcePercentBack
                    });
                }
            }
            else
            {
                chkEnableSuperReinforce.Checked = false;
            }
        }

        /// <summary>
        /// Negative defaults become 0. The loop keeps the last entry whose TypeValue matches; if
        /// nothing matches, null is passed to FillComboBox as the item to select.
        /// </summary>
        private void BindCancelExpireLenUnit(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            KeyvalueInfo[] list = BaseProcess.GetCancelExpireLenUnitList();
            KeyvalueInfo selectItem = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    selectItem = list[i];
                }
            }
            BaseProcess.FillComboBox(cboCancelExpireLenUnit, "TypeName", "TypeValue", list, null, selectItem);
        }

        /// <summary>
        /// Fills the reinforce reference-price combo using the same clamp-and-match pattern.
        /// btnSave_Click later compares its TypeValue against 1 and 3.
        /// </summary>
        private void BindReinforceType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            ReinforceTypeInfo[] list = BaseProcess.GetReinforceTypeList();
            ReinforceTypeInfo selectItem = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    selectItem = list[i];
                }
            }
            BaseProcess.FillComboBox(cboReinforceType, "TypeName", "TypeValue", list, null, selectItem);
        }

        /// <summary>
        /// Fills the pull-type combo with the same clamp-and-match pattern.
        /// </summary>
        private void BindPullType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            KeyvalueInfo[] list = BaseProcess.GetPullTypeList();
            KeyvalueInfo selectItem = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    selectItem = list[i];
                }
            }
            BaseProcess.FillComboBox(cboPullType, "TypeName", "TypeValue", list, null, selectItem);
        }

        /// <summary>
        /// Fills the reinforce-sale combo. The value 1 chosen here conflicts with ReinforceType 1
        /// when saving.
        /// </summary>
        private void BindReinforceSale(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            ReinforceSaleInfo[] list = BaseProcess.GetReinforceSaleList();
            ReinforceSaleInfo selectItem = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    selectItem = list[i];
                }
            }
            BaseProcess.FillComboBox(cboReinforceSale, "TypeName", "TypeValue", list, null, selectItem);
        }

        /// <summary>
        /// Fills the partial-cancel combo with the same clamp-and-match pattern.
        /// </summary>
        private void BindCancelPartialType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            CancelPartialTypeInfo[] list = BaseProcess.GetCancelPartialTypeList();
            CancelPartialTypeInfo selectItem = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    selectItem = list[i];
                }
            }
            BaseProcess.FillComboBox(cboCancelPartialType, "TypeName", "TypeValue", list, null, selectItem);
        }

        /// <summary>
        /// Fills the single-level reinforce fee-type combo. Save reads it only while advanced mode
        /// is off; otherwise it is overwritten with 0.
        /// </summary>
        private void BindReinforceFeeType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            ReinforceFeeTypeInfo[] list = BaseProcess.GetReinforceFeeTypeList();
            ReinforceFeeTypeInfo selectItem = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    selectItem = list[i];
                }
            }
            BaseProcess.FillComboBox(cboReinforceFeeType, "TypeName", "TypeValue", list, null, selectItem);
        }

        /// <summary>
        /// Unlike the other Bind methods, values above 4 are also reset to 0. For example, a
        /// template DepthType of 5 selects the entry with TypeValue 0.
        /// </summary>
        private void BindDeptyType(int DefaultValue)
        {
            if (DefaultValue < 0 || DefaultValue > 4)
            {
                DefaultValue = 0;
            }

            DepthTypeInfo[] list = BaseProcess.GetDepthTypeList();
            DepthTypeInfo selectItem = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    selectItem = list[i];
                }
            }
            BaseProcess.FillComboBox(cboDepthType, "TypeName", "TypeValue", list, null, selectItem);
        }

        /// <summary>
        /// Exchanges come from CoinsApi.GetList("high"). A placeholder entry with an empty ApiCode
        /// is added and selected, and btnSave_Click rejects an empty ApiCode.
        /// </summary>
        private void BindApiCode()
        {
            CoinsApi api = new CoinsApi();
            CoinsApiInfo[] list = api.GetList("high");

            CoinsApiInfo newItem = new CoinsApiInfo();
            newItem.ApiCode = "";
            newItem.ApiName = BaseProcess.LocalizeString("选择交易所");
            CoinsApiInfo selectItem = null;
            // selectItem is null at this point, so the placeholder is always the initial
            // selection.
            if (selectItem == null)
            {
                selectItem = newItem;
            }
            DataProcess.BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", list, newItem, selectItem);
            // Called directly so the account and quote-coin lists match the selected exchange
            // whether or not FillComboBox raised SelectedIndexChanged.
            cboApiCode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// The cast assumes every item in cboApiCode is a CoinsApiInfo, placeholder included. The
        /// coin list is cleared in both branches, and no coin is selected afterward, so its Text
        /// stays empty until the user picks one.
        /// </summary>
        private void BindEqualCoins()
        {
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            if (ApiCode != "")
            {
                cboEqualCoin.Items.Clear();
                CoinsPrice cp = new CoinsPrice();
                // Quote coins for the chosen exchange come from CoinsPrice.GetEqualList and are
                // added as plain strings.
                string[] clist = cp.GetEqualList(ApiCode);
                for (int i = 0; i < clist.Length; i++)
                {
                    cboEqualCoin.Items.Add(clist[i]);
                }
            }
            else
            {
                cboEqualCoin.Items.Clear();
            }
        }

        /// <summary>
        /// Every change of exchange resets the account combo to a placeholder with ID 0, which the
        /// AccountID &lt;= 0 check rejects. For the placeholder exchange, ccai stays null, so no
        /// account list is fetched.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccount ca = new CoinsAccount();
            CoinsAccountInfo[] ccai = null;
            CoinsAccountInfo cai = null;
            if (ApiCode != "")
            {
                ccai = ca.GetList(ApiCode);
            }
            CoinsAccountInfo newItem = new CoinsAccountInfo();
            newItem.ID = 0;
            newItem.AccountName = BaseProcess.LocalizeString("选择账户");
            // cai is always null here, so the placeholder account is always the one selected.
            if (cai == null)
            {
                cai = newItem;
            }
            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", ccai, newItem, cai);
            // Refreshes the quote coins after the accounts, so both lists follow the same ApiCode.
            BindEqualCoins();
        }

        /// <summary>
        /// Opens a help page built from BaseProcess.BaseDomain through Process.Start, which uses
        /// the system's default handler.
        /// </summary>
        private void lblHow_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(BaseProcess.BaseDomain + "help/Item.aspx?code=configrule");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The registration check comes before anything is read, so an unregistered copy never
            // reaches UpdateBat.
            if (!BaseProcess.IsCanUseSoft)
            {
                MessageBox.Show(DataProcess.BaseProcess.LocalizeString("您还没有注册软件，请先注册！"));
                return;
            }

            // This single object carries every value handed to UpdateBat. Checks below read the
            // fields from it rather than from the controls.
            CoinsRuleInfo crInfo = new CoinsRuleInfo();

            // The casts rely on each combo holding items of the named entity type, placeholders
            // included.
            CoinsApiInfo ac = (CoinsApiInfo)cboApiCode.SelectedItem;

            crInfo.ApiCode = ac.ApiCode;

            CoinsAccountInfo cai = (CoinsAccountInfo)cboAccount.SelectedItem;
            crInfo.AccountID = cai.ID;

            DepthTypeInfo dti = (DepthTypeInfo)cboDepthType.SelectedItem;

            // Text is empty while no quote coin is selected, and the empty check further down
            // catches that.
            crInfo.EqualCoinName = cboEqualCoin.Text;
            crInfo.BuyTimeLimit = Utils.GetInt(txtBuyTimeLimit.Text);
            crInfo.BuyPercentLimit = Utils.GetDecimal(txtBuyPercentLimit.Text);
            crInfo.SellPercentLimit = Utils.GetDecimal(txtSellPercentLimit.Text);
            crInfo.BuyAmt = Utils.GetDecimal(txtBuyAmt.Text);
            crInfo.ReinforceTimes = Utils.GetInt(txtReinforceTimes.Text);
            crInfo.DropPercent = Utils.GetDecimal(txtDropPercent.Text);
            // PullTime, PullAddBuyRate and RuleType are fixed values and are not taken from any
            // control.
            crInfo.PullTime = 320;
            crInfo.PullStopLen = Utils.GetInt(txtPullStopLen.Text);
            crInfo.PullUpRate = Utils.GetInt(txtPullUpRate.Text);
            crInfo.PullAddBuyRate = 3;
            crInfo.RuleType = 0;
            crInfo.BuyPercentBack = Utils.GetDecimal(txtBuyPercentBack.Text);
            crInfo.SellPercentBack = Utils.GetDecimal(txtSellPercentBack.Text);
            crInfo.ReinforceRate = Utils.GetDecimal(txtReinforceRate.Text);
            // The single-level reinforce fields are read even in advanced mode; the advanced
            // branch further down zeroes them.
            crInfo.ReinforceFeeType = ((ReinforceFeeTypeInfo)cboReinforceFeeType.SelectedItem).TypeValue;
            crInfo.ReinforcePercent = Utils.GetDecimal(txtReinforcePercent.Text);
            crInfo.ReinforcePercentBack = Utils.GetDecimal(txtReinforcePercentBack.Text);
            crInfo.ReinforceType = ((ReinforceTypeInfo)cboReinforceType.SelectedItem).TypeValue;
            crInfo.ReinforceSale = ((ReinforceSaleInfo)cboReinforceSale.SelectedItem).TypeValue;
            crInfo.CancelExpireLen = Utils.GetInt(txtCancelExpireLen.Text);
            crInfo.CancelPartialType = ((CancelPartialTypeInfo)cboCancelPartialType.SelectedItem).TypeValue;
            crInfo.PullType = ((KeyvalueInfo)cboPullType.SelectedItem).TypeValue;
            crInfo.CancelExpireLenUnit = ((KeyvalueInfo)cboCancelExpireLenUnit.SelectedItem).TypeValue;
            crInfo.AmendPercentBack = Utils.GetDecimal(txtAmendPercentBack.Text);
            crInfo.CloseGridPosition = Utils.GetInt(txtCloseGridPosition.Text);
            crInfo.MinTradeAmt = Utils.GetDecimal(txtMinTradeAmt.Text);


            // With ReinforceType 3 and advanced mode on, the grid needs at least ReinforceTimes +
            // 1 rows. For example, ReinforceTimes 5 needs 6 rows, and 5 rows fails. This check
            // runs before the exchange and account checks.
            if (crInfo.ReinforceType == 3 && chkEnableSuperReinforce.Checked && dgvSRList.Rows.Count < crInfo.ReinforceTimes + 1)
            {
                BaseProcess.Msg("补仓参考价格使用“首次买入价”补仓，高级补仓规则条数必须大于最大补仓数！");
                return;
            }

            if (chkCloseGridProfit.Checked)
            {
                crInfo.CloseGridProfit = 1;
            }
            else
            {
                crInfo.CloseGridProfit = 0;
            }

            // Any timeout below 1 is rejected; the unit comes separately from
            // cboCancelExpireLenUnit.
            if (crInfo.CancelExpireLen < 1)
            {
                BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("下单超时时长最小为1分钟（在当前时间内，如果未完成成交，将会自动撤回！）"));
                return;
            }

            // With no depth type selected, DepthType falls back to 0.
            if (dti != null)
            {
                crInfo.DepthType = dti.TypeValue;
            }
            else
            {
                crInfo.DepthType = 0;
            }

            crInfo.CheckAmt = Utils.GetDecimal(txtCheckAmt.Text);
            if (chkLoopStop.Checked)
            {
                crInfo.LoopStop = 1;
            }
            else
            {
                crInfo.LoopStop = 0;
            }

            if (chkEnableEQPriceCheck.Checked)
            {
                crInfo.EnableEQPriceCheck = 1;
            }
            else
            {
                crInfo.EnableEQPriceCheck = 0;
            }

            // The pair ReinforceSale 1 with ReinforceType 1 is rejected, and focus moves to the
            // reference-price combo.
            if (crInfo.ReinforceSale == 1 && crInfo.ReinforceType == 1)
            {
                BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("选择“补仓单参与套利”时，补仓参考价必须选择“最后买入价格”"));
                cboReinforceType.Focus();
                return;
            }

            // The placeholder exchange has an empty ApiCode, so it fails here.
            if (crInfo.ApiCode == "")
            {
                BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择交易所"));
                cboApiCode.Focus();
                return;
            }

            // The placeholder account has ID 0, so it fails here.
            if (crInfo.AccountID <= 0)
            {
                BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择账户"));
                cboAccount.Focus();
                return;
            }

            if (crInfo.EqualCoinName == "")
            {
                BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择计价币"));
                cboEqualCoin.Focus();
                return;
            }

            if (crInfo.BuyTimeLimit <= 0)
            {
                BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写监视时长，单位为分钟"));
                txtBuyTimeLimit.Focus();
                return;
            }

            // Exactly 100 is rejected along with anything above it.
            if (crInfo.BuyPercentLimit >= 100)
            {
                BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("买入降幅不能超过100%"));
                txtBuyPercentLimit.Focus();
                return;
            }

            // The back-off must be strictly less than half the limit. For example, a limit of 4
            // allows at most 1.99, and 2 fails. A limit of 0 or less skips this check entirely.
            if (crInfo.BuyPercentLimit > 0)
            {
                if (crInfo.BuyPercentBack >= (crInfo.BuyPercentLimit / 2))
                {
                    BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("买入跌幅的回调比例必须小于买入跌幅的一半"));
                    txtBuyPercentBack.Focus();
                    return;
                }
            }

            // Same rule on the sell side: a limit of 3 needs a back-off below 1.5.
            if (crInfo.SellPercentLimit > 0)
            {
                if (crInfo.SellPercentBack >= (crInfo.SellPercentLimit / 2))
                {
                    BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("卖出涨幅回调比例必须小于卖出涨幅的一半"));
                    txtSellPercentBack.Focus();
                    return;
                }
            }

            // Exactly 100 is rejected along with anything above it.
            if (crInfo.DropPercent >= 100)
            {
                BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("止损比例不能超过100%"));
                txtDropPercent.Focus();
                return;
            }

            if (crInfo.BuyAmt <= 0)
            {
                BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写买入金额"));
                txtBuyAmt.Focus();
                return;
            }

            // Zero is accepted and means no reinforcing; the text box itself does not accept a
            // minus sign.
            if (crInfo.ReinforceTimes < 0)
            {
                BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("最多补仓次数不能为负，但可为零！"));
                txtReinforceTimes.Focus();
                return;
            }

            // In advanced mode the single-level reinforce values are zeroed, so only the grid
            // string carries reinforce settings. An empty grid stops the save.
            if (chkEnableSuperReinforce.Checked)
            {
                crInfo.ReinforceFeeType = 0;
                crInfo.ReinforceRate = 0;
                crInfo.ReinforcePercent = 0;
                crInfo.ReinforcePercentBack = 0;
                if (dgvSRList.Rows.Count <= 0)
                {
                    BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }

                // Each row becomes feeType:rate:percent:back, and rows are joined by commas in
                // grid order. For example, rows (0, 1.5, 2, 0.5) and (1, 2, 3, 0.5) give
                // "0:1.5:2:0.5,1:2:3:0.5". Invariant culture keeps dots as decimal separators
                // whatever the locale.
                string tmpSRJsonS = "";
                for (int i = 0; i < dgvSRList.Rows.Count; i++)
                {
                    tmpSRJsonS = tmpSRJsonS +
                        dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ",";
                }
                // With at least one row, the string always ends in a comma, and that last comma is
                // removed here.
                if (tmpSRJsonS.EndsWith(","))
                {
                    tmpSRJsonS = tmpSRJsonS.Substring(0, tmpSRJsonS.Length - 1);
                }

                crInfo.ReinforceConfigJson = tmpSRJsonS;
            }
            else
            {
                // Outside advanced mode the grid string is cleared. A ReinforceTimes of 0 forces
                // the rate to 0; any higher count needs a nonzero percent, and negatives are
                // allowed because that box accepts a minus sign.
                crInfo.ReinforceConfigJson = "";
                if (crInfo.ReinforceTimes <= 0)
                {
                    crInfo.ReinforceRate = 0;
                }
                else
                {
                    if (crInfo.ReinforcePercent == 0)
                    {
                        BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写正确的补仓跌幅！"));
                        txtReinforcePercent.Focus();
                        return;
                    }
                }
            }

            // UpdateBat returns a count, which is placed into the {0} of the localized message.
            // Setting DialogResult to OK closes the modal form.
            CoinsRule CoinsRuleBll = new CoinsRule();
            int res = CoinsRuleBll.UpdateBat(crInfo);

            BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("成功修改{0}条规则", res));
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only a template with an ID above 0 is applied. Exchange, account, quote coin and buy
        /// amount are left as they were, and the closing message asks the user to set the buy
        /// amount.
        /// </summary>
        private void btnFillWithTemp_Click(object sender, EventArgs e)
        {
            FrmTemplateSelect fts = new FrmTemplateSelect();
            if (fts.ShowDialog() == DialogResult.OK)
            {
                CoinsRuleTemplateInfo cri = fts.Result;
                if (cri.ID > 0)
                {
                    txtBuyTimeLimit.Text = cri.BuyTimeLimit.ToString();
                    txtBuyPercentLimit.Text = cri.BuyPercentLimit.ToString();
                    txtSellPercentLimit.Text = cri.SellPercentLimit.ToString();
                    txtReinforceTimes.Text = cri.ReinforceTimes.ToString();
                    txtDropPercent.Text = cri.DropPercent.ToString();
                    txtPullUpRate.Text = cri.PullUpRate.ToString();
                    txtPullStopLen.Text = cri.PullStopLen.ToString();
                    txtReinforceRate.Text = cri.ReinforceRate.ToString();
                    // Any LoopStop value other than 0 checks the box.
                    if (cri.LoopStop == 0)
                    {
                        chkLoopStop.Checked = false;
                    }
                    else
                    {
                        chkLoopStop.Checked = true;
                    }
                    txtBuyPercentBack.Text = cri.BuyPercentBack.ToString();
                    txtSellPercentBack.Text = cri.SellPercentBack.ToString();
                    txtReinforcePercent.Text = cri.ReinforcePercent.ToString();
                    txtReinforcePercentBack.Text = cri.ReinforcePercentBack.ToString();
                    txtCancelExpireLen.Text = cri.CancelExpireLen.ToString();
                    txtCheckAmt.Text = cri.CheckAmt.ToString();
                    txtAmendPercentBack.Text = cri.AmendPercentBack.ToString();
                    txtCloseGridPosition.Text = cri.CloseGridPosition.ToString();
                    txtMinTradeAmt.Text = cri.MinTradeAmt.ToString();

                    // Each combo is rebound with the template's value through its Bind method, so
                    // each method's clamp applies, such as the 0 to 4 range for depth type.
                    BindDeptyType(cri.DepthType);
                    BindReinforceType(cri.ReinforceType);
                    BindReinforceSale(cri.ReinforceSale);
                    BindCancelPartialType(cri.CancelPartialType);
                    BindPullType(cri.PullType);
                    BindCancelExpireLenUnit(cri.CancelExpireLenUnit);
                    BindReinforceFeeType(cri.ReinforceFeeType);

                    // This updates the advanced checkbox. When Checked changes, CheckedChanged
                    // fires and switches which reinforce inputs are editable. A template without a
                    // config leaves any existing grid rows in place.
                    InitSuperReinforce(cri.ReinforceConfig);

                    // Only the value 1 checks the box; every other value unchecks it.
                    if (cri.EnableEQPriceCheck == 1)
                    {
                        chkEnableEQPriceCheck.Checked = true;
                    }
                    else
                    {
                        chkEnableEQPriceCheck.Checked = false;
                    }

                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("使用模板填充成功，“买入金额”请自选设定！"));
                }
            }
        }

        /// <summary>
        /// New rows are appended, and grid order is the reinforce order. The values are read from
        /// FrmSROP's public fields after it returns OK.
        /// </summary>
        private void btnAddSR_Click(object sender, EventArgs e)
        {
            FrmSROP frm = new FrmSROP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string reinforceFeeType = DataProcess.BaseProcess.LocalizeString("按买入金额");
                // Same labelling as in InitSuperReinforce: fee types other than 0 or 1 keep the
                // label for 0.
                if (frm.reinforceFeeType == 0)
                {
                    reinforceFeeType = DataProcess.BaseProcess.LocalizeString("按买入金额");
                }
                else if (frm.reinforceFeeType == 1)
                {
                    reinforceFeeType = DataProcess.BaseProcess.LocalizeString("按已购入资产");
                }

                dgvSRList.Rows.Add(new object[] {
                    frm.reinforceFeeType,
                    reinforceFeeType,
                    frm.reinforceRate,
                    frm.reinforcePercent,
                    frm.reinforcePercentBack
                });
            }
        }

        private void btnMdySR_Click(object sender, EventArgs e)
        {
            // The grid has MultiSelect off, so at most one row is selected. With no selection,
            // nothing happens.
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = dgvSRList.SelectedRows[0];
                // Values are parsed back from the cell contents and prefill FrmSROP. The row index
                // is kept so the same row is rewritten after the dialog closes.
                int reinforceFeeType = Utils.GetInt(dr.Cells["ReinforceFeeTypeValue"].Value.ToString());
                decimal reinforceRate = Utils.GetDecimal(dr.Cells["sReinforceRate"].Value.ToString());
                decimal reinforcePercent = Utils.GetDecimal(dr.Cells["sReinforcePercent"].Value.ToString());
                decimal reinforcePercentBack = Utils.GetDecimal(dr.Cells["sReinforcePercentBack"].Value.ToString());
                int idx = dr.Index;
                FrmSROP frm = new FrmSROP(reinforceFeeType, reinforceRate, reinforcePercent, reinforcePercentBack);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string reinforceFeeTypeS = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    if (frm.reinforceFeeType == 0)
                    {
                        reinforceFeeTypeS = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (frm.reinforceFeeType == 1)
                    {
                        reinforceFeeTypeS = DataProcess.BaseProcess.LocalizeString("按已购入资产");
                    }

                    // All five cells are overwritten, including the hidden raw fee type that save
                    // serialises.
                    dgvSRList.Rows[idx].Cells["ReinforceFeeTypeValue"].Value = frm.reinforceFeeType;
                    dgvSRList.Rows[idx].Cells["sReinforceFeeType"].Value = reinforceFeeTypeS;
                    dgvSRList.Rows[idx].Cells["sReinforceRate"].Value = frm.reinforceRate;
                    dgvSRList.Rows[idx].Cells["sReinforcePercent"].Value = frm.reinforcePercent;
                    dgvSRList.Rows[idx].Cells["sReinforcePercentBack"].Value = frm.reinforcePercentBack;
                }
            }
        }

        private void btnDeleteSR_Click(object sender, EventArgs e)
        {
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = dgvSRList.SelectedRows[0];
                // Removing a row moves every later row up one position, which changes the
                // reinforce step each of them stands for.
                dgvSRList.Rows.RemoveAt(dr.Index);
            }
        }

        /// <summary>
        /// Advanced mode and the single-level reinforce inputs are mutually exclusive. Exactly one
        /// of the grid (with its buttons) or the four single-level fields is enabled at a time.
        /// </summary>
        private void chkEnableSuperReinforce_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnableSuperReinforce.Checked)
            {
                pnlSRBar.Enabled = true;
                pnlSRDgv.Enabled = true;
                cboReinforceFeeType.Enabled = false;
                txtReinforceRate.Enabled = false;
                txtReinforcePercent.Enabled = false;
                txtReinforcePercentBack.Enabled = false;
            }
            else
            {
                pnlSRBar.Enabled = false;
                pnlSRDgv.Enabled = false;
                cboReinforceFeeType.Enabled = true;
                txtReinforceRate.Enabled = true;
                txtReinforcePercent.Enabled = true;
                txtReinforcePercentBack.Enabled = true;
            }
        }
    }
}
