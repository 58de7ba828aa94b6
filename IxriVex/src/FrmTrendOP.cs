/*
 * Collects the settings for a trend-trading rule and saves one rule for each selected coin. The
 * constructor fills every combo box with a default choice. The exchange combo drives the account
 * list and clears any chosen coins. The coin picker stores its result array in txtSymbol.Tag, and
 * btnSave_Click reads it back from there. The advanced-reinforce grid and the single reinforce
 * fields are two separate inputs; a checkbox decides which one is enabled and which one is saved.
 * btnSave_Click checks the inputs in a fixed order and stops at the first failure with a localized
 * message.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using ControlLibs;
using DataProcess;
using Entity;
using FuncUtility;

namespace IxriVex
{
    public partial class FrmTrendOP : BaseForm
    {
        public FrmTrendOP()
        {
            // The designer must create the controls before any Bind call touches them.
            this.InitializeComponent();
            // This also refreshes the account combo, so the account list exists before the user
            // acts.
            this.BindApiCode();
            this.BindDeptyType(0);
            this.BindReinforceType(0);
            this.BindCancelPartialType(0);
            this.BindReinforceFeeType(0);
            // 1440 is preselected only if some KLineTypeInfo in the list has that TypeValue;
            // otherwise no preferred item is passed.
            this.BindKLineTypeType(1440);
            this.InitSuperReinforce(null);
            // The designer leaves this checkbox unchecked, so no CheckedChanged event has fired. A
            // direct call is needed to disable the take-profit boxes at start.
            this.chkSellPercentEnabled_CheckedChanged(null, null);
        }

        private void FrmTrendOP_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads a saved advanced-reinforce list into the grid. Each array element becomes one row,
        /// and row order is the order later written to the config string.
        /// </summary>
        private void InitSuperReinforce(CoinReinforceInfo[] ccri)
        {
            // Null and empty are treated the same: the feature is switched off and the grid is
            // left untouched.
            if (ccri != null && ccri.Length > 0)
            {
                this.chkEnableSuperReinforce.Checked = true;
                this.dgvSRList.Rows.Clear();
                for (int i = 0; i < ccri.Length; i++)
                {
                    // Only fee types 0 and 1 have their own label. Any other value keeps the first
                    // label in the visible column, but the raw number still goes into the hidden
                    // column.
                    string typeName = BaseProcess.LocalizeString("按买入金额");
                    if (ccri[i].ReinforceFeeType == 0)
                    {
                        typeName = BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (ccri[i].ReinforceFeeType == 1)
                    {
                        typeName = BaseProcess.LocalizeString("按已购入资产");
                    }
                    // The values must follow the grid's column order: the hidden fee-type value,
                    // the display name, the rate, the percent, then the percent-back.
                    this.dgvSRList.Rows.Add(new object[]{ccri[i].ReinforceFeeType,
                                                         typeName,
                                                         ccri[i].ReinforceRate,
                                                         ccri[i].ReinforcePercent,
                                                         ccri[i].ReinforcePercentBack});
                }
            }
            else
            {
                this.chkEnableSuperReinforce.Checked = false;
            }
        }

        /// <summary>
        /// Fills the exchange combo with the APIs listed under "trend". A placeholder with an empty
        /// ApiCode is put first and preselected, and btnSave_Click and btnSelectCoins_Click treat
        /// it as "no exchange chosen".
        /// </summary>
        private void BindApiCode()
        {
            CoinsApiInfo[] arr = new CoinsApi().GetList("trend");
            CoinsApiInfo c = new CoinsApiInfo();
            c.ApiCode = "";
            c.ApiName = BaseProcess.LocalizeString("选择交易所");

            CoinsApiInfo sv = null;
            // sv starts as null, so the placeholder is always the item passed as the selection.
            if (sv == null) sv = c;
            BaseProcess.FillComboBox(this.cboApiCode, "ApiName", "ApiCode", arr, c, sv);
            this.cboApiCode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the account list whenever the exchange changes. The placeholder account has ID
        /// 0, which btnSave_Click rejects with its AccountID &lt;= 0 check.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string apiCode = ((CoinsApiInfo)this.cboApiCode.SelectedItem).ApiCode;
            CoinsAccount ca = new CoinsAccount();
            CoinsAccountInfo[] arr = null;
            CoinsAccountInfo selectValue = null;

            // With the placeholder exchange selected, arr stays null and only the placeholder
            // account is offered.
            if (apiCode != "")
            {
                arr = ca.GetList(apiCode);
            }

            CoinsAccountInfo c = new CoinsAccountInfo();
            c.ID = 0;
            c.AccountName = BaseProcess.LocalizeString("选择账户");

            if (selectValue == null) selectValue = c;
            BaseProcess.FillComboBox(this.cboAccount, "AccountName", "ID", arr, c, selectValue);
            // Coins are picked per exchange in btnSelectCoins_Click. A new exchange therefore
            // discards the old selection, and btnSave_Click will ask for coins again.
            this.txtSymbol.Tag = null;
            this.txtSymbol.Text = "";
        }

        /// <summary>
        /// Selects the depth-type entry whose TypeValue equals DefaultValue. Values outside 0..4
        /// fall back to 0. If several entries match, the last one wins; if none match, null is
        /// passed as the preferred item.
        /// </summary>
        private void BindDeptyType(int DefaultValue)
        {
            if (DefaultValue < 0 || DefaultValue > 4)
            {
                DefaultValue = 0;
            }
            // Unlike BindApiCode, no placeholder is passed, so the combo holds only real entries.
            DepthTypeInfo[] arr = BaseProcess.GetDepthTypeList();

            DepthTypeInfo selectValue = null;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i].TypeValue == DefaultValue)
                {
                    selectValue = arr[i];
                }
            }
            BaseProcess.FillComboBox(this.cboDepthType, "TypeName", "TypeValue", arr, null, selectValue);
        }

        /// <summary>
        /// Uses the same lookup as BindDeptyType, but only negative values are reset to 0.
        /// </summary>
        private void BindReinforceType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            ReinforceTypeInfo[] arr = BaseProcess.GetReinforceTypeList();
            ReinforceTypeInfo selectValue = null;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i].TypeValue == DefaultValue)
                {
                    selectValue = arr[i];
                }
            }
            BaseProcess.FillComboBox(this.cboReinforceType, "TypeName", "TypeValue", arr, null, selectValue);
        }

        /// <summary>
        /// Uses the same lookup pattern for the partial-cancel type; negatives become 0.
        /// </summary>
        private void BindCancelPartialType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            CancelPartialTypeInfo[] arr = BaseProcess.GetCancelPartialTypeList();
            CancelPartialTypeInfo selectValue = null;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i].TypeValue == DefaultValue)
                {
                    selectValue = arr[i];
                }
            }
            BaseProcess.FillComboBox(this.cboCancelPartialType, "TypeName", "TypeValue", arr, null, selectValue);
        }

        /// <summary>
        /// Uses the same lookup pattern for the single-rule fee type; negatives become 0. This
        /// combo is ignored when advanced reinforce is on.
        /// </summary>
        private void BindReinforceFeeType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            ReinforceFeeTypeInfo[] arr = BaseProcess.GetReinforceFeeTypeList();
            ReinforceFeeTypeInfo selectValue = null;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i].TypeValue == DefaultValue)
                {
                    selectValue = arr[i];
                }
            }
            BaseProcess.FillComboBox(this.cboReinforceFeeType, "TypeName", "TypeValue", arr, null, selectValue);
        }

        /// <summary>
        /// Uses the same lookup pattern for the candle interval; negatives become 0. The
        /// constructor passes 1440 and a template passes its own KlineType.
        /// </summary>
        private void BindKLineTypeType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            KLineTypeInfo[] arr = BaseProcess.GetKLineTypeList();
            KLineTypeInfo selectValue = null;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i].TypeValue == DefaultValue)
                {
                    selectValue = arr[i];
                }
            }
            BaseProcess.FillComboBox(this.cboKLineType, "TypeName", "TypeValue", arr, null, selectValue);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so Esc closes the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Builds one CoinsTrendInfo from the form and saves it for every selected coin. Each
        /// failed check shows a message and returns before anything is written. The order is:
        /// registration, coins, buy indicators and their count, the sell rule, exchange, account,
        /// buy amount, then the reinforce settings.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            // An unregistered copy is stopped here, before any input is read or checked.
            if (!BaseProcess.IsCanUseSoft)
            {
                System.Windows.Forms.MessageBox.Show(
                    BaseProcess.LocalizeString("您还没有注册软件，请先注册！"));
                return;
            }

            CoinsTrendInfo ci = new CoinsTrendInfo();
            CoinsApiInfo cai = ((CoinsApiInfo)this.cboApiCode.SelectedItem);

            ci.ApiCode = cai.ApiCode;

            CoinsAccountInfo cWM = ((CoinsAccountInfo)this.cboAccount.SelectedItem);
            ci.AccountID = cWM.ID;

            DepthTypeInfo dti = (DepthTypeInfo)this.cboDepthType.SelectedItem;

            // Tag is null until the coin picker returns OK, and it is reset to null on each
            // exchange change.
            if (this.txtSymbol.Tag == null)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择币种"));
                return;
            }
            CoinsPriceInfo[] coins = (CoinsPriceInfo[])this.txtSymbol.Tag;
            if (coins == null || coins.Length == 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择币种"));
                return;
            }

            // Utils.GetDecimal and Utils.GetInt turn the text into numbers. The zero checks
            // further down are what reject amounts that are left blank or cannot be parsed.
            ci.BuyAmt = Utils.GetDecimal(this.txtBuyAmt.Text);
            ci.ReinforceRate = Utils.GetDecimal(this.txtReinforceRate.Text);
            
            ci.ReinforceTimes = Utils.GetInt(this.txtReinforceTimes.Text);
            ci.DropPercent = Utils.GetDecimal(this.txtDropPercent.Text);
            ci.ReinforcePercent = Utils.GetDecimal(this.txtReinforcePercent.Text);
            ci.ReinforcePercentBack = Utils.GetDecimal(this.txtReinforcePercentBack.Text);
            // The depth combo can have no item selected if no entry matched its default, so a null
            // selection is saved as 0.
            if (dti != null)
            {
                ci.DepthType = dti.TypeValue;
            }
            else
            {
                ci.DepthType = 0;
            }
            ci.CheckAmt = Utils.GetDecimal(this.txtCheckAmt.Text);
            ci.CancelExpireLen = Utils.GetInt(this.txtCancelExpireLen.Text);
            // These casts assume each combo has a selected item of the matching type.
            ci.ReinforceType= ((ReinforceTypeInfo)this.cboReinforceType.SelectedItem).TypeValue;
            ci.ReinforceSale = 0;
            ci.CancelExpireLen = Utils.GetInt(this.txtCancelExpireLen.Text);
            ci.CancelPartialType = ((CancelPartialTypeInfo)this.cboCancelPartialType.SelectedItem).TypeValue;
            ci.ReinforceFeeType = ((ReinforceFeeTypeInfo)this.cboReinforceFeeType.SelectedItem).TypeValue;
            ci.KlineType = ((KLineTypeInfo)this.cboKLineType.SelectedItem).TypeValue;

            if (this.chkMarketOrderEnabled.Checked)
            {
                ci.MarketOrderEnabled = 1;
            }
            else
            {
                ci.MarketOrderEnabled = 0;
            }

            // The list starts and ends with a comma: MACD plus TD gives ",MACD,TD,". Each name is
            // then wrapped in commas, so btnFillWithTemp can search for ",TD," without matching
            // part of a longer name.
            string buyIndicators = ",";
            if (this.chkBuyIndicatorsMACD.Checked)
            {
                buyIndicators += "MACD,";
            }
            if (this.chkBuyIndicatorsBOLL.Checked)
            {
                buyIndicators += "BOLL,";
            }
            if (this.chkBuyIndicatorsRSI.Checked)
            {
                buyIndicators += "RSI,";
            }
            if (this.chkBuyIndicatorsKDJ.Checked)
            {
                buyIndicators += "KDJ,";
            }
            if (this.chkBuyIndicatorsEMA.Checked)
            {
                buyIndicators += "EMA,";
            }
            if (this.chkBuyIndicatorsTD.Checked)
            {
                buyIndicators += "TD,";
            }

            // The shortest entry, "TD,", makes the length 4. A length of 2 or less therefore means
            // no buy indicator is checked.
            if (buyIndicators.Length <= 2)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择买入指标"));
                return;
            }
            ci.BuyIndicators = buyIndicators;
            ci.BuyIndicatorAmt = Convert.ToInt32(this.txtBuyIndicatorAmt.Value);
            // The buy spinner's designer Minimum is 1, so in practice this check only guards the
            // conversion.
            if (ci.BuyIndicatorAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写买入指标同时满足个数"));
                this.txtBuyIndicatorAmt.Focus();
                return;
            }

            // This is built the same way as buyIndicators, but an empty sell list is allowed here;
            // the combined check below decides.
            string sellIndicators = ",";
            if (this.chkSellIndicatorsMACD.Checked)
            {
                sellIndicators += "MACD,";
            }
            if (this.chkSellIndicatorsBOLL.Checked)
            {
                sellIndicators += "BOLL,";
            }
            if (this.chkSellIndicatorsRSI.Checked)
            {
                sellIndicators += "RSI,";
            }
            if (this.chkSellIndicatorsKDJ.Checked)
            {
                sellIndicators += "KDJ,";
            }
            if (this.chkSellIndicatorsEMA.Checked)
            {
                sellIndicators += "EMA,";
            }
            if (this.chkSellIndicatorsTD.Checked)
            {
                sellIndicators += "TD,";
            }
            ci.SellIndicators = sellIndicators;
            // The sell spinner has no Minimum set in the designer, so 0 can reach this point.
            ci.SellIndicatorAmt = Convert.ToInt32(this.txtSellIndicatorAmt.Value);

            // When take-profit is off, its limits are saved as zero so no leftover text is stored.
            if(this.chkSellPercentEnabled.Checked)
            {
                ci.SellPercentEnabled = 1;
                ci.SellPercentLimit = Utils.GetDecimal(this.txtSellPercentLimit.Text);
                ci.SellPercentBack = Utils.GetDecimal(this.txtSellPercentBack.Text);
            }
            else
            {
                ci.SellPercentEnabled = 0;
                ci.SellPercentLimit = decimal.Zero;
                ci.SellPercentBack = decimal.Zero;
            }

            // A rule needs some way to sell. Either at least one sell indicator with a count above
            // zero, or take-profit switched on with a limit above zero. For example, no sell
            // indicators and take-profit on with limit 0 is rejected; take-profit alone with limit
            // 5 passes.
            if ((ci.SellIndicators.Length <= 2 || ci.SellIndicatorAmt <= 0) && (ci.SellPercentEnabled == 0 || ci.SellPercentLimit <= decimal.Zero))
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请设置卖出指标参数或者止盈涨幅"));
                return;
            }

            // An empty ApiCode means the exchange placeholder is still selected.
            if (ci.ApiCode == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择交易所"));
                this.cboApiCode.Focus();
                return;
            }
            if (ci.AccountID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择账户"));
                this.cboAccount.Focus();
                return;
            }

            if (ci.BuyAmt <= decimal.Zero)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写买入金额"));
                this.txtBuyAmt.Focus();
                return;
            }

            // Advanced mode replaces the single-rule fields, so they are zeroed and all reinforce
            // settings come from the grid.
            if (this.chkEnableSuperReinforce.Checked)
            {
                ci.ReinforceFeeType = 0;
                ci.ReinforceRate = decimal.Zero;
                ci.ReinforcePercent = decimal.Zero;
                ci.ReinforcePercentBack = decimal.Zero;

                if (this.dgvSRList.Rows.Count <= 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }

                // Each row becomes "fee:rate:percent:back", and rows are joined with commas in
                // grid order. Rows (0,150,5,1) and (1,200,8,2) give "0:150:5:1,1:200:8:2". The
                // invariant culture keeps '.' as the decimal mark, so the separators stay
                // unambiguous in any locale.
                string reinforceConfig = "";
                for (int i = 0; i < this.dgvSRList.Rows.Count; i++)
                {
                    reinforceConfig += this.dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":"
                        + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":"
                        + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":"
                        + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ",";
                }
                // Every row adds a trailing comma, so the last one is cut off here.
                if (reinforceConfig.EndsWith(","))
                {
                    reinforceConfig = reinforceConfig.Substring(0, reinforceConfig.Length - 1);
                }
                ci.ReinforceConfigJson = reinforceConfig;
            }
            else
            {
                ci.ReinforceConfigJson = "";
                // With zero reinforce times, the rate is cleared and the rate and pullback checks
                // are skipped.
                if (ci.ReinforceTimes <= 0)
                {
                    ci.ReinforceRate = decimal.Zero;
                }
                else
                {
                    // Fee type 0 needs a rate of at least 100; for example, 80 is rejected and 100
                    // passes.
                    if (ci.ReinforceFeeType == 0 && ci.ReinforceRate < 100)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("按买入金额补仓时，补仓倍率必须大于100%"));
                        this.txtReinforceRate.Focus();
                        return;
                    }

                    // The pullback must stay below half the drop. With a drop of 6, a pullback of
                    // 3 is rejected and 2.9 passes. When the drop is 0 or less, this check does
                    // not apply.
                    if (ci.ReinforcePercent > decimal.Zero && ci.ReinforcePercentBack >= ci.ReinforcePercent / 2)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("补仓跌幅的回调比例必须小于补仓跌幅的一半"));
                        this.txtReinforcePercentBack.Focus();
                        return;
                    }
                }
            }

            CoinsTrend ct = new CoinsTrend();
            int exist = 0;
            int added = 0;

            // The same settings are applied to every coin, and only the coin names change between
            // iterations. A pair that already exists for this exchange and account is skipped and
            // counted in exist; a failed Add is counted in neither total.
            for (int i = 0; i < coins.Length; i++)
            {
                CoinsTrendInfo cti = ci;
                cti.CoinsName = coins[i].CoinName;
                cti.EqualCoinName = coins[i].EqualCoinName;
                if (!ct.IsExisted(cti.ApiCode, cti.AccountID, cti.CoinsName,cti.EqualCoinName))
                {
                    // Each new rule is stored with Status 0.
                    cti.Status = 0;
                    if (ct.Add(cti))
                    {
                        added++;
                    }
                }
                else
                {
                    exist++;
                }
            }

            BaseProcess.Msg(BaseProcess.LocalizeString("成功添加{0}支，忽略重复币{1}支",
                added, exist));

            // The dialog closes with OK even if no coin was added. The message above shows both
            // counts.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Opens the coin picker for the current exchange. The picker is given the current
        /// selection so earlier choices can be preselected. On OK, the result array goes into
        /// txtSymbol.Tag and the symbols are shown joined by ';'.
        /// </summary>
        private void btnSelectCoins_Click(object sender, EventArgs e)
        {
            CoinsApiInfo cai = ((CoinsApiInfo)this.cboApiCode.SelectedItem);
            // The picker needs a real exchange code, so the placeholder is refused.
            if (cai.ApiCode == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择交易所"));
                this.cboApiCode.Focus();
                return;
            }

            CoinsPriceInfo[] coinSel = null;
            if (this.txtSymbol.Tag != null)
            {
                coinSel = (CoinsPriceInfo[])this.txtSymbol.Tag;
            }

            FrmSelectCoins fsc = new FrmSelectCoins(cai.ApiCode, true, "", coinSel, 1);
            if (fsc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CoinsPriceInfo[] cpi2 = fsc.Result;
                this.txtSymbol.Tag = cpi2;
                string s = "";
                // For example, symbols A and B give "A;B;", and the trailing ';' is then removed.
                for (int i = 0; i < cpi2.Length; i++)
                {
                    s += cpi2[i].Symbol + ";";
                }
                if (s.EndsWith(";"))
                {
                    s = s.Substring(0, s.Length - 1);
                }
                this.txtSymbol.Text = s;
            }
        }

        /// <summary>
        /// Switches between the two mutually exclusive reinforce inputs. The grid and its buttons
        /// are enabled only when the box is checked; the single-rule fee type, rate, percent and
        /// percent-back are enabled only when it is not. txtReinforceTimes is not touched and stays
        /// enabled in both modes.
        /// </summary>
        private void chkEnableSuperReinforce_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkEnableSuperReinforce.Checked)
            {
                this.pnlSRBar.Enabled = true;
                this.pnlSRDgv.Enabled = true;
                this.cboReinforceFeeType.Enabled = false;
                this.txtReinforceRate.Enabled = false;
                this.txtReinforcePercent.Enabled = false;
                this.txtReinforcePercentBack.Enabled = false;
            }
            else
            {
                this.pnlSRBar.Enabled = false;
                this.pnlSRDgv.Enabled = false;
                this.cboReinforceFeeType.Enabled = true;
                this.txtReinforceRate.Enabled = true;
                this.txtReinforcePercent.Enabled = true;
                this.txtReinforcePercentBack.Enabled = true;
            }
        }



        /// <summary>
        /// Adds one reinforce step at the end of the grid, so a new step always comes after the
        /// existing ones in the saved config.
        /// </summary>
        private void btnAddSR_Click(object sender, EventArgs e)
        {
            FrmSROP frmCoinSROP = new FrmSROP();
            if (frmCoinSROP.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string typeName = BaseProcess.LocalizeString("按买入金额");
                if (frmCoinSROP.reinforceFeeType == 0)
                {
                    typeName = BaseProcess.LocalizeString("按买入金额");
                }
                else if (frmCoinSROP.reinforceFeeType == 1)
                {
                    typeName = BaseProcess.LocalizeString("按已购入资产");
                }
                // The values must be in grid column order, as in InitSuperReinforce.
                this.dgvSRList.Rows.Add(new object[]{frmCoinSROP.reinforceFeeType,
                                                     typeName, 
                                                     frmCoinSROP.reinforceRate, 
                                                     frmCoinSROP.reinforcePercent,
                                                     frmCoinSROP.reinforcePercentBack});
            }
        }

        /// <summary>
        /// Edits the selected step in place. MultiSelect is off, so at most one row is selected.
        /// Current values are read from the cells and passed to FrmSROP, and on OK each cell is
        /// overwritten at the row index captured before the dialog opened.
        /// </summary>
        private void btnMdySR_Click(object sender, EventArgs e)
        {
            if (this.dgvSRList.SelectedRows != null && this.dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.dgvSRList.SelectedRows[0];
                // The cells hold values put there by InitSuperReinforce or the add and edit
                // handlers, and they are converted back through their string form.
                int priceType = Utils.GetInt(dr.Cells["ReinforceFeeTypeValue"].Value.ToString());
                decimal reinforceRate = Utils.GetDecimal(dr.Cells["sReinforceRate"].Value.ToString());
                decimal reinforcePercent = Utils.GetDecimal(dr.Cells["sReinforcePercent"].Value.ToString());
                decimal reinforcePercentBack = Utils.GetDecimal(dr.Cells["sReinforcePercentBack"].Value.ToString());
                int index = dr.Index;

                FrmSROP frmCoinSROP = new FrmSROP(priceType, reinforceRate, reinforcePercent, reinforcePercentBack);
                if (frmCoinSROP.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string typeName = BaseProcess.LocalizeString("按买入金额");
                    if (frmCoinSROP.reinforceFeeType == 0)
                    {
                        typeName = BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (frmCoinSROP.reinforceFeeType == 1)
                    {
                        typeName = BaseProcess.LocalizeString("按已购入资产");
                    }
                    this.dgvSRList.Rows[index].Cells["ReinforceFeeTypeValue"].Value = frmCoinSROP.reinforceFeeType;
                    this.dgvSRList.Rows[index].Cells["sReinforceFeeType"].Value = typeName;
                    this.dgvSRList.Rows[index].Cells["sReinforceRate"].Value = frmCoinSROP.reinforceRate;
                    this.dgvSRList.Rows[index].Cells["sReinforcePercent"].Value = frmCoinSROP.reinforcePercent;
                    this.dgvSRList.Rows[index].Cells["sReinforcePercentBack"].Value = frmCoinSROP.reinforcePercentBack;
                }
            }
        }

        /// <summary>
        /// Removes the selected step. Later steps move up one place in the saved order.
        /// </summary>
        private void btnDeleteSR_Click(object sender, EventArgs e)
        {
            if (this.dgvSRList.SelectedRows != null && this.dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.dgvSRList.SelectedRows[0];
                this.dgvSRList.Rows.RemoveAt(dr.Index);
            }
        }

        /// <summary>
        /// Copies a chosen template into the form. It fills the numeric fields, indicator
        /// checkboxes, market-order flag, combo selections and the advanced-reinforce grid. The
        /// exchange, account, coins and buy amount are left alone, and the final message asks the
        /// user to set the buy amount.
        /// </summary>
        private void btnFillWithTemp_Click(object sender, EventArgs e)
        {
            FrmTrendTemplateSelect ftts = new FrmTrendTemplateSelect();
            if (ftts.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CoinsTrendTemplateInfo ti = ftts.Result;
                // A result whose ID is 0 or less is ignored and leaves the form unchanged.
                if (ti.ID > 0)
                {
                    this.txtSellPercentLimit.Text = ti.SellPercentLimit.ToString();
                    this.txtSellPercentBack.Text = ti.SellPercentBack.ToString();
                    this.txtReinforceTimes.Text = ti.ReinforceTimes.ToString();
                    this.txtDropPercent.Text = ti.DropPercent.ToString();
                    this.txtReinforceRate.Text = ti.ReinforceRate.ToString();
                    this.txtReinforcePercent.Text = ti.ReinforcePercent.ToString();
                    this.txtReinforcePercentBack.Text = ti.ReinforcePercentBack.ToString();
                    this.txtCheckAmt.Text = ti.CheckAmt.ToString();
                    this.txtCancelExpireLen.Text = ti.CancelExpireLen.ToString();
                    // The spinners use Value rather than Text, so the counts are cast to decimal.
                    this.txtBuyIndicatorAmt.Value = (decimal)ti.BuyIndicatorAmt;
                    this.txtSellIndicatorAmt.Value = (decimal)ti.SellIndicatorAmt;
                    if (ti.SellPercentEnabled == 1)
                    {
                        this.chkSellPercentEnabled.Checked = true;
                    }
                    else
                    {
                        this.chkSellPercentEnabled.Checked = false;
                    }
                    // The commas on both sides match the ",NAME," format built in btnSave_Click. A
                    // template saved from this form can therefore be read back box by box.
                    if (ti.BuyIndicators.IndexOf(",MACD,") != -1)
                    {
                        this.chkBuyIndicatorsMACD.Checked = true;
                    }
                    else
                    {
                        this.chkBuyIndicatorsMACD.Checked = false;
                    }
                    if (ti.BuyIndicators.IndexOf(",BOLL,") != -1)
                    {
                        this.chkBuyIndicatorsBOLL.Checked = true;
                    }
                    else
                    {
                        this.chkBuyIndicatorsBOLL.Checked = false;
                    }
                    if (ti.BuyIndicators.IndexOf(",RSI,") != -1)
                    {
                        this.chkBuyIndicatorsRSI.Checked = true;
                    }
                    else
                    {
                        this.chkBuyIndicatorsRSI.Checked = false;
                    }
                    if (ti.BuyIndicators.IndexOf(",KDJ,") != -1)
                    {
                        this.chkBuyIndicatorsKDJ.Checked = true;
                    }
                    else
                    {
                        this.chkBuyIndicatorsKDJ.Checked = false;
                    }
                    if (ti.BuyIndicators.IndexOf(",EMA,") != -1)
                    {
                        this.chkBuyIndicatorsEMA.Checked = true;
                    }
                    else
                    {
                        this.chkBuyIndicatorsEMA.Checked = false;
                    }
                    if (ti.BuyIndicators.IndexOf(",TD,") != -1)
                    {
                        this.chkBuyIndicatorsTD.Checked = true;
                    }
                    else
                    {
                        this.chkBuyIndicatorsTD.Checked = false;
                    }
                    if (ti.SellIndicators.IndexOf(",MACD,") != -1)
                    {
                        this.chkSellIndicatorsMACD.Checked = true;
                    }
                    else
                    {
                        this.chkSellIndicatorsMACD.Checked = false;
                    }
                    if (ti.SellIndicators.IndexOf(",BOLL,") != -1)
                    {
                        this.chkSellIndicatorsBOLL.Checked = true;
                    }
                    else
                    {
                        this.chkSellIndicatorsBOLL.Checked = false;
                    }
                    if (ti.SellIndicators.IndexOf(",RSI,") != -1)
                    {
                        this.chkSellIndicatorsRSI.Checked = true;
                    }
                    else
                    {
                        this.chkSellIndicatorsRSI.Checked = false;
                    }
                    if (ti.SellIndicators.IndexOf(",KDJ,") != -1)
                    {
                        this.chkSellIndicatorsKDJ.Checked = true;
                    }
                    else
                    {
                        this.chkSellIndicatorsKDJ.Checked = false;
                    }
                    if (ti.SellIndicators.IndexOf(",EMA,") != -1)
                    {
                        this.chkSellIndicatorsEMA.Checked = true;
                    }
                    else
                    {
                        this.chkSellIndicatorsEMA.Checked = false;
                    }
                    if (ti.SellIndicators.IndexOf(",TD,") != -1)
                    {
                        this.chkSellIndicatorsTD.Checked = true;
                    }
                    else
                    {
                        this.chkSellIndicatorsTD.Checked = false;
                    }

                    if (ti.MarketOrderEnabled == 1)
                    {
                        this.chkMarketOrderEnabled.Checked = true;
                    }
                    else
                    {
                        this.chkMarketOrderEnabled.Checked = false;
                    }

                    // Re-binding selects the template's values, using the same clamping rules as
                    // at start-up.
                    this.BindDeptyType(ti.DepthType);
                    this.BindReinforceType(ti.ReinforceType);
                    this.BindCancelPartialType(ti.CancelPartialType);
                    this.BindReinforceFeeType(ti.ReinforceFeeType);
                    this.BindKLineTypeType(ti.KlineType);
                    // A null or empty template config switches advanced reinforce off; otherwise
                    // the grid is filled and the box is checked.
                    this.InitSuperReinforce(ti.ReinforceConfig);
                    // This makes the take-profit boxes match the checkbox state that was just set,
                    // even if its Checked value did not change.
                    this.chkSellPercentEnabled_CheckedChanged(null, null);

                    BaseProcess.Msg(BaseProcess.LocalizeString("使用模板填充成功，“买入金额”请自选设定！"));
                }
            }
        }

        /// <summary>
        /// Enables the take-profit limit and pullback boxes only while the checkbox is on. When it
        /// is off, btnSave_Click also ignores both values and saves them as zero.
        /// </summary>
        private void chkSellPercentEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSellPercentEnabled.Checked)
            {
                this.txtSellPercentLimit.Enabled = true;
                this.txtSellPercentBack.Enabled = true;
            }
            else
            {
                this.txtSellPercentLimit.Enabled = false;
                this.txtSellPercentBack.Enabled = false;
            }
        }
    }
}
