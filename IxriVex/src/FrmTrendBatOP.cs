/*
 * Backs a modal dialog that collects one set of trend-trading rule values and applies them in bulk
 * through CoinsTrend.UpdateBat. On load, each drop-down is filled from BaseProcess lists, and
 * choosing an exchange refills the account and quote-coin lists. The user either types the flat
 * reinforce fields or builds an ordered table of reinforce steps, and a checkbox switches between
 * the two. A template can prefill most fields. Saving reads every control into one CoinsTrendInfo,
 * validates it in a fixed order, and closes with DialogResult.OK only after the update has run.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;

using FuncUtility;
using DataProcess;
using Entity;
using ControlLibs;

using Newtonsoft.Json;

namespace IxriVex
{
    public partial class FrmTrendBatOP : BaseForm
    {
        public FrmTrendBatOP()
        {
            InitializeComponent();
        }

        #region 初始赋值

        /// <summary>
        /// Fills the drop-downs before anything reads them, because the save handler casts each
        /// SelectedItem. BindApiCode also fills the account and quote-coin lists through the
        /// exchange change handler.
        /// </summary>
        private void FrmTrendBatOP_Load(object sender, EventArgs e)
        {
            BindApiCode();
            BindDeptyType(0);
            BindReinforceType(0);
            BindCancelPartialType(0);
            BindReinforceFeeType(0);
            // 1440 is passed as the default TypeValue for the K-line list; if no item has that
            // value, no default item is chosen.
            BindKLineTypeType(1440);

            // With null, this only unchecks the advanced-reinforce box and leaves the grid rows
            // alone.
            InitSuperReinforce(null);
            // Called directly so the enabled state of the take-profit boxes matches the checkbox,
            // since nothing has raised CheckedChanged yet.
            chkSellPercentEnabled_CheckedChanged(null, null);
        }

        /// <summary>
        /// Loads advanced reinforce steps into the grid, one row per array element, keeping the
        /// array order. A null or empty array only unchecks the checkbox and does not clear
        /// existing rows.
        /// </summary>
        private void InitSuperReinforce(CoinReinforceInfo[] ccri)
        {
            if (ccri != null && ccri.Length > 0)
            {
                chkEnableSuperReinforce.Checked = true;
                dgvSRList.Rows.Clear();
                for (int i = 0; i < ccri.Length; i++)
                {
                    // A fee type other than 0 or 1 keeps this buy-amount label, but its raw number
                    // is still stored in the hidden column.
                    string sReinforceFeeType = BaseProcess.LocalizeString("按买入金额");
                    if (ccri[i].ReinforceFeeType == 0)
                    {
                        sReinforceFeeType = BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (ccri[i].ReinforceFeeType == 1)
                    {
                        sReinforceFeeType = BaseProcess.LocalizeString("按已购入资产");
                    }
                    // The argument order must match the grid's column order: hidden numeric fee
                    // type, display label, rate, drop percent, pullback percent. The save handler
                    // reads the hidden first column back by name.
                    dgvSRList.Rows.Add(ccri[i].ReinforceFeeType, sReinforceFeeType, ccri[i].ReinforceRate, ccri[i].ReinforcePercent, ccri[i].ReinforcePercentBack);
                }
            }
            else
            {
                chkEnableSuperReinforce.Checked = false;
            }
        }

        /// <summary>
        /// Finds the list entry whose TypeValue equals DefaultValue and passes it as the selection.
        /// Values outside 0..4 are treated as 0. If several entries match, the last one wins, and
        /// if none match, null is passed.
        /// </summary>
        private void BindDeptyType(int DefaultValue)
        {
            if (DefaultValue < 0 || DefaultValue > 4) DefaultValue = 0;
            DepthTypeInfo[] arrdt = BaseProcess.GetDepthTypeList();
            DepthTypeInfo dtDefault = null;
            for (int i = 0; i < arrdt.Length; i++)
            {
                if (arrdt[i].TypeValue == DefaultValue)
                {
                    dtDefault = arrdt[i];
                }
            }
            BaseProcess.FillComboBox(cboDepthType, "TypeName", "TypeValue", arrdt, null, dtDefault);
        }

        /// <summary>
        /// Same lookup as BindDeptyType, except that only negative values are reset to 0. There is
        /// no upper limit.
        /// </summary>
        private void BindReinforceType(int DefaultValue)
        {
            if (DefaultValue < 0) DefaultValue = 0;
            ReinforceTypeInfo[] arrdt = BaseProcess.GetReinforceTypeList();
            ReinforceTypeInfo dtDefault = null;
            for (int i = 0; i < arrdt.Length; i++)
            {
                if (arrdt[i].TypeValue == DefaultValue)
                {
                    dtDefault = arrdt[i];
                }
            }
            BaseProcess.FillComboBox(cboReinforceType, "TypeName", "TypeValue", arrdt, null, dtDefault);
        }

        /// <summary>
        /// Same lookup pattern; a negative default becomes 0.
        /// </summary>
        private void BindCancelPartialType(int DefaultValue)
        {
            if (DefaultValue < 0) DefaultValue = 0;
            CancelPartialTypeInfo[] arrdt = BaseProcess.GetCancelPartialTypeList();
            CancelPartialTypeInfo dtDefault = null;
            for (int i = 0; i < arrdt.Length; i++)
            {
                if (arrdt[i].TypeValue == DefaultValue)
                {
                    dtDefault = arrdt[i];
                }
            }
            BaseProcess.FillComboBox(cboCancelPartialType, "TypeName", "TypeValue", arrdt, null, dtDefault);
        }

        /// <summary>
        /// Same lookup pattern for the flat reinforce fee type drop-down; a negative default
        /// becomes 0.
        /// </summary>
        private void BindReinforceFeeType(int DefaultValue)
        {
            if (DefaultValue < 0) DefaultValue = 0;
            ReinforceFeeTypeInfo[] arrdt = BaseProcess.GetReinforceFeeTypeList();
            ReinforceFeeTypeInfo dtDefault = null;
            for (int i = 0; i < arrdt.Length; i++)
            {
                if (arrdt[i].TypeValue == DefaultValue)
                {
                    dtDefault = arrdt[i];
                }
            }
            BaseProcess.FillComboBox(cboReinforceFeeType, "TypeName", "TypeValue", arrdt, null, dtDefault);
        }

        /// <summary>
        /// Same lookup pattern for the K-line drop-down; a negative default becomes 0.
        /// </summary>
        private void BindKLineTypeType(int DefaultValue)
        {
            if (DefaultValue < 0) DefaultValue = 0;
            KLineTypeInfo[] arrdt = BaseProcess.GetKLineTypeList();
            KLineTypeInfo dtDefault = null;
            for (int i = 0; i < arrdt.Length; i++)
            {
                if (arrdt[i].TypeValue == DefaultValue)
                {
                    dtDefault = arrdt[i];
                }
            }
            BaseProcess.FillComboBox(cboKLineType, "TypeName", "TypeValue", arrdt, null, dtDefault);
        }

        private void BindApiCode()
        {
            // Only exchanges returned for the "trend" key are listed.
            CoinsApiInfo[] arrApi = new CoinsApi().GetList("trend");

            // The placeholder has an empty ApiCode. Both the account binding and the save check
            // treat an empty code as "no exchange chosen".
            CoinsApiInfo apiDefault = new CoinsApiInfo();
            apiDefault.ApiCode = "";
            apiDefault.ApiName = BaseProcess.LocalizeString("选择交易所");

            CoinsApiInfo curSelected = null;
            if (curSelected == null) curSelected = apiDefault;

            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", arrApi, apiDefault, curSelected);
            // Called by hand so the account and quote-coin lists match the exchange selected at
            // startup.
            cboApiCode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the account list for the selected exchange and then the quote-coin list. With
        /// the placeholder selected, arracc stays null and only the ID 0 placeholder is offered,
        /// which the save handler rejects through its AccountID &lt;= 0 check.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;

            CoinsAccount da = new CoinsAccount();

            CoinsAccountInfo[] arracc = null;
            CoinsAccountInfo curSelectedAcc = null;

            if (ApiCode != "")
            {
                arracc = da.GetList(ApiCode);
            }

            CoinsAccountInfo accDef = new CoinsAccountInfo();
            accDef.ID = 0;
            accDef.AccountName = BaseProcess.LocalizeString("选择账户");

            if (curSelectedAcc == null) curSelectedAcc = accDef;

            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", arracc, accDef, curSelectedAcc);

            BindEqualCoins();
        }

        /// <summary>
        /// Replaces the quote-coin items with those returned for the selected exchange, or empties
        /// the list for the placeholder. No item is selected afterwards, so the save handler reads
        /// cboEqualCoin.Text as whatever the user picks, or empty.
        /// </summary>
        private void BindEqualCoins()
        {
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            if (ApiCode != "")
            {
                cboEqualCoin.Items.Clear();
                string[] eCoins = new CoinsPrice().GetEqualList(ApiCode);
                for (int i = 0; i < eCoins.Length; i++)
                {
                    cboEqualCoin.Items.Add(eCoins[i]);
                }
            }
            else
            {
                cboEqualCoin.Items.Clear();
            }
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Builds one CoinsTrendInfo from the controls and applies it with UpdateBat. Each failed
        /// check shows a message and returns without closing. The checks run in this order:
        /// registration, buy indicators and their count, sell conditions, exchange, account, buy
        /// amount, then the reinforce rules.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!BaseProcess.IsCanUseSoft)
            {
                MessageBox.Show(BaseProcess.LocalizeString("您还没有注册软件，请先注册！"));
                return;
            }

            CoinsTrendInfo cti = new CoinsTrendInfo();

            CoinsApiInfo api = (CoinsApiInfo)cboApiCode.SelectedItem;
            cti.ApiCode = api.ApiCode;

            CoinsAccountInfo acc = (CoinsAccountInfo)cboAccount.SelectedItem;
            cti.AccountID = acc.ID;

            DepthTypeInfo depth = (DepthTypeInfo)cboDepthType.SelectedItem;

            cti.EqualCoinName = cboEqualCoin.Text;
            cti.BuyAmt = Utils.GetDecimal(txtBuyAmt.Text);
            cti.ReinforceRate = Utils.GetDecimal(txtReinforceRate.Text);
            cti.ReinforceTimes = Utils.GetInt(txtReinforceTimes.Text);
            cti.DropPercent = Utils.GetDecimal(txtDropPercent.Text);
            cti.ReinforcePercent = Utils.GetDecimal(txtReinforcePercent.Text);
            cti.ReinforcePercentBack = Utils.GetDecimal(txtReinforcePercentBack.Text);
            // A null depth selection is stored as type 0.
            if (depth != null) cti.DepthType = depth.TypeValue;
            else cti.DepthType = 0;
            cti.CheckAmt = Utils.GetDecimal(txtCheckAmt.Text);
            cti.CancelExpireLen = Utils.GetInt(txtCancelExpireLen.Text);
            cti.ReinforceType = ((ReinforceTypeInfo)cboReinforceType.SelectedItem).TypeValue;
            #region 已过期的属性，赋为0
            // ReinforceSale is written as 0 on every save.
            cti.ReinforceSale = 0;                              //已过期
            #endregion
            cti.CancelExpireLen = Utils.GetInt(txtCancelExpireLen.Text);
            cti.CancelPartialType = ((CancelPartialTypeInfo)cboCancelPartialType.SelectedItem).TypeValue;
            cti.ReinforceFeeType = ((ReinforceFeeTypeInfo)cboReinforceFeeType.SelectedItem).TypeValue;
            cti.KlineType = ((KLineTypeInfo)cboKLineType.SelectedItem).TypeValue;
            if (chkMarketOrderEnabled.Checked) cti.MarketOrderEnabled = 1;
            else cti.MarketOrderEnabled = 0;

            //买入技术指标
            string BuyIndicators = ",";
            // Each checked indicator is appended as "NAME," after a leading comma, for example
            // ",MACD,RSI,". Every name is therefore enclosed by commas, which is the form
            // btnFillWithTemp_Click searches for with IndexOf(",MACD,").
            if (this.chkBuyIndicatorsMACD.Checked) BuyIndicators += "MACD,";
            if (this.chkBuyIndicatorsBOLL.Checked) BuyIndicators += "BOLL,";
            if (this.chkBuyIndicatorsRSI.Checked) BuyIndicators += "RSI,";
            if (this.chkBuyIndicatorsKDJ.Checked) BuyIndicators += "KDJ,";
            if (this.chkBuyIndicatorsEMA.Checked) BuyIndicators += "EMA,";
            if (this.chkBuyIndicatorsTD.Checked) BuyIndicators += "TD,";
            // The string is only "," (length 1) when no box is checked. The shortest real value,
            // ",TD,", has length 4.
            if (BuyIndicators.Length <= 2)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择买入指标"));
                return;
            }
            else
            {
                cti.BuyIndicators = BuyIndicators;
            }
            // The numeric control's Value is a decimal and is converted to an int count.
            cti.BuyIndicatorAmt = Convert.ToInt32(this.txtBuyIndicatorAmt.Value);
            if (cti.BuyIndicatorAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写买入指标同时满足个数"));
                txtBuyIndicatorAmt.Focus();
                return;
            }

            //卖出技术指标
            string SellIndicators = ",";
            // Built in the same comma-enclosed form as the buy list, but an empty sell list is
            // allowed here and judged together with the take-profit settings below.
            if (this.chkSellIndicatorsMACD.Checked) SellIndicators += "MACD,";
            if (this.chkSellIndicatorsBOLL.Checked) SellIndicators += "BOLL,";
            if (this.chkSellIndicatorsRSI.Checked) SellIndicators += "RSI,";
            if (this.chkSellIndicatorsKDJ.Checked) SellIndicators += "KDJ,";
            if (this.chkSellIndicatorsEMA.Checked) SellIndicators += "EMA,";
            if (this.chkSellIndicatorsTD.Checked) SellIndicators += "TD,";
            cti.SellIndicators = SellIndicators;
            cti.SellIndicatorAmt = Convert.ToInt32(this.txtSellIndicatorAmt.Value);

            // When take-profit is off, its limit and pullback are saved as 0, whatever the
            // disabled boxes contain.
            if (this.chkSellPercentEnabled.Checked)
            {
                cti.SellPercentEnabled = 1;
                cti.SellPercentLimit = Utils.GetDecimal(txtSellPercentLimit.Text);
                cti.SellPercentBack = Utils.GetDecimal(txtSellPercentBack.Text);
            }
            else
            {
                cti.SellPercentEnabled = 0;
                cti.SellPercentLimit = 0;
                cti.SellPercentBack = 0;
            }

            // Rejects only when both ways to sell are missing. Example: no sell indicator checked,
            // take-profit enabled with limit 5 passes; take-profit off with no indicators fails.
            // Indicators with a count of 0 also count as missing.
            if ((cti.SellIndicators.Length <= 2 || cti.SellIndicatorAmt <= 0)
                && (cti.SellPercentEnabled == 0 || cti.SellPercentLimit <= 0))
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请设置卖出指标参数或者止盈涨幅"));
                return;
            }

            if (cti.ApiCode == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择交易所"));
                cboApiCode.Focus();
                return;
            }

            if (cti.AccountID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择账户"));
                cboAccount.Focus();
                return;
            }

            if (cti.BuyAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写买入金额"));
                txtBuyAmt.Focus();
                return;
            }

            // Advanced mode clears the flat reinforce fields, so only the step table carries
            // reinforce settings.
            if (chkEnableSuperReinforce.Checked)
            {
                cti.ReinforceFeeType = 0;
                cti.ReinforceRate = 0;
                cti.ReinforcePercent = 0;
                cti.ReinforcePercentBack = 0;

                if (dgvSRList.Rows.Count <= 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }

                // Each row becomes "feeType:rate:percent:back", and rows are joined by commas in
                // grid order. For rows (0,150,3,1) and (1,200,5,1.5) the result is
                // "0:150:3:1,1:200:5:1.5". InvariantCulture keeps '.' as the decimal point
                // whatever the machine locale is.
                string sReinforceConfig = "";

                for (int i = 0; i < dgvSRList.Rows.Count; i++)
                {
                    sReinforceConfig += dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":";
                    sReinforceConfig += Convert.ToString(dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":";
                    sReinforceConfig += Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":";
                    sReinforceConfig += Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ",";
                }
                // Drops the comma left after the last row.
                if (sReinforceConfig.EndsWith(","))
                {
                    sReinforceConfig = sReinforceConfig.Substring(0, sReinforceConfig.Length - 1);
                }
                // This field receives the delimited string built above, not a JSON document.
                cti.ReinforceConfigJson = sReinforceConfig;
            }
            else
            {
                // Flat mode stores an empty step string.
                cti.ReinforceConfigJson = "";
                #region 补仓规则
                // With zero or negative reinforce times, the rate is forced to 0 and the other
                // reinforce checks are skipped.
                if (cti.ReinforceTimes <= 0)
                {
                    cti.ReinforceRate = 0;
                }
                else
                {
                    // In buy-amount mode (fee type 0), a rate below 100 is rejected. Exactly 100
                    // passes.
                    if (cti.ReinforceFeeType == 0 && cti.ReinforceRate < 100)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("按买入金额补仓时，补仓倍率必须大于100%"));
                        txtReinforceRate.Focus();
                        return;
                    }

                    // The pullback must be strictly less than half the drop. For example, a drop
                    // of 4 allows a pullback below 2, and 2 itself is rejected. A drop of 0 skips
                    // this check.
                    if (cti.ReinforcePercent > 0 && cti.ReinforcePercentBack >= cti.ReinforcePercent / 2)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("补仓跌幅的回调比例必须小于补仓跌幅的一半"));
                        txtReinforcePercentBack.Focus();
                        return;
                    }
                }
                #endregion
            }

            // The returned count is shown to the user before the dialog closes with OK.
            int udtCnt = new CoinsTrend().UpdateBat(cti);
            BaseProcess.Msg(BaseProcess.LocalizeString("批量修改{0}个", udtCnt));
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Keeps the two reinforce inputs mutually exclusive. Checked enables the step toolbar and
        /// grid and disables the four flat fields; unchecked does the reverse.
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
        /// Opens the step editor and, on OK, appends a row from its public fields. The new row
        /// becomes the last step.
        /// </summary>
        private void btnAddSR_Click(object sender, EventArgs e)
        {
            FrmSROP ffrm = new FrmSROP();
            if (ffrm.ShowDialog() == DialogResult.OK)
            {
                // Same labelling rule as InitSuperReinforce: only fee type 1 gets the held-assets
                // label.
                string sReinforceFeeType = BaseProcess.LocalizeString("按买入金额");
                if (ffrm.reinforceFeeType == 0)
                {
                    sReinforceFeeType = BaseProcess.LocalizeString("按买入金额");
                }
                else if (ffrm.reinforceFeeType == 1)
                {
                    sReinforceFeeType = BaseProcess.LocalizeString("按已购入资产");
                }
                dgvSRList.Rows.Add(ffrm.reinforceFeeType, sReinforceFeeType, ffrm.reinforceRate, ffrm.reinforcePercent, ffrm.reinforcePercentBack);
            }
        }

        /// <summary>
        /// Edits the selected step in place. The grid uses single full-row selection, so at most
        /// one row is selected and nothing happens with none.
        /// </summary>
        private void btnMdySR_Click(object sender, EventArgs e)
        {
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvSRList.SelectedRows[0];

                // Cell values are turned into strings and parsed back, so the editor opens with
                // the row's current numbers.
                int xReinforceFeeType = Utils.GetInt(row.Cells["ReinforceFeeTypeValue"].Value.ToString());
                decimal xReinforceRate = Utils.GetDecimal(row.Cells["sReinforceRate"].Value.ToString());
                decimal xReinforcePercent = Utils.GetDecimal(row.Cells["sReinforcePercent"].Value.ToString());
                decimal xReinforcePercentBack = Utils.GetDecimal(row.Cells["sReinforcePercentBack"].Value.ToString());

                // The index is saved before the modal editor opens so the result is written back
                // to the same row.
                int curIndex = row.Index;
                FrmSROP ffrm = new FrmSROP(xReinforceFeeType, xReinforceRate, xReinforcePercent, xReinforcePercentBack);
                if (ffrm.ShowDialog() == DialogResult.OK)
                {
                    string sReinforceFeeType = BaseProcess.LocalizeString("按买入金额");
                    if (ffrm.reinforceFeeType == 0)
                    {
                        sReinforceFeeType = BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (ffrm.reinforceFeeType == 1)
                    {
                        sReinforceFeeType = BaseProcess.LocalizeString("按已购入资产");
                    }

                    dgvSRList.Rows[curIndex].Cells["ReinforceFeeTypeValue"].Value = ffrm.reinforceFeeType;
                    dgvSRList.Rows[curIndex].Cells["sReinforceFeeType"].Value = sReinforceFeeType;
                    dgvSRList.Rows[curIndex].Cells["sReinforceRate"].Value = ffrm.reinforceRate;
                    dgvSRList.Rows[curIndex].Cells["sReinforcePercent"].Value = ffrm.reinforcePercent;
                    dgvSRList.Rows[curIndex].Cells["sReinforcePercentBack"].Value = ffrm.reinforcePercentBack;
                }
            }
        }

        /// <summary>
        /// Removes the selected row. Later rows move up one place, and their order is the order the
        /// save handler writes.
        /// </summary>
        private void btnDeleteSR_Click(object sender, EventArgs e)
        {
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvSRList.SelectedRows[0];
                dgvSRList.Rows.RemoveAt(row.Index);
            }
        }

        /// <summary>
        /// Copies a chosen template's settings into the form. Only a result with ID &gt; 0 is
        /// applied. Exchange, account, quote coin and buy amount are left as they are, and the
        /// closing message asks the user to set the buy amount.
        /// </summary>
        private void btnFillWithTemp_Click(object sender, EventArgs e)
        {
            FrmTrendTemplateSelect frm = new FrmTrendTemplateSelect();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                CoinsTrendTemplateInfo dtt = frm.Result;

                if (dtt.ID > 0)
                {
                    // Decimals are written with ToString(), which uses the current culture's
                    // number format.
                    txtSellPercentLimit.Text = dtt.SellPercentLimit.ToString();
                    txtSellPercentBack.Text = dtt.SellPercentBack.ToString();
                    txtReinforceTimes.Text = dtt.ReinforceTimes.ToString();
                    txtDropPercent.Text = dtt.DropPercent.ToString();
                    txtReinforceRate.Text = dtt.ReinforceRate.ToString();
                    txtReinforcePercent.Text = dtt.ReinforcePercent.ToString();
                    txtReinforcePercentBack.Text = dtt.ReinforcePercentBack.ToString();
                    txtCheckAmt.Text = dtt.CheckAmt.ToString();
                    txtCancelExpireLen.Text = dtt.CancelExpireLen.ToString();
                    // The indicator counts go into the numeric up-down controls, which are limited
                    // to at most 6.
                    txtBuyIndicatorAmt.Value = (decimal)dtt.BuyIndicatorAmt;
                    txtSellIndicatorAmt.Value = (decimal)dtt.SellIndicatorAmt;

                    if (dtt.SellPercentEnabled == 1)
                    {
                        chkSellPercentEnabled.Checked = true;
                    }
                    else
                    {
                        chkSellPercentEnabled.Checked = false;
                    }

                    // Each indicator box is set by searching for the comma-enclosed name, the same
                    // form btnSave_Click writes.
                    if (dtt.BuyIndicators.IndexOf(",MACD,") != -1)
                    {
                        chkBuyIndicatorsMACD.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsMACD.Checked = false;
                    }

                    if (dtt.BuyIndicators.IndexOf(",BOLL,") != -1)
                    {
                        chkBuyIndicatorsBOLL.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsBOLL.Checked = false;
                    }

                    if (dtt.BuyIndicators.IndexOf(",RSI,") != -1)
                    {
                        chkBuyIndicatorsRSI.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsRSI.Checked = false;
                    }

                    if (dtt.BuyIndicators.IndexOf(",KDJ,") != -1)
                    {
                        chkBuyIndicatorsKDJ.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsKDJ.Checked = false;
                    }

                    if (dtt.BuyIndicators.IndexOf(",EMA,") != -1)
                    {
                        chkBuyIndicatorsEMA.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsEMA.Checked = false;
                    }

                    if (dtt.BuyIndicators.IndexOf(",TD,") != -1)
                    {
                        chkBuyIndicatorsTD.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsTD.Checked = false;
                    }

                    if (dtt.SellIndicators.IndexOf(",MACD,") != -1)
                    {
                        chkSellIndicatorsMACD.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsMACD.Checked = false;
                    }

                    if (dtt.SellIndicators.IndexOf(",BOLL,") != -1)
                    {
                        chkSellIndicatorsBOLL.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsBOLL.Checked = false;
                    }

                    if (dtt.SellIndicators.IndexOf(",RSI,") != -1)
                    {
                        chkSellIndicatorsRSI.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsRSI.Checked = false;
                    }

                    if (dtt.SellIndicators.IndexOf(",KDJ,") != -1)
                    {
                        chkSellIndicatorsKDJ.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsKDJ.Checked = false;
                    }

                    if (dtt.SellIndicators.IndexOf(",EMA,") != -1)
                    {
                        chkSellIndicatorsEMA.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsEMA.Checked = false;
                    }

                    if (dtt.SellIndicators.IndexOf(",TD,") != -1)
                    {
                        chkSellIndicatorsTD.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsTD.Checked = false;
                    }

                    if (dtt.MarketOrderEnabled == 1) chkMarketOrderEnabled.Checked = true;
                    else chkMarketOrderEnabled.Checked = false;

                    // Rebinding with the template's values re-selects the matching entry through
                    // the same lookup used on load.
                    BindDeptyType(dtt.DepthType);
                    BindReinforceType(dtt.ReinforceType);
                    BindCancelPartialType(dtt.CancelPartialType);
                    BindReinforceFeeType(dtt.ReinforceFeeType);
                    BindKLineTypeType(dtt.KlineType);
                    // A template without step entries unchecks the advanced-reinforce box but
                    // keeps any rows already in the grid.
                    InitSuperReinforce(dtt.ReinforceConfig);
                    // Re-syncs the take-profit boxes in case setting Checked above did not change
                    // its value and so raised no event.
                    chkSellPercentEnabled_CheckedChanged(null, null);
                    BaseProcess.Msg(BaseProcess.LocalizeString("使用模板填充成功，“买入金额”请自选设定！"));
                }
            }
        }

        /// <summary>
        /// Enables or disables the take-profit limit and pullback boxes together. The save handler
        /// ignores their text while the box is unchecked.
        /// </summary>
        private void chkSellPercentEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSellPercentEnabled.Checked)
            {
                txtSellPercentLimit.Enabled = true;
                txtSellPercentBack.Enabled = true;
            }
            else
            {
                txtSellPercentLimit.Enabled = false;
                txtSellPercentBack.Enabled = false;
            }
        }
    }
}
