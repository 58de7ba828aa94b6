/*
 * A modal dialog that builds one CoinsRuleInfo trading rule from its controls, checks it, and then
 * saves it through CoinsRule or passes it to FrmCoinReinnforceGrid for a preview. One constructor
 * opens a blank form and the other preloads an existing rule and locks the exchange, account and
 * coin. Both constructors fill the option combos through the Bind methods. Across calls, the form
 * shares the ID, ApiCode and AccountID fields and the CoinsPriceInfo array kept in txtSymbol.Tag.
 * The reinforcement settings come either from the single-value fields or from the rows of
 * dgvSRList, and chkEnableSuperReinforce chooses between the two.
 */
using System;
using System.Globalization;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Entity;
using DataProcess;
using FuncUtility;

namespace IxriVex
{
    public partial class FrmCoinsRuleOP : ControlLibs.BaseForm
    {
        #region 属性
        /// <summary>
        /// Exchange code to preselect. It stays empty in add mode, so BindApiCode falls back to the
        /// placeholder entry.
        /// </summary>
        string ApiCode = "";
        /// <summary>
        /// Rule key. It is 0 in add mode, so btnSave_Click takes the Add path, and it is the stored
        /// ID in edit mode, so btnSave_Click calls Update instead.
        /// </summary>
        long ID;
        /// <summary>
        /// Account to preselect when cboApiCode_SelectedIndexChanged refills the account list. A
        /// value of 0 matches no real account, so the placeholder is selected.
        /// </summary>
        long AccountID;
        #endregion
        #region 初始化
        /// <summary>
        /// 添加模式
        /// </summary>
        public FrmCoinsRuleOP()
        {
            // InitializeComponent must run first. It creates the combos the Bind methods fill and
            // wires the event handlers they trigger.
            InitializeComponent();
            // ApiCode is still empty here, so the exchange combo shows the placeholder and the
            // account list is left with only its placeholder.
            BindApiCode();
            this.Text = BaseProcess.LocalizeString("添加高频交易规则");
            // In add mode, each Bind call with 0 preselects the list item whose TypeValue is 0, if
            // that list has one.
            BindDeptyType(0);
            BindReinforceType(0);
            BindReinforceSale(0);
            BindCancelPartialType(0);
            BindReinforceFeeType(0);
            BindPullType(0);
            BindCancelExpireLenUnit(0);
            // Passing null unchecks advanced reinforcement. The Load handler then sets which
            // controls are enabled.
            InitSuperReinforce(null);
        }
        /// <summary>
        /// 编辑模式
        /// </summary>
        public FrmCoinsRuleOP(CoinsRuleInfo cri)
        {
            // The three fields are set before BindApiCode because it and the account handler it
            // calls read them to preselect the stored exchange and account.
            InitializeComponent();

            ID = cri.ID;
            this.ApiCode = cri.ApiCode;
            this.AccountID = cri.AccountID;
            BindApiCode();

            // The numeric boxes take the stored values as text. ToString on the numbers uses the
            // current culture.
            txtBuyTimeLimit.Text = cri.BuyTimeLimit.ToString();
            txtBuyPercentLimit.Text = cri.BuyPercentLimit.ToString();
            txtSellPercentLimit.Text = cri.SellPercentLimit.ToString();
            txtBuyAmt.Text = cri.BuyAmt.ToString();
            txtReinforceTimes.Text = cri.ReinforceTimes.ToString();
            txtDropPercent.Text = cri.DropPercent.ToString();
            txtPullUpRate.Text = cri.PullUpRate.ToString();
            txtPullStopLen.Text = cri.PullStopLen.ToString();

            txtReinforceRate.Text = cri.ReinforceRate.ToString();
            txtBuyPercentBack.Text = cri.BuyPercentBack.ToString();
            txtSellPercentBack.Text = cri.SellPercentBack.ToString();
            txtCheckAmt.Text = cri.CheckAmt.ToString();
            txtReinforcePercent.Text = cri.ReinforcePercent.ToString();
            txtReinforcePercentBack.Text = cri.ReinforcePercentBack.ToString();
            txtAmendPercentBack.Text = cri.AmendPercentBack.ToString();
            txtCloseGridPosition.Text = cri.CloseGridPosition.ToString();
            txtMinTradeAmt.Text = cri.MinTradeAmt.ToString();

            // The coin is looked up after BindApiCode on purpose. The exchange change handler
            // clears txtSymbol, so filling it earlier would be wiped.
            this.Text = BaseProcess.LocalizeString("修改高频交易规则");
            CoinsPriceInfo cpi = new CoinsPrice().GetItem(cri.ApiCode, cri.CoinsName, cri.EqualCoinName);
            // If no price record matches (ID not above 0), Tag stays null and Save or the
            // calculator stops with the "select a coin" message.
            if (cpi.ID > 0)
            {
                ArrayList al = new ArrayList();
                al.Add(cpi);
                // The Tag must hold a CoinsPriceInfo array, because btnSave_Click,
                // btnReinforceCalc_Click and btnSelectCoins_Click all cast it to that type. Here
                // it holds one element.
                txtSymbol.Tag = (CoinsPriceInfo[])al.ToArray(typeof(CoinsPriceInfo));
                txtSymbol.Text = cpi.Symbol;
            }
            // Coin, exchange and account are locked while editing. The Tag therefore keeps at most
            // one coin, and Save uses the single-record Update branch.
            btnSelectCoins.Enabled = false;
            // For LoopStop and EnableEQPriceCheck, 0 means unchecked and any other value means
            // checked. CloseGridProfit below is checked only when it equals exactly 1.
            if (cri.LoopStop == 0)
            {
                chkLoopStop.Checked = false;
            }
            else
            {
                chkLoopStop.Checked = true;
            }
            if (cri.EnableEQPriceCheck == 0)
            {
                chkEnableEQPriceCheck.Checked = false;
            }
            else
            {
                chkEnableEQPriceCheck.Checked = true;
            }
            if (cri.CloseGridProfit == 1)
            {
                chkCloseGridProfit.Checked = true;
            }
            else
            {
                chkCloseGridProfit.Checked = false;
            }
            cboApiCode.Enabled = false;
            cboAccount.Enabled = false;

            txtCancelExpireLen.Text = cri.CancelExpireLen.ToString();
            // The stored option values go through the same Bind methods. An out-of-range value is
            // clamped, or matches no item, as those methods describe.
            BindDeptyType(cri.DepthType);
            BindReinforceType(cri.ReinforceType);
            BindReinforceSale(cri.ReinforceSale);
            BindCancelPartialType(cri.CancelPartialType);
            BindReinforceFeeType(cri.ReinforceFeeType);
            BindPullType(cri.PullType);
            BindCancelExpireLenUnit(cri.CancelExpireLenUnit);
            // A non-empty stored config checks the box and loads the grid rows. An empty or null
            // config leaves advanced reinforcement off.
            InitSuperReinforce(cri.ReinforceConfig);
        }
        /// <summary>
        /// Setting Checked to its current value does not raise CheckedChanged. This explicit call
        /// applies the enabled or disabled state once the form loads, even when the constructors
        /// left the box unchecked.
        /// </summary>
        private void FrmCoinsRuleOP_Load(object sender, EventArgs e)
        {
            chkEnableSuperReinforce_CheckedChanged(null, null);
        }
        /// <summary>
        /// Loads a rule's reinforcement steps into dgvSRList, one row per step in array order. Row
        /// order is the order btnSave_Click later serializes.
        /// </summary>
        private void InitSuperReinforce(CoinReinforceInfo[] ccri)
        {
            // A null or empty array only unchecks the box. Rows already in the grid, for example
            // from an earlier template fill, are not cleared.
            if (ccri == null || ccri.Length == 0)
            {
                chkEnableSuperReinforce.Checked = false;
            }
            else
            {
                chkEnableSuperReinforce.Checked = true;
                // The grid is cleared before refilling, so loading a template over an existing
                // list replaces the rows rather than appending to them.
                dgvSRList.Rows.Clear();
                for (int i = 0; i < ccri.Length; i++)
                {
                    // Any fee type other than 0 or 1 keeps this default label. Its raw value is
                    // still stored in the hidden column.
                    string feeTypeName = BaseProcess.LocalizeString("按买入金额");
                    if (ccri[i].ReinforceFeeType == 0)
                    {
                        feeTypeName = BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (ccri[i].ReinforceFeeType == 1)
                    {
                        feeTypeName = BaseProcess.LocalizeString("按已购入资产");
                    }
                    // Values are added in designer column order: hidden raw fee type, fee type
                    // label, rate, percent and pullback.
                    dgvSRList.Rows.Add(ccri[i].ReinforceFeeType, feeTypeName, ccri[i].ReinforceRate, ccri[i].ReinforcePercent, ccri[i].ReinforcePercentBack);
                }
            }
        }
        /// <summary>
        /// Fills cboDepthType and preselects the item whose TypeValue equals DefaultValue. Values
        /// outside 0 to 4 become 0, so 7 selects the item for 0.
        /// </summary>
        private void BindDeptyType(int DefaultValue)
        {
            if (DefaultValue < 0 || DefaultValue > 4)
            {
                DefaultValue = 0;
            }
            DepthTypeInfo[] types = BaseProcess.GetDepthTypeList();
            DepthTypeInfo dti = null;
            // The scan keeps the last matching item. If nothing matches, null is passed as the
            // item to select.
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].TypeValue == DefaultValue)
                {
                    dti = types[i];
                }
            }
            BaseProcess.FillComboBox(cboDepthType, "TypeName", "TypeValue", types, null, dti);
        }
        private void BindReinforceType(int DefaultValue)
        {
            // Unlike the depth type, this method and the Bind methods after it only replace
            // negative values with 0. Large values are passed through and may match nothing.
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            ReinforceTypeInfo[] types = BaseProcess.GetReinforceTypeList();
            ReinforceTypeInfo dti = null;
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].TypeValue == DefaultValue)
                {
                    dti = types[i];
                }
            }
            BaseProcess.FillComboBox(cboReinforceType, "TypeName", "TypeValue", types, null, dti);
        }
        private void BindReinforceSale(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            ReinforceSaleInfo[] types = BaseProcess.GetReinforceSaleList();
            ReinforceSaleInfo dti = null;
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].TypeValue == DefaultValue)
                {
                    dti = types[i];
                }
            }
            BaseProcess.FillComboBox(cboReinforceSale, "TypeName", "TypeValue", types, null, dti);
        }
        private void BindCancelPartialType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            CancelPartialTypeInfo[] types = BaseProcess.GetCancelPartialTypeList();
            CancelPartialTypeInfo dti = null;
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].TypeValue == DefaultValue)
                {
                    dti = types[i];
                }
            }
            BaseProcess.FillComboBox(cboCancelPartialType, "TypeName", "TypeValue", types, null, dti);
        }
        private void BindReinforceFeeType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            ReinforceFeeTypeInfo[] types = BaseProcess.GetReinforceFeeTypeList();
            ReinforceFeeTypeInfo dti = null;
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].TypeValue == DefaultValue)
                {
                    dti = types[i];
                }
            }
            BaseProcess.FillComboBox(cboReinforceFeeType, "TypeName", "TypeValue", types, null, dti);
        }
        private void BindPullType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            KeyvalueInfo[] types = BaseProcess.GetPullTypeList();
            KeyvalueInfo dti = null;
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].TypeValue == DefaultValue)
                {
                    dti = types[i];
                }
            }
            BaseProcess.FillComboBox(cboPullType, "TypeName", "TypeValue", types, null, dti);
        }
        private void BindCancelExpireLenUnit(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            KeyvalueInfo[] types = BaseProcess.GetCancelExpireLenUnitList();
            KeyvalueInfo dti = null;
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].TypeValue == DefaultValue)
                {
                    dti = types[i];
                }
            }
            BaseProcess.FillComboBox(cboCancelExpireLenUnit, "TypeName", "TypeValue", types, null, dti);
        }
        /// <summary>
        /// Fills the exchange combo from CoinsApi().GetList("high") with a leading placeholder
        /// whose ApiCode is empty. It preselects the entry matching the ApiCode field, or the
        /// placeholder if none matches.
        /// </summary>
        private void BindApiCode()
        {
            CoinsApiInfo[] items = new CoinsApi().GetList("high");
            CoinsApiInfo nullItem = new CoinsApiInfo();
            nullItem.ApiCode = "";
            nullItem.ApiName = BaseProcess.LocalizeString("选择交易所");
            CoinsApiInfo cai = null;
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].ApiCode == this.ApiCode)
                {
                    cai = items[i];
                }
            }
            // With no match, for example in add mode where ApiCode is empty, the placeholder
            // becomes the selection.
            if (cai == null)
            {
                cai = nullItem;
            }
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", items, nullItem, cai);
            // The account handler is called directly so the account list is rebuilt for the chosen
            // exchange, whether or not filling the combo raised the event. This call also resets
            // the coin selection.
            cboApiCode_SelectedIndexChanged(null, null);
        }

        #endregion
        #region 事件
        /// <summary>
        /// Reads every control into a new CoinsRuleInfo, stops at the first failed check with a
        /// message, and then adds, updates or bulk-adds rules. On success it sets DialogResult to
        /// OK.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is read or saved until the BaseProcess.IsCanUseSoft check passes.
            if (!BaseProcess.IsCanUseSoft)
            {
                MessageBox.Show(BaseProcess.LocalizeString("您还没有注册软件，请先注册！"));
                return;
            }
            CoinsRuleInfo cri = new CoinsRuleInfo();
            cri.ID = ID;
            // The exchange and account placeholders carry an empty code and an ID of 0. The checks
            // further down reject those values.
            CoinsApiInfo ci = (CoinsApiInfo)cboApiCode.SelectedItem;
            cri.ApiCode = ci.ApiCode;
            CoinsAccountInfo ai = (CoinsAccountInfo)cboAccount.SelectedItem;
            cri.AccountID = ai.ID;
            DepthTypeInfo dti = (DepthTypeInfo)cboDepthType.SelectedItem;

            // Both a missing Tag and an empty array count as "no coin selected".
            if (txtSymbol.Tag == null)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择币种"));
                return;
            }
            CoinsPriceInfo[] cpis = (CoinsPriceInfo[])txtSymbol.Tag;
            if (cpis == null || cpis.Length == 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择币种"));
                return;
            }

            // Text is parsed through Utils.GetInt and Utils.GetDecimal. The number boxes reject
            // minus signs except for txtReinforcePercent.
            cri.BuyTimeLimit = Utils.GetInt(txtBuyTimeLimit.Text);
            cri.BuyPercentLimit = Utils.GetDecimal(txtBuyPercentLimit.Text);
            cri.SellPercentLimit = Utils.GetDecimal(txtSellPercentLimit.Text);
            cri.BuyAmt = Utils.GetDecimal(txtBuyAmt.Text);
            cri.ReinforceTimes = Utils.GetInt(txtReinforceTimes.Text);
            // ExceptPercent, PullTime, PullAddBuyRate and RuleType get fixed values. No control on
            // this form sets them.
            cri.ExceptPercent = 1000;
            cri.DropPercent = Utils.GetDecimal(txtDropPercent.Text);
            cri.PullTime = 320;
            cri.PullStopLen = Utils.GetInt(txtPullStopLen.Text);
            cri.PullUpRate = Utils.GetInt(txtPullUpRate.Text);
            cri.PullAddBuyRate = 3;
            cri.RuleType = 0;
            cri.BuyPercentBack = Utils.GetDecimal(txtBuyPercentBack.Text);
            cri.SellPercentBack = Utils.GetDecimal(txtSellPercentBack.Text);
            cri.ReinforceFeeType = ((ReinforceFeeTypeInfo)cboReinforceFeeType.SelectedItem).TypeValue;
            cri.ReinforceRate = Utils.GetDecimal(txtReinforceRate.Text);
            cri.ReinforcePercent = Utils.GetDecimal(txtReinforcePercent.Text);
            cri.ReinforcePercentBack = Utils.GetDecimal(txtReinforcePercentBack.Text);
            cri.ReinforceType = ((ReinforceTypeInfo)cboReinforceType.SelectedItem).TypeValue;
            cri.ReinforceSale = ((ReinforceSaleInfo)cboReinforceSale.SelectedItem).TypeValue;
            cri.CancelExpireLen = Utils.GetInt(txtCancelExpireLen.Text);
            cri.CancelPartialType = ((CancelPartialTypeInfo)cboCancelPartialType.SelectedItem).TypeValue;
            cri.PullType = ((KeyvalueInfo)cboPullType.SelectedItem).TypeValue;
            cri.CancelExpireLenUnit = ((KeyvalueInfo)cboCancelExpireLenUnit.SelectedItem).TypeValue;
            cri.AmendPercentBack = Utils.GetDecimal(txtAmendPercentBack.Text);
            cri.CloseGridPosition = Utils.GetInt(txtCloseGridPosition.Text);
            cri.MinTradeAmt = Utils.GetDecimal(txtMinTradeAmt.Text);
            // When the reinforce type value is 3 and advanced reinforcement is on, the grid needs
            // at least ReinforceTimes + 1 rows. For example, ReinforceTimes 5 needs 6 rows, and 5
            // rows is rejected.
            if (cri.ReinforceType == 3 && chkEnableSuperReinforce.Checked && dgvSRList.Rows.Count < cri.ReinforceTimes + 1)
            {
                BaseProcess.Msg("补仓参考价格使用“首次买入价”补仓，高级补仓规则条数必须大于最大补仓数！");
                return;
            }
            if (chkCloseGridProfit.Checked)
            {
                cri.CloseGridProfit = 1;
            }
            else
            {
                cri.CloseGridProfit = 0;
            }
            // The order timeout must be at least 1 in whatever unit cboCancelExpireLenUnit
            // selects. A blank or zero box stops the save.
            if (cri.CancelExpireLen < 1)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("下单超时时长最小为1分钟（在当前时间内，如果未完成成交，将会自动撤回！）"));
                return;
            }
            // If no depth type is selected, 0 is stored.
            if (dti != null)
            {
                cri.DepthType = dti.TypeValue;
            }
            else
            {
                cri.DepthType = 0;
            }
            cri.CheckAmt = Utils.GetDecimal(txtCheckAmt.Text);
            if (chkLoopStop.Checked)
            {
                cri.LoopStop = 1;
            }
            else
            {
                cri.LoopStop = 0;
            }
            if (chkEnableEQPriceCheck.Checked)
            {
                cri.EnableEQPriceCheck = 1;
            }
            else
            {
                cri.EnableEQPriceCheck = 0;
            }
            // An empty ApiCode means the exchange placeholder is still selected.
            if (cri.ApiCode == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择交易所"));
                cboApiCode.Focus();
                return;
            }
            // An ID of 0 or less means the account placeholder is still selected.
            if (cri.AccountID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择账户"));
                cboAccount.Focus();
                return;
            }
            // A ReinforceSale value of 1 cannot be combined with a ReinforceType value of 1.
            if (cri.ReinforceSale == 1 && cri.ReinforceType == 1)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("选择“补仓单参与套利”时，补仓参考价必须选择“最后买入价格”"));
                cboReinforceType.Focus();
                return;
            }
            if (cri.BuyTimeLimit <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写监视时长，单位为分钟"));
                txtBuyTimeLimit.Focus();
                return;
            }
            // The bounds are exclusive at 100. For example, 99.99 passes and 100 is rejected. The
            // same applies to DropPercent below.
            if (cri.BuyPercentLimit >= 100)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("买入降幅不能超过100%"));
                txtBuyPercentLimit.Focus();
                return;
            }
            if (cri.DropPercent >= 100)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("止损比例不能超过100%"));
                txtDropPercent.Focus();
                return;
            }
            if (cri.BuyAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写买入金额"));
                txtBuyAmt.Focus();
                return;
            }
            // Zero reinforcements is allowed. Only negative counts are refused.
            if (cri.ReinforceTimes < 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("最多补仓次数不能为负，但可为零！"));
                txtReinforceTimes.Focus();
                return;
            }
            // Advanced mode and the single-value fields are mutually exclusive. The single-value
            // fields are zeroed so only the grid's configuration takes effect.
            if (chkEnableSuperReinforce.Checked)
            {
                cri.ReinforceFeeType = 0;
                cri.ReinforceRate = 0;
                cri.ReinforcePercent = 0;
                cri.ReinforcePercentBack = 0;
                if (dgvSRList.Rows.Count <= 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }
                else
                {
                    // Each row becomes "feeType:rate:percent:pullback", and rows are joined with
                    // commas in grid order. For example, rows (0, 1.5, 2, 0.5) and (1, 2, 3, 0.3)
                    // give "0:1.5:2:0.5,1:2:3:0.3".
                    string cSR = "";
                    for (int i = 0; i < dgvSRList.Rows.Count; i++)
                    {
                        // Decimals are written with InvariantCulture so the decimal separator is
                        // always a dot. A culture that uses a comma would otherwise clash with the
                        // row delimiter.
                        cSR += dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":"
                            + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ",";
                    }
                    // Removes the comma left after the last row.
                    if (cSR.EndsWith(","))
                    {
                        cSR = cSR.Substring(0, cSR.Length - 1);
                    }
                    cri.ReinforceConfigJson = cSR;
                }
            }
            else
            {
                // With advanced mode off, the stored configuration is empty and the single-value
                // fields are used.
                cri.ReinforceConfigJson = "";
                // With no reinforcements, the rate is forced to 0 and the percent is not checked.
                // Otherwise the percent must be non-zero, and a negative percent is allowed.
                if (cri.ReinforceTimes <= 0)
                {
                    cri.ReinforceRate = 0;
                }
                else if (cri.ReinforcePercent == 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请填写正确的补仓跌幅！"));
                    txtReinforcePercent.Focus();
                    return;
                }
            }
            CoinsRule cr = new CoinsRule();
            // A single coin uses the add-or-update path. Several coins can only come from the
            // selector in add mode and are always added.
            if (cpis.Length == 1)
            {
                cri.CoinsName = cpis[0].CoinName;
                cri.EqualCoinName = cpis[0].EqualCoinName;

                #region 单个新增或修改
                // An ID of 0 or less means the form was opened in add mode.
                if (cri.ID <= 0)
                {
                    // Duplicates are judged on the exchange, account, coin and quote coin
                    // together.
                    if (cr.IsExisted(cri.ApiCode, cri.AccountID, cri.CoinsName, cri.EqualCoinName))
                    {
                        BaseProcess.Msg("一个账户下不能有重复的币种");
                        return;
                    }
                    else
                    {
                        if (cr.Add(cri))
                        {
                            BaseProcess.Msg(BaseProcess.LocalizeString("保存成功"));
                            // Setting DialogResult on a modal form closes it and returns the value
                            // to the caller.
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            BaseProcess.Msg(BaseProcess.LocalizeString("保存失败，发生了系统故障"));
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
                else
                {
                    if (cr.Update(cri))
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("保存成功"));
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("保存失败，发生了系统故障"));
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                #endregion
            }
            else
            {
                // dpCount counts coins skipped as existing. newCount counts only adds that
                // returned true, so failed adds appear in neither count.
                int dpCount = 0;
                int newCount = 0;
                for (int i = 0; i < cpis.Length; i++)
                {
                    // For each selected coin, only the coin and quote coin names change. All other
                    // settings are shared.
                    CoinsRuleInfo newCri = cri;
                    newCri.CoinsName = cpis[i].CoinName;
                    newCri.EqualCoinName = cpis[i].EqualCoinName;
                    if (cr.IsExisted(newCri.ApiCode, newCri.AccountID, newCri.CoinsName, newCri.EqualCoinName))
                    {
                        dpCount++;
                    }
                    else
                    {
                        if (cr.Add(newCri))
                        {
                            newCount++;
                        }
                    }
                }
                // Reports the added and skipped counts, then closes with OK even if some adds
                // failed.
                BaseProcess.Msg(BaseProcess.LocalizeString("成功添加{0}支，忽略重复币{1}支", newCount, dpCount));
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Rebuilds the account combo for the selected exchange, with a leading placeholder whose
        /// ID is 0, and preselects the AccountID field when it is in the list.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccount ca = new CoinsAccount();
            CoinsAccountInfo[] acis = null;
            CoinsAccountInfo nowAcc = null;
            // For the exchange placeholder, no accounts are loaded, and a null array is passed
            // along with the placeholder.
            if (apiCode != "")
            {
                acis = ca.GetList(apiCode);
                for (int i = 0; i < acis.Length; i++)
                {
                    if (acis[i].ID == this.AccountID)
                    {
                        nowAcc = acis[i];
                    }
                }
            }
            CoinsAccountInfo nullAcc = new CoinsAccountInfo();
            nullAcc.ID = 0;
            nullAcc.AccountName = BaseProcess.LocalizeString("选择账户");
            if (nowAcc == null)
            {
                nowAcc = nullAcc;
            }
            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", acis, nullAcc, nowAcc);
            // Coins belong to an exchange, so any earlier coin selection is discarded whenever the
            // exchange is rebound.
            txtSymbol.Tag = null;
            txtSymbol.Text = "";
        }
        /// <summary>
        /// Opens a help page built from BaseProcess.BaseDomain with the default shell handler.
        /// </summary>
        private void lblHow_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(BaseProcess.BaseDomain + "help/Item.aspx?code=configrule");
        }
        /// <summary>
        /// Opens FrmSelectCoins for the chosen exchange, seeded with the current selection. If it
        /// returns OK, the result array goes into txtSymbol.Tag and the symbols are shown joined by
        /// semicolons.
        /// </summary>
        private void btnSelectCoins_Click(object sender, EventArgs e)
        {
            CoinsApiInfo ci = (CoinsApiInfo)cboApiCode.SelectedItem;
            // No coin list can be shown until an exchange is chosen.
            if (ci.ApiCode == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择交易所"));
                cboApiCode.Focus();
                return;
            }
            CoinsPriceInfo[] selected = null;
            if (txtSymbol.Tag != null)
            {
                selected = (CoinsPriceInfo[])txtSymbol.Tag;
            }
            FrmSelectCoins fsc = new FrmSelectCoins(ci.ApiCode, true, "", selected, -1);
            if (fsc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CoinsPriceInfo[] cps = fsc.Result;
                txtSymbol.Tag = cps;
                string symbols = "";
                for (int i = 0; i < cps.Length; i++)
                {
                    // For example, the symbols A and B become "A;B;" here, and the trailing
                    // semicolon is removed below.
                    symbols += cps[i].Symbol + ";";
                }
                if (symbols.EndsWith(";"))
                {
                    symbols = symbols.Substring(0, symbols.Length - 1);
                }
                txtSymbol.Text = symbols;
            }
        }
        /// <summary>
        /// Closing is handled by the button's DialogResult of Cancel and the form's CancelButton
        /// setting from the designer. This handler adds nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Copies the strategy fields from a template picked in FrmTemplateSelect. It leaves the
        /// buy amount, exchange, account, coin and the CloseGridProfit box as they were.
        /// </summary>
        private void btnFillWithTemp_Click(object sender, EventArgs e)
        {
            FrmTemplateSelect fts = new FrmTemplateSelect();
            if (fts.ShowDialog() == DialogResult.OK)
            {
                CoinsRuleTemplateInfo cri = fts.Result;
                // A result whose ID is not above 0 is ignored, and the form stays unchanged.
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
                    BindDeptyType(cri.DepthType);
                    BindReinforceType(cri.ReinforceType);
                    BindReinforceSale(cri.ReinforceSale);
                    BindCancelPartialType(cri.CancelPartialType);
                    BindPullType(cri.PullType);
                    BindCancelExpireLenUnit(cri.CancelExpireLenUnit);
                    BindReinforceFeeType(cri.ReinforceFeeType);
                    // A template with reinforcement steps replaces the grid rows. One without
                    // steps only unchecks the box, and the earlier rows stay.
                    InitSuperReinforce(cri.ReinforceConfig);

                    if (cri.EnableEQPriceCheck == 1)
                    {
                        chkEnableEQPriceCheck.Checked = true;
                    }
                    else
                    {
                        chkEnableEQPriceCheck.Checked = false;
                    }
                    BaseProcess.Msg(BaseProcess.LocalizeString("使用模板填充成功，“买入金额”请自选设定！"));
                }
            }
        }

        /// <summary>
        /// Opens FrmSROP for a new reinforcement step and appends it as the last row. The row's
        /// position is the step's order in the saved configuration.
        /// </summary>
        private void btnAddSR_Click(object sender, EventArgs e)
        {
            FrmSROP fsrop = new FrmSROP();
            if (fsrop.ShowDialog() == DialogResult.OK)
            {
                string feeTypeName = BaseProcess.LocalizeString("按买入金额");
                if (fsrop.reinforceFeeType == 0)
                {
                    feeTypeName = BaseProcess.LocalizeString("按买入金额");
                }
                else if (fsrop.reinforceFeeType == 1)
                {
                    feeTypeName = BaseProcess.LocalizeString("按已购入资产");
                }
                dgvSRList.Rows.Add(fsrop.reinforceFeeType, feeTypeName, fsrop.reinforceRate, fsrop.reinforcePercent, fsrop.reinforcePercentBack);
            }
        }

        /// <summary>
        /// Edits the selected step in place. MultiSelect is off, so at most one row is selected.
        /// </summary>
        private void btnMdySR_Click(object sender, EventArgs e)
        {
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow manulRow = dgvSRList.SelectedRows[0];
                // Cell values are converted to text and reparsed to prefill FrmSROP. The row index
                // is remembered so the result is written back to the same row.
                int oldReinforceFeeType = Utils.GetInt(manulRow.Cells["ReinforceFeeTypeValue"].Value.ToString());
                decimal oldReinforceRate = Utils.GetDecimal(manulRow.Cells["sReinforceRate"].Value.ToString());
                decimal oldReinforcePercent = Utils.GetDecimal(manulRow.Cells["sReinforcePercent"].Value.ToString());
                decimal oldReinforcePercentBack = Utils.GetDecimal(manulRow.Cells["sReinforcePercentBack"].Value.ToString());
                int rowIndex = manulRow.Index;
                FrmSROP fsrop = new FrmSROP(oldReinforceFeeType, oldReinforceRate, oldReinforcePercent, oldReinforcePercentBack);
                if (fsrop.ShowDialog() == DialogResult.OK)
                {
                    string feeTypeName = BaseProcess.LocalizeString("按买入金额");
                    if (fsrop.reinforceFeeType == 0)
                    {
                        feeTypeName = BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (fsrop.reinforceFeeType == 1)
                    {
                        feeTypeName = BaseProcess.LocalizeString("按已购入资产");
                    }
                    // All five cells are overwritten, including the hidden raw fee type read by
                    // btnSave_Click and btnReinforceCalc_Click.
                    dgvSRList.Rows[rowIndex].Cells["ReinforceFeeTypeValue"].Value = fsrop.reinforceFeeType;
                    dgvSRList.Rows[rowIndex].Cells["sReinforceFeeType"].Value = feeTypeName;
                    dgvSRList.Rows[rowIndex].Cells["sReinforceRate"].Value = fsrop.reinforceRate;
                    dgvSRList.Rows[rowIndex].Cells["sReinforcePercent"].Value = fsrop.reinforcePercent;
                    dgvSRList.Rows[rowIndex].Cells["sReinforcePercentBack"].Value = fsrop.reinforcePercentBack;
                }
            }
        }

        /// <summary>
        /// Removes the selected step. Later rows move up one position, so their order in the saved
        /// configuration shifts.
        /// </summary>
        private void btnDeleteSR_Click(object sender, EventArgs e)
        {
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow manulRow = dgvSRList.SelectedRows[0];
                dgvSRList.Rows.RemoveAt(manulRow.Index);
            }
        }

        /// <summary>
        /// Enables the step grid and its buttons when the box is checked, and the single-value
        /// reinforcement fields when it is not. This matches btnSave_Click, which uses only one of
        /// the two.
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

        /// <summary>
        /// Builds and checks the rule exactly as btnSave_Click does, without the registration check
        /// and without saving. It then shows the result modally in FrmCoinReinnforceGrid. Any
        /// change to the checks in one method needs the same change in the other.
        /// </summary>
        private void btnReinforceCalc_Click(object sender, EventArgs e)
        {
            CoinsRuleInfo cri = new CoinsRuleInfo();
            cri.ID = ID;
            CoinsApiInfo ci = (CoinsApiInfo)cboApiCode.SelectedItem;
            cri.ApiCode = ci.ApiCode;
            CoinsAccountInfo ai = (CoinsAccountInfo)cboAccount.SelectedItem;
            cri.AccountID = ai.ID;
            DepthTypeInfo dti = (DepthTypeInfo)cboDepthType.SelectedItem;

            if (txtSymbol.Tag == null)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择币种"));
                return;
            }
            CoinsPriceInfo[] cpis = (CoinsPriceInfo[])txtSymbol.Tag;
            if (cpis == null || cpis.Length == 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择币种"));
                return;
            }

            cri.BuyTimeLimit = Utils.GetInt(txtBuyTimeLimit.Text);
            cri.BuyPercentLimit = Utils.GetDecimal(txtBuyPercentLimit.Text);
            cri.SellPercentLimit = Utils.GetDecimal(txtSellPercentLimit.Text);
            cri.BuyAmt = Utils.GetDecimal(txtBuyAmt.Text);
            cri.ReinforceTimes = Utils.GetInt(txtReinforceTimes.Text);
            cri.ExceptPercent = 1000;
            cri.DropPercent = Utils.GetDecimal(txtDropPercent.Text);
            cri.PullTime = 320;
            cri.PullStopLen = Utils.GetInt(txtPullStopLen.Text);
            cri.PullUpRate = Utils.GetInt(txtPullUpRate.Text);
            cri.PullAddBuyRate = 3;
            cri.RuleType = 0;
            cri.BuyPercentBack = Utils.GetDecimal(txtBuyPercentBack.Text);
            cri.SellPercentBack = Utils.GetDecimal(txtSellPercentBack.Text);
            cri.ReinforceFeeType = ((ReinforceFeeTypeInfo)cboReinforceFeeType.SelectedItem).TypeValue;
            cri.ReinforceRate = Utils.GetDecimal(txtReinforceRate.Text);
            cri.ReinforcePercent = Utils.GetDecimal(txtReinforcePercent.Text);
            cri.ReinforcePercentBack = Utils.GetDecimal(txtReinforcePercentBack.Text);
            cri.ReinforceType = ((ReinforceTypeInfo)cboReinforceType.SelectedItem).TypeValue;
            cri.ReinforceSale = ((ReinforceSaleInfo)cboReinforceSale.SelectedItem).TypeValue;
            cri.CancelExpireLen = Utils.GetInt(txtCancelExpireLen.Text);
            cri.CancelPartialType = ((CancelPartialTypeInfo)cboCancelPartialType.SelectedItem).TypeValue;
            cri.PullType = ((KeyvalueInfo)cboPullType.SelectedItem).TypeValue;
            cri.CancelExpireLenUnit = ((KeyvalueInfo)cboCancelExpireLenUnit.SelectedItem).TypeValue;
            cri.AmendPercentBack = Utils.GetDecimal(txtAmendPercentBack.Text);
            cri.CloseGridPosition = Utils.GetInt(txtCloseGridPosition.Text);
            cri.MinTradeAmt = Utils.GetDecimal(txtMinTradeAmt.Text);
            // This check has the same ReinforceTimes + 1 row minimum as in btnSave_Click.
            if (cri.ReinforceType == 3 && chkEnableSuperReinforce.Checked && dgvSRList.Rows.Count < cri.ReinforceTimes + 1)
            {
                BaseProcess.Msg("补仓参考价格使用“首次买入价”补仓，高级补仓规则条数必须大于最大补仓数！");
                return;
            }
            if (chkCloseGridProfit.Checked)
            {
                cri.CloseGridProfit = 1;
            }
            else
            {
                cri.CloseGridProfit = 0;
            }
            if (cri.CancelExpireLen < 1)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("下单超时时长最小为1分钟（在当前时间内，如果未完成成交，将会自动撤回！）"));
                return;
            }
            if (dti != null)
            {
                cri.DepthType = dti.TypeValue;
            }
            else
            {
                cri.DepthType = 0;
            }
            cri.CheckAmt = Utils.GetDecimal(txtCheckAmt.Text);
            if (chkLoopStop.Checked)
            {
                cri.LoopStop = 1;
            }
            else
            {
                cri.LoopStop = 0;
            }
            if (chkEnableEQPriceCheck.Checked)
            {
                cri.EnableEQPriceCheck = 1;
            }
            else
            {
                cri.EnableEQPriceCheck = 0;
            }
            if (cri.ApiCode == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择交易所"));
                cboApiCode.Focus();
                return;
            }
            if (cri.AccountID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择账户"));
                cboAccount.Focus();
                return;
            }
            if (cri.ReinforceSale == 1 && cri.ReinforceType == 1)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("选择“补仓单参与套利”时，补仓参考价必须选择“最后买入价格”"));
                cboReinforceType.Focus();
                return;
            }
            if (cri.BuyTimeLimit <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写监视时长，单位为分钟"));
                txtBuyTimeLimit.Focus();
                return;
            }
            if (cri.BuyPercentLimit >= 100)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("买入降幅不能超过100%"));
                txtBuyPercentLimit.Focus();
                return;
            }
            if (cri.DropPercent >= 100)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("止损比例不能超过100%"));
                txtDropPercent.Focus();
                return;
            }
            if (cri.BuyAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写买入金额"));
                txtBuyAmt.Focus();
                return;
            }
            if (cri.ReinforceTimes < 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("最多补仓次数不能为负，但可为零！"));
                txtReinforceTimes.Focus();
                return;
            }
            // The steps are serialized as in btnSave_Click, so the preview uses the same
            // "feeType:rate:percent:pullback" string.
            if (chkEnableSuperReinforce.Checked)
            {
                cri.ReinforceFeeType = 0;
                cri.ReinforceRate = 0;
                cri.ReinforcePercent = 0;
                cri.ReinforcePercentBack = 0;
                if (dgvSRList.Rows.Count <= 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }
                else
                {
                    string cSR = "";
                    for (int i = 0; i < dgvSRList.Rows.Count; i++)
                    {
                        cSR += dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":"
                            + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ",";
                    }
                    if (cSR.EndsWith(","))
                    {
                        cSR = cSR.Substring(0, cSR.Length - 1);
                    }
                    cri.ReinforceConfigJson = cSR;

                }

            }
            else
            {
                cri.ReinforceConfigJson = "";
                if (cri.ReinforceTimes <= 0)
                {
                    cri.ReinforceRate = 0;
                }
                else if (cri.ReinforcePercent == 0)
                {
                    BaseProcess.Msg("请填写补仓跌幅！");
                    txtReinforcePercent.Focus();
                    return;
                }
            }
            // The rule object is built here and never saved. Closing the preview leaves this form
            // open and unchanged.
            FrmCoinReinnforceGrid fcrg = new FrmCoinReinnforceGrid(cri);
            fcrg.ShowDialog();
        }
        #endregion
    }
}
