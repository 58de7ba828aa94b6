/*
 * Shows a dialog for editing an existing coin rule. The constructor copies each field of the
 * passed CoinsRuleInfo into the designer's controls and binds the combo boxes from BaseProcess
 * lists; btnSave_Click reads them back, validates them in order and calls CoinsRule.Update.
 * Advanced reinforcement rules live as rows in dgvSRList, are edited through FrmSROP by the add,
 * modify and delete buttons, and are saved as one delimited string; while chkEnableSuperReinforce
 * is checked the single-step reinforcement inputs are disabled and stored as zero.
 * btnFillWithTemp_Click overwrites most inputs from a template picked in FrmTemplateSelect.
 * btnReinforceCalc_Click collects the same values, with some extra checks, and opens
 * FrmCoinReinnforceGrid instead of saving.
 */
using System;
using System.Globalization;
using System.Data;
using System.Windows.Forms;
using Entity;
using DataProcess;
using FuncUtility;
using ControlLibs;
using LocalizeUtils;
using RibbonLib;

namespace IxriVex
{
    public partial class FrmModifyPara : BaseForm
    {

        /// <summary>
        /// Rule passed to the constructor; the instance created here is replaced there. Both button
        /// handlers start their CoinsRuleInfo from it, so fields with no control on the form, such
        /// as Status and HasReinforceTimes, keep the values loaded in the constructor.
        /// </summary>
        CoinsRuleInfo oldcri = new CoinsRuleInfo();
        /// <summary>
        /// ID of the edited rule, copied in the constructor and written back to cri.ID before
        /// saving or calculating.
        /// </summary>
        long RuleID;

        /// <summary>
        /// InitializeComponent must run first, since every following line writes to controls it
        /// creates. Numbers go into the text boxes through ToString, and the handlers read them
        /// back through Utils.GetInt and Utils.GetDecimal.
        /// </summary>
        public FrmModifyPara(CoinsRuleInfo cri)
        {
            InitializeComponent();
            oldcri = cri;

            txtApiName.Text = cri.ApiName;
            // Shown read-only as Symbol@AccountName, so a symbol X on account A shows as X@A. The
            // text is never parsed back, so saving leaves the rule's Symbol as loaded.
            txtSymbol.Text = cri.Symbol + "@" + cri.AccountName;
            RuleID = cri.ID;

            txtBuyTimeLimit.Text = cri.BuyTimeLimit.ToString();
            txtBuyPercentLimit.Text = cri.BuyPercentLimit.ToString();
            txtSellPercentLimit.Text = cri.SellPercentLimit.ToString();
            txtBuyAmt.Text = cri.BuyAmt.ToString();
            txtReinforceTimes.Text = cri.ReinforceTimes.ToString();
            txtDropPercent.Text = cri.DropPercent.ToString();

            txtPullUpRate.Text = cri.PullUpRate.ToString();
            txtPullStopLen.Text = cri.PullStopLen.ToString();
            txtReinforceRate.Text = cri.ReinforceRate.ToString();
            txtAmendPercentBack.Text = cri.AmendPercentBack.ToString();

            txtCloseGridPosition.Text = cri.CloseGridPosition.ToString();
            txtMinTradeAmt.Text = cri.MinTradeAmt.ToString();

            // Any non-zero LoopStop or EnableEQPriceCheck counts as checked, while CloseGridProfit
            // below is checked only for exactly 1. A stored 2 would check the first two boxes but
            // not the third. Saving writes each flag back as 0 or 1.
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

            if(cri.CloseGridProfit == 1)
            {
                chkCloseGridProfit.Checked = true;
            }
            else
            {
                chkCloseGridProfit.Checked = false;
            }

            txtBuyPercentBack.Text = cri.BuyPercentBack.ToString();
            txtSellPercentBack.Text = cri.SellPercentBack.ToString();
            txtReinforcePercent.Text = cri.ReinforcePercent.ToString();
            txtReinforcePercentBack.Text = cri.ReinforcePercentBack.ToString();

            txtCancelExpireLen.Text = cri.CancelExpireLen.ToString();
            txtCheckAmt.Text = cri.CheckAmt.ToString();

            // Each Bind call fills one combo and preselects the stored value. PullType and
            // CancelExpireLenUnit use the generic KeyvalueInfo list and the others use their own
            // info types, which the button handlers cast SelectedItem back to.
            BindDeptyType(cri.DepthType);

            BindReinforceType(cri.ReinforceType);
            BindReinforceSale(cri.ReinforceSale);
            BindCancelPartialType(cri.CancelPartialType);
            BindPullType(cri.PullType);
            BindCancelExpireLenUnit(cri.CancelExpireLenUnit);
            BindReinforceFeeType(cri.ReinforceFeeType);

            // Runs last and may set chkEnableSuperReinforce.Checked; the Load handler then applies
            // the matching enabled state to the related controls.
            InitSuperReinforce(cri.ReinforceConfig);
            
        }

        private void FrmModifyReinforce_Load(object sender, EventArgs e)
        {
            // Calling the handler directly applies the enabled/disabled split for the current
            // Checked value, even when the constructor left Checked unchanged and so raised no
            // CheckedChanged. This happens when a rule without advanced rows leaves the box
            // unchecked.
            chkEnableSuperReinforce_CheckedChanged(null, null);
        }

        /// <summary>
        /// Loads advanced reinforcement rows into dgvSRList and sets the check box to match. A null
        /// or empty array only unchecks the box and returns, so rows already in the grid stay. A
        /// non-empty array clears the grid first and adds one row per entry in array order, which
        /// is also the order the save handler writes them out.
        /// </summary>
        private void InitSuperReinforce(CoinReinforceInfo[] ccri)
        {
            if (ccri == null || ccri.Length == 0)
            {
                chkEnableSuperReinforce.Checked = false;
                return;
            }
            else {
                chkEnableSuperReinforce.Checked = true;
                this.dgvSRList.Rows.Clear();
                for (int i = 0; i < ccri.Length; i++)
                {
                    // The label defaults to the type-0 text, so a ReinforceFeeType other than 0 or
                    // 1 is shown with that label while its real number stays in the hidden first
                    // column.
                    string FeeTypeName = "按买入金额";
                    if (ccri[i].ReinforceFeeType == 0)
                    {
                        FeeTypeName = "按买入金额";
                    }
                    else if (ccri[i].ReinforceFeeType == 1)
                    {
                        FeeTypeName = "按已购入资产";
                    }
                    // Values go in the designer's column order: hidden ReinforceFeeTypeValue, fee
                    // type label, rate, percent, pullback. The save and modify handlers read the
                    // cells back by those column names.
                    this.dgvSRList.Rows.Add(ccri[i].ReinforceFeeType, FeeTypeName, ccri[i].ReinforceRate, ccri[i].ReinforcePercent, ccri[i].ReinforcePercentBack);
                }
                return;
            }
        }

        /// <summary>
        /// Negative stored values fall back to 0 before the lookup. The loop keeps the last list
        /// entry whose TypeValue matches, so with duplicates the later entry wins. If nothing
        /// matches, select stays null and FillComboBox gets no item to preselect. The Bind methods
        /// below follow the same pattern.
        /// </summary>
        private void BindPullType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            KeyvalueInfo[] kis = BaseProcess.GetPullTypeList();
            KeyvalueInfo select = null;
            for (int j = 0; j < kis.Length; j++)
            {
                if (kis[j].TypeValue == DefaultValue)
                {
                    select = kis[j];
                }
            }
            // Passes the property names TypeName and TypeValue, so every list item must expose
            // both.
            BaseProcess.FillComboBox(cboPullType, "TypeName", "TypeValue", kis, null, select);
        }

        private void BindCancelExpireLenUnit(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            KeyvalueInfo[] kis = BaseProcess.GetCancelExpireLenUnitList();
            KeyvalueInfo select = null;
            for (int j = 0; j < kis.Length; j++)
            {
                if (kis[j].TypeValue == DefaultValue)
                {
                    select = kis[j];
                }
            }
            BaseProcess.FillComboBox(cboCancelExpireLenUnit, "TypeName", "TypeValue", kis, null, select);
        }
        
        private void BindDeptyType(int DefaultValue)
        {
            // Unlike the other Bind methods, this one also resets values above 4 to 0. A stored 7
            // is looked up as 0, while 3 is looked up as is.
            if (DefaultValue < 0 || DefaultValue > 4)
            {
                DefaultValue = 0;
            }
            DepthTypeInfo[] dtis = BaseProcess.GetDepthTypeList();
            DepthTypeInfo select = null;
            for (int j = 0; j < dtis.Length; j++)
            {
                if (dtis[j].TypeValue == DefaultValue)
                {
                    select = dtis[j];
                }
            }
            BaseProcess.FillComboBox(cboDepthType, "TypeName", "TypeValue", dtis, null, select);
        }

        private void BindReinforceType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            ReinforceTypeInfo[] dtis = BaseProcess.GetReinforceTypeList();
            ReinforceTypeInfo select = null;
            for (int j = 0; j < dtis.Length; j++)
            {
                if (dtis[j].TypeValue == DefaultValue)
                {
                    select = dtis[j];
                }
            }
            BaseProcess.FillComboBox(cboReinforceType, "TypeName", "TypeValue", dtis, null, select);
        }

        private void BindReinforceSale(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            ReinforceSaleInfo[] dtis = BaseProcess.GetReinforceSaleList();
            ReinforceSaleInfo select = null;
            for (int j = 0; j < dtis.Length; j++)
            {
                if (dtis[j].TypeValue == DefaultValue)
                {
                    select = dtis[j];
                }
            }
            BaseProcess.FillComboBox(cboReinforceSale, "TypeName", "TypeValue", dtis, null, select);
        }

        private void BindCancelPartialType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            CancelPartialTypeInfo[] dtis = BaseProcess.GetCancelPartialTypeList();
            CancelPartialTypeInfo select = null;
            for (int j = 0; j < dtis.Length; j++)
            {
                if (dtis[j].TypeValue == DefaultValue)
                {
                    select = dtis[j];
                }
            }
            BaseProcess.FillComboBox(cboCancelPartialType, "TypeName", "TypeValue", dtis, null, select);

        }

        private void BindReinforceFeeType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            ReinforceFeeTypeInfo[] dtis = BaseProcess.GetReinforceFeeTypeList();
            ReinforceFeeTypeInfo select = null;
            for (int j = 0; j < dtis.Length; j++)
            {
                if (dtis[j].TypeValue == DefaultValue)
                {
                    select = dtis[j];
                }
            }
            BaseProcess.FillComboBox(cboReinforceFeeType, "TypeName", "TypeValue", dtis, null, select);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel ends the modal dialog. The designer also gives this button
            // DialogResult.Cancel and makes it the form's CancelButton, so Escape takes the same
            // route.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Collects every input into the rule and then runs the checks in order. It returns at the
        /// first failure with a message and, for most checks, focus on the control at fault.
        /// Nothing is persisted until cr.Update at the end.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Captured up front; a null selection stores DepthType 0 further down.
            DepthTypeInfo seldti = (DepthTypeInfo)cboDepthType.SelectedItem;

            CoinsRule cr = new CoinsRule();
            CoinsRuleInfo cri = oldcri;

            // 各种检查

            cri.ID = RuleID;

            // Every text is turned into a number before any check runs, so the checks below
            // compare parsed values, not raw text.
            cri.BuyTimeLimit = Utils.GetInt(txtBuyTimeLimit.Text);
            cri.BuyPercentLimit = Utils.GetDecimal(txtBuyPercentLimit.Text);
            cri.SellPercentLimit = Utils.GetDecimal(txtSellPercentLimit.Text);
            cri.BuyAmt = Utils.GetDecimal(txtBuyAmt.Text);
            cri.ReinforceTimes = Utils.GetInt(txtReinforceTimes.Text);
            // ExceptPercent, PullTime and PullAddBuyRate have no control on this form and get
            // fixed values on every save, whatever the rule held before.
            cri.ExceptPercent = 1000;
            cri.DropPercent = Utils.GetDecimal(txtDropPercent.Text);

            cri.PullTime = 320;
            cri.PullStopLen = Utils.GetInt(txtPullStopLen.Text);
            cri.PullUpRate = Utils.GetInt(txtPullUpRate.Text);
            cri.PullAddBuyRate = 3;

            cri.BuyPercentBack = Utils.GetDecimal(txtBuyPercentBack.Text);
            cri.SellPercentBack = Utils.GetDecimal(txtSellPercentBack.Text);
            cri.ReinforceRate = Utils.GetDecimal(txtReinforceRate.Text);

            // These direct casts need a selected item in each combo. cboDepthType is the only
            // combo whose null case is handled, further down.
            cri.ReinforceFeeType = ((ReinforceFeeTypeInfo)cboReinforceFeeType.SelectedItem).TypeValue;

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

            if(cri.ReinforceType == 3)
            {   // 增加补仓规则优化驱动
                if (chkEnableSuperReinforce.Checked)
                {
                    // Advanced mode needs at least one row more than the maximum reinforce count:
                    // with ReinforceTimes 3, four rows pass and three are rejected. This applies
                    // only when ReinforceType is 3 and the advanced box is checked.
                    if (this.dgvSRList.Rows.Count < (cri.ReinforceTimes + 1))
                    {
                        BaseProcess.Msg("补仓参考价格使用“首次买入价”补仓，高级补仓规则条数必须大于最大补仓数！");
                        return;
                    }
                }
            }

            // Check boxes are stored as 1 when checked and 0 otherwise.
            if (chkCloseGridProfit.Checked)
            {
                cri.CloseGridProfit = 1;
            }
            else
            {
                cri.CloseGridProfit = 0;
            }

            // CancelExpireLen must be at least 1, so a value of 0 is rejected whatever unit
            // cboCancelExpireLenUnit holds.
            if (cri.CancelExpireLen < 1)
            {
                BaseProcess.Msg("下单超时时长最小为1分钟（在当前时间内，如果未完成成交，将会自动撤回！）");
                return;
            }

            // A missing depth selection stores 0, the same default BindDeptyType uses for values
            // out of range.
            if (seldti != null)
            {
                cri.DepthType = seldti.TypeValue;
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

            // A rule whose stored Status is 4 cannot be edited. The check reads oldcri, the rule
            // as passed in, after the form values have been collected.
            if(oldcri.Status == 4)
            {
                // 卖出待状态确认
                BaseProcess.Msg("“卖出待状态确认”状态下不能修改规则");
                return;
            }

            // ReinforceSale 1 together with ReinforceType 1 is refused, and focus moves to the
            // reference-price combo.
            if(cri.ReinforceSale == 1 && cri.ReinforceType == 1)
            {
                BaseProcess.Msg("选择“补仓单参与套利”时，补仓参考价必须选择“最后买入价格”");
                cboReinforceType.Focus();
                return;
            }

            // BuyTimeLimit must be positive: 0 fails and 1 passes.
            if (cri.BuyTimeLimit <= 0)
            {
                BaseProcess.Msg("请填写监视时长，单位为分钟");
                txtBuyTimeLimit.Focus();
                return;
            }

            // Rejects 100 and above, so 99.99 is the largest buy drop accepted. DropPercent below
            // has the same bound.
            if (cri.BuyPercentLimit >= 100)
            {
                BaseProcess.Msg("买入降幅不能超过100%");
                txtBuyPercentLimit.Focus();
                return;
            }

            // This rejects the value when the sell pullback reaches half of the sell rise. With
            // SellPercentLimit 2, a SellPercentBack of 1 fails (1 >= 2 / 2) and 0.9 passes.
            // A sell rise of 0 skips the check.
            if (cri.SellPercentLimit > 0 && cri.SellPercentBack >= (cri.SellPercentLimit / 2))
            {
                BaseProcess.Msg("卖出涨幅回调比例必须小于卖出涨幅的一半");
                txtSellPercentBack.Focus();
                return;
            }

            if (cri.DropPercent >= 100)
            {
                BaseProcess.Msg("止损比例不能超过100%");
                txtDropPercent.Focus();
                return;
            }

            // BuyAmt must be above zero. The template fill leaves this input untouched, so it is
            // the value the user must still enter after filling.
            if (cri.BuyAmt <= 0)
            {
                BaseProcess.Msg("请填写买入金额");
                txtBuyAmt.Focus();
                return;
            }

            if (cri.ReinforceTimes < 0)
            {
                BaseProcess.Msg("最多补仓次数不能为负，但可为零！");
                txtReinforceTimes.Focus();
                return;
            }

            // The new maximum may not fall below the count already used: with HasReinforceTimes 2,
            // a ReinforceTimes of 1 fails and 2 passes.
            if (cri.ReinforceTimes < cri.HasReinforceTimes)
            {
                BaseProcess.Msg("最多补仓次数不能小于已使用补仓次数");
                txtReinforceTimes.Focus();
                return;
            }

            // In advanced mode the four single-step fields are stored as zero and the grid rows
            // become the configuration. The empty-grid check here applies to every ReinforceType,
            // unlike the row-count check above, which applies only to type 3.
            if (chkEnableSuperReinforce.Checked)
            {   // 启用了“高级补仓”策略
                cri.ReinforceFeeType = 0;
                cri.ReinforceRate = 0;
                cri.ReinforcePercent = 0;
                cri.ReinforcePercentBack = 0;
                if (this.dgvSRList.Rows.Count <= 0)
                {
                    BaseProcess.Msg("请设置高级补仓策略");
                    return;
                }
                else
                {
                    string strSROPs = "";
                    // Each row becomes fee:rate:percent:pullback, and rows are joined with commas.
                    // The numbers are written in the invariant culture, so the decimal separator
                    // is always a dot. Two rows 0,120,2,0.5 and 1,150,3,1 give
                    // "0:120:2:0.5,1:150:3:1," before the trim below.
                    for (int i = 0; i < this.dgvSRList.Rows.Count; i++)
                    {
                        strSROPs = strSROPs
                            + this.dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ",";
                    }
                    // Drops the comma added after the last row.
                    if (strSROPs.EndsWith(","))
                    {
                        strSROPs = strSROPs.Substring(0, strSROPs.Length - 1);
                    }
                    // The property receives this colon-and-comma format, not JSON text.
                    cri.ReinforceConfigJson = strSROPs;
                }
            }
            else
            {   // 没有启用“高级补仓”策略
                // Without advanced mode the string is emptied. If no reinforcements are allowed
                // the rate is zeroed; otherwise a non-zero ReinforcePercent is required.
                cri.ReinforceConfigJson = "";
                if (cri.ReinforceTimes <= 0)
                {
                    cri.ReinforceRate = 0;
                }
                else
                {
                    if (cri.ReinforcePercent == 0)
                    {
                        BaseProcess.Msg("请填写补仓跌幅！");
                        txtReinforcePercent.Focus();
                        return;
                    }
                }
            }

            // Update's boolean result picks the dialog result: OK on success, Cancel on failure.
            // Either value closes the modal dialog after the message.
            if (cr.Update(cri))
            {
                BaseProcess.Msg("保存成功");
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                BaseProcess.Msg("发生系统故障，保存失败！");
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Opens the template picker and, on OK, overwrites the inputs from the chosen template.
        /// BuyAmt, AmendPercentBack, chkCloseGridProfit and cboPullType are not touched and keep
        /// the rule's own values. Nothing is saved until the user presses the save button.
        /// </summary>
        private void btnFillWithTemp_Click(object sender, EventArgs e)
        {
            FrmTemplateSelect f = new FrmTemplateSelect();
            if (f.ShowDialog() == DialogResult.OK)
            {   // 所选的模板
                CoinsRuleTemplateInfo criti = f.Result;

                // A template whose ID is not above 0 is ignored without a message.
                if (criti.ID > 0)
                {
                    txtBuyTimeLimit.Text = criti.BuyTimeLimit.ToString();
                    txtBuyPercentLimit.Text = criti.BuyPercentLimit.ToString();
                    txtSellPercentLimit.Text = criti.SellPercentLimit.ToString();
                    txtReinforceTimes.Text = criti.ReinforceTimes.ToString();
                    txtDropPercent.Text = criti.DropPercent.ToString();

                    txtPullUpRate.Text = criti.PullUpRate.ToString();
                    txtPullStopLen.Text = criti.PullStopLen.ToString();
                    txtReinforceRate.Text = criti.ReinforceRate.ToString();

                    if (criti.LoopStop == 0)
                    {
                        chkLoopStop.Checked = false;
                    }
                    else
                    {
                        chkLoopStop.Checked = true;
                    }

                    txtBuyPercentBack.Text = criti.BuyPercentBack.ToString();
                    txtSellPercentBack.Text = criti.SellPercentBack.ToString();
                    txtReinforcePercent.Text = criti.ReinforcePercent.ToString();
                    txtReinforcePercentBack.Text = criti.ReinforcePercentBack.ToString();

                    txtCancelExpireLen.Text = criti.CancelExpireLen.ToString();

                    txtCheckAmt.Text = criti.CheckAmt.ToString();

                    txtCloseGridPosition.Text = criti.CloseGridPosition.ToString();
                    txtMinTradeAmt.Text = criti.MinTradeAmt.ToString();

                    BindDeptyType(criti.DepthType);

                    BindReinforceType(criti.ReinforceType);
                    BindReinforceSale(criti.ReinforceSale);
                    BindCancelPartialType(criti.CancelPartialType);
                    BindCancelExpireLenUnit(criti.CancelExpireLenUnit);
                    BindReinforceFeeType(criti.ReinforceFeeType);


                    // As in the constructor, a template without advanced rows only unchecks the
                    // box and leaves existing rows in the grid; they are not saved while the box
                    // is unchecked. The form is already loaded here, so a change of Checked
                    // updates the enabled controls through CheckedChanged.
                    InitSuperReinforce(criti.ReinforceConfig);

                    if (criti.EnableEQPriceCheck == 1)
                    {
                        chkEnableEQPriceCheck.Checked = true;
                    }
                    else
                    {
                        chkEnableEQPriceCheck.Checked = false;
                    }

                    BaseProcess.Msg("使用模板填充成功，“买入金额”请自选设定！");
                }
            }
        }

        private void btnAddSR_Click(object sender, EventArgs e)
        {
            // New rules are appended after the last row, so each one becomes the last step.
            // Cancelling FrmSROP adds nothing.
            FrmSROP f = new FrmSROP();
            if (f.ShowDialog() == DialogResult.OK)
            {
                string FeeTypeName = "按买入金额";
                if (f.reinforceFeeType == 0)
                {
                    FeeTypeName = "按买入金额";
                }
                else if (f.reinforceFeeType == 1)
                {
                    FeeTypeName = "按已购入资产";
                }
                this.dgvSRList.Rows.Add(f.reinforceFeeType, FeeTypeName, f.reinforceRate, f.reinforcePercent, f.reinforcePercentBack);
            }
            return;
        }

        private void btnMdySR_Click(object sender, EventArgs e)
        {
            // Works on the first selected row. The grid allows one selection and selects whole
            // rows, so this is the row the user picked. Cell values are parsed back to numbers to
            // prefill FrmSROP.
            if (this.dgvSRList.SelectedRows != null && this.dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dgvr = this.dgvSRList.SelectedRows[0];
                int ReinforceFeeTypeValue = Utils.GetInt(dgvr.Cells["ReinforceFeeTypeValue"].Value.ToString());
                decimal sReinforceRate = Utils.GetDecimal(dgvr.Cells["sReinforceRate"].Value.ToString());
                decimal sReinforcePercent = Utils.GetDecimal(dgvr.Cells["sReinforcePercent"].Value.ToString());
                decimal sReinforcePercentBack = Utils.GetDecimal(dgvr.Cells["sReinforcePercentBack"].Value.ToString());

                // Captured before the dialog opens, so the edited values are written back into the
                // same row.
                int index = dgvr.Index;

                FrmSROP f = new FrmSROP(ReinforceFeeTypeValue, sReinforceRate, sReinforcePercent, sReinforcePercentBack);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    string FeeTypeName = "按买入金额";
                    if (f.reinforceFeeType == 0)
                    {
                        FeeTypeName = "按买入金额";
                    }
                    else if (f.reinforceFeeType == 1)
                    {
                        FeeTypeName = "按已购入资产";
                    }
                    this.dgvSRList.Rows[index].Cells["ReinforceFeeTypeValue"].Value = f.reinforceFeeType;
                    this.dgvSRList.Rows[index].Cells["sReinforceFeeType"].Value = FeeTypeName;
                    this.dgvSRList.Rows[index].Cells["sReinforceRate"].Value = f.reinforceRate;
                    this.dgvSRList.Rows[index].Cells["sReinforcePercent"].Value = f.reinforcePercent;
                    this.dgvSRList.Rows[index].Cells["sReinforcePercentBack"].Value = f.reinforcePercentBack;
                }

            }
        }

        private void btnDeleteSR_Click(object sender, EventArgs e)
        {
            // Removes the selected row, and the rows after it move up one step in the order saved
            // to the config string. Nothing happens when no row is selected.
            if (this.dgvSRList.SelectedRows != null && this.dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dgvr = this.dgvSRList.SelectedRows[0];
                this.dgvSRList.Rows.RemoveAt(dgvr.Index);
            }
        }

        private void chkEnableSuperReinforce_CheckedChanged(object sender, EventArgs e)
        {
            // Advanced mode enables the grid and its button bar and disables the four single-step
            // inputs; unchecking does the reverse, so only one set is editable at a time. The
            // button handlers read the same Checked value to decide which set to store.
            if (chkEnableSuperReinforce.Checked)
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
        /// Builds the rule from the form the same way as btnSave_Click and runs its checks, except
        /// the one against HasReinforceTimes, plus three more in single-step mode. It then passes
        /// the rule to FrmCoinReinnforceGrid and never calls Update, so nothing is persisted here.
        /// </summary>
        private void btnReinforceCalc_Click(object sender, EventArgs e)
        {
            DepthTypeInfo seldti = (DepthTypeInfo)cboDepthType.SelectedItem;

            CoinsRule cr = new CoinsRule();
            CoinsRuleInfo cri = oldcri;

            // 各种检查

            cri.ID = RuleID;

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

            cri.BuyPercentBack = Utils.GetDecimal(txtBuyPercentBack.Text);
            cri.SellPercentBack = Utils.GetDecimal(txtSellPercentBack.Text);
            cri.ReinforceRate = Utils.GetDecimal(txtReinforceRate.Text);

            cri.ReinforceFeeType = ((ReinforceFeeTypeInfo)cboReinforceFeeType.SelectedItem).TypeValue;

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

            if (cri.ReinforceType == 3)
            {   // 增加补仓规则优化驱动
                if (chkEnableSuperReinforce.Checked)
                {
                    if (this.dgvSRList.Rows.Count < (cri.ReinforceTimes + 1))
                    {
                        BaseProcess.Msg("补仓参考价格使用“首次买入价”补仓，高级补仓规则条数必须大于最大补仓数！");
                        return;
                    }
                }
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
                BaseProcess.Msg("下单超时时长最小为1分钟（在当前时间内，如果未完成成交，将会自动撤回！）");
                return;
            }

            if (seldti != null)
            {
                cri.DepthType = seldti.TypeValue;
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

            if (oldcri.Status == 4)
            {
                // 卖出待状态确认
                BaseProcess.Msg("“卖出待状态确认”状态下不能修改规则");
                return;
            }

            if (cri.ReinforceSale == 1 && cri.ReinforceType == 1)
            {
                BaseProcess.Msg("选择“补仓单参与套利”时，补仓参考价必须选择“最后买入价格”");
                cboReinforceType.Focus();
                return;
            }

            if (cri.BuyTimeLimit <= 0)
            {
                BaseProcess.Msg("请填写监视时长，单位为分钟");
                txtBuyTimeLimit.Focus();
                return;
            }

            if (cri.BuyPercentLimit >= 100)
            {
                BaseProcess.Msg("买入降幅不能超过100%");
                txtBuyPercentLimit.Focus();
                return;
            }

            // Same rule as in btnSave_Click: the sell pullback must stay below half the sell rise.
            if (cri.SellPercentLimit > 0 && cri.SellPercentBack >= (cri.SellPercentLimit / 2))
            {
                BaseProcess.Msg("卖出涨幅回调比例必须小于卖出涨幅的一半");
                txtSellPercentBack.Focus();
                return;
            }

            if (cri.DropPercent >= 100)
            {
                BaseProcess.Msg("止损比例不能超过100%");
                txtDropPercent.Focus();
                return;
            }

            if (cri.BuyAmt <= 0)
            {
                BaseProcess.Msg("请填写买入金额");
                txtBuyAmt.Focus();
                return;
            }

            if (cri.ReinforceTimes < 0)
            {
                BaseProcess.Msg("最多补仓次数不能为负，但可为零！");
                txtReinforceTimes.Focus();
                return;
            }

            if (chkEnableSuperReinforce.Checked)
            {   // 启用了“高级补仓”策略
                cri.ReinforceFeeType = 0;
                cri.ReinforceRate = 0;
                cri.ReinforcePercent = 0;
                cri.ReinforcePercentBack = 0;
                if (this.dgvSRList.Rows.Count <= 0)
                {
                    BaseProcess.Msg("请设置高级补仓策略");
                    return;
                }
                else
                {
                    string strSROPs = "";
                    for (int i = 0; i < this.dgvSRList.Rows.Count; i++)
                    {
                        strSROPs = strSROPs
                            + this.dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ",";
                    }
                    if (strSROPs.EndsWith(","))
                    {
                        strSROPs = strSROPs.Substring(0, strSROPs.Length - 1);
                    }
                    cri.ReinforceConfigJson = strSROPs;
                }
            }
            else
            {   // 没有启用“高级补仓”策略
                cri.ReinforceConfigJson = "";
                
                if (cri.ReinforceTimes <= 0)
                {
                    cri.ReinforceRate = 0;
                }
                else
                {
                    // Fee type 0 needs a rate of at least 100: 120 passes and 90 stops here.
                    if (cri.ReinforceFeeType == 0 && cri.ReinforceRate < 100)
                    {
                        BaseProcess.Msg("按买入金额补仓时，补仓倍率必须大于100%，如120%即表示当前补仓金额是买入金额的1.2倍！");
                        txtReinforceRate.Focus();
                        return;
                    }
                    // A non-zero reinforce drop may not be below the buy drop. With
                    // BuyPercentLimit 2, 1.5 fails, 2 and 3 pass, and 0 skips the check.
                    if (cri.ReinforcePercent < cri.BuyPercentLimit && cri.ReinforcePercent > 0)
                    {
                        BaseProcess.Msg("补仓跌幅必须大于等于买入跌幅！填“0”表示采用“买入跌幅”作为默认补仓跌幅！");
                        txtReinforcePercent.Focus();
                        return;
                    }
                    // The pullback must stay below half the reinforce drop: with ReinforcePercent
                    // 3, 1.5 fails and 1.4 passes.
                    if (cri.ReinforcePercent > 0 && cri.ReinforcePercentBack >= (cri.ReinforcePercent / 2))
                    {
                        BaseProcess.Msg("补仓跌幅的回调比例必须小于补仓跌幅的一半");
                        txtReinforcePercentBack.Focus();
                        return;
                    }
                }
            }

            FrmCoinReinnforceGrid f = new FrmCoinReinnforceGrid(cri);

            // The return value of ShowDialog is not used.
            f.ShowDialog();
        }
    }
}
