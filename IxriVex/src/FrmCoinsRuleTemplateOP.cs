/*
 * Dialog for creating or editing a rule template: it loads a CoinsRuleTemplateInfo into the
 * controls, lets the user edit a table of per-step reinforce rows, and on save copies every
 * control back into the record, validates it, and stores it through CoinsRuleTemplate.Add or
 * Update depending on its ID. The constructors fill the drop-downs through the Bind helpers and
 * the grid through InitSuperReinforce, and the Load handler then syncs which controls are enabled.
 * Add, modify and delete buttons change the grid through the FrmSROP dialog, and save turns the
 * grid into a single delimited string. A fill button copies most fields from another template
 * chosen in FrmTemplateSelect.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DataProcess;
using FuncUtility;
using Entity;

namespace IxriVex
{
    public partial class FrmCoinsRuleTemplateOP : ControlLibs.BaseForm
    {
        /// <summary>
        /// The record that btnSave_Click fills and stores; a fresh instance for the add case, or
        /// the caller's record for the edit case, and its ID decides between Add and Update.
        /// </summary>
        CoinsRuleTemplateInfo crti = new CoinsRuleTemplateInfo();
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCoinsRuleTemplateOP()
        {
            InitializeComponent();
            this.Text = DataProcess.BaseProcess.LocalizeString("添加高频交易规则模板");

            // Passing 0 selects the list entry whose TypeValue is 0 as the default, and an empty
            // name leaves the placeholder entry shown in the quote-coin list.
            BindDeptyType(0);
            BindReinforceType(0);
            BindReinforceSale(0);
            BindCancelPartialType(0);
            BindReinforceFeeType(0);
            BindPullType(0);
            BindCancelExpireLenUnit(0);
            // A null config leaves the advanced-reinforce checkbox unchecked, so the grid and its
            // buttons get disabled once the Load handler runs.
            InitSuperReinforce(null);
            BindEqualCoins("");
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ///
        /// <param name="cri">
        /// A CoinsRuleTemplateInfo to process.
        /// </param>
        public FrmCoinsRuleTemplateOP(CoinsRuleTemplateInfo cri)
        {
            InitializeComponent();
            // Keep the incoming record so that save writes into it and, with its non-zero ID,
            // takes the Update path.
            crti = cri;

            txtBuyTimeLimit.Text = cri.BuyTimeLimit.ToString();
            txtCoinsTemplateName.Text = cri.CoinsTemplateName.ToString();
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

            this.Text = DataProcess.BaseProcess.LocalizeString("修改高频交易规则模板");

            // Any non-zero LoopStop counts as checked, while CloseGridProfit below is checked only
            // when it is exactly 1.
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

            // The Bind calls come after the text boxes so each drop-down is rebuilt with the
            // record's stored value preselected.
            txtCancelExpireLen.Text = cri.CancelExpireLen.ToString();

            BindDeptyType(cri.DepthType);
            BindReinforceType(cri.ReinforceType);
            BindReinforceSale(cri.ReinforceSale);
            BindCancelPartialType(cri.CancelPartialType);
            BindReinforceFeeType(cri.ReinforceFeeType);
            BindPullType(cri.PullType);
            BindCancelExpireLenUnit(cri.CancelExpireLenUnit);
            // Loading a non-empty ReinforceConfig checks the advanced-reinforce box, which fires
            // its CheckedChanged handler and disables the single-row reinforce fields.
            InitSuperReinforce(cri.ReinforceConfig);
            BindEqualCoins(cri.EqualCoinName);
        }

        /// <summary>
        /// Event handler. Called by FrmCoinsRuleTemplateOP for load events.
        /// </summary>
        ///
        /// <param name="sender">
        /// Source of the event.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void FrmCoinsRuleTemplateOP_Load(object sender, EventArgs e)
        {
            // CheckedChanged fires only when Checked really changes, so a box that stays at its
            // default unchecked state would leave the designer's enabled states in place; calling
            // the handler directly here syncs them in every case.
            this.chkEnableSuperReinforce_CheckedChanged(null, null);
        }

        /// <summary>
        /// 绑定价格检测方式
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindPullType(int DefaultValue)
        {
            // Negative stored values fall back to 0 so that a default entry can still be matched.
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            Entity.KeyvalueInfo[] list = DataProcess.BaseProcess.GetPullTypeList();
            Entity.KeyvalueInfo info = null;
            // The loop does not stop at a match, so if several entries share a TypeValue the last
            // one is used; with no match info stays null when passed to FillComboBox.
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    info = list[i];
                }
            }
            // The list items are bound with TypeName as the text shown and TypeValue as the value,
            // and btnSave_Click later casts SelectedItem back to KeyvalueInfo.
            DataProcess.BaseProcess.FillComboBox(cboPullType, "TypeName", "TypeValue", list, null, info);
        }

        /// <summary>
        /// Works like BindPullType but for the unit list of the order-timeout length; save reads
        /// the unit back from SelectedItem as a KeyvalueInfo.
        /// </summary>
        private void BindCancelExpireLenUnit(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            Entity.KeyvalueInfo[] list = DataProcess.BaseProcess.GetCancelExpireLenUnitList();
            Entity.KeyvalueInfo info = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    info = list[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboCancelExpireLenUnit, "TypeName", "TypeValue", list, null, info);
        }

        /// <param name="DefaultName"></param>
        private void BindEqualCoins(string DefaultName)
        {
            cboEqualCoinName.Items.Clear();
            // The quote-coin names come from CoinsPrice.GetEqualLists, and a placeholder entry is
            // put first so that no real coin is preselected.
            CoinsPrice cp = new CoinsPrice();
            string[] list = cp.GetEqualLists();
            cboEqualCoinName.Items.Clear();
            cboEqualCoinName.Items.Add(DataProcess.BaseProcess.LocalizeString("选择计价币"));
            for (int i = 0; i < list.Length; i++)
            {
                cboEqualCoinName.Items.Add(list[i]);
            }

            // A null or empty name shows the placeholder; btnSave_Click rejects the placeholder
            // text, so the user must pick a real coin before a save can succeed.
            if (DefaultName != null && DefaultName != "")
            {
                cboEqualCoinName.Text = DefaultName;
            }
            else
            {
                cboEqualCoinName.Text = DataProcess.BaseProcess.LocalizeString("选择计价币");
            }
        }

        /// <param name="ccri"></param>
        private void InitSuperReinforce(CoinReinforceInfo[] ccri)
        {
            // Rows are cleared only when entries are supplied, so a null or empty array unchecks
            // the box but leaves any rows already in the grid.
            if ((ccri != null) && (ccri.Length > 0))
            {
                chkEnableSuperReinforce.Checked = true;
                dgvSRList.Rows.Clear();
                for (int i = 0; i < ccri.Length; i++)
                {
                    // Fee type 1 gets the purchased-assets label, while 0 and any other value get
                    // the buy-amount label.
                    string feeTypename = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    if (ccri[i].ReinforceFeeType == 0)
                    {
                        feeTypename = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (ccri[i].ReinforceFeeType == 1)
                    {
                        feeTypename = DataProcess.BaseProcess.LocalizeString("按已购入资产");
                    }

                    // Values must follow the designer's column order: hidden fee-type value,
                    // fee-type label, rate, percent, pull-back percent; save and modify read the
                    // cells back by column name.
                    dgvSRList.Rows.Add(new object[] { 
                            ccri[i].ReinforceFeeType,                            
                            feeTypename,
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
        /// 绑定补仓方式
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindReinforceType(int DefaultValue)
        {
            // Works like BindPullType but over ReinforceTypeInfo items; save rejects type 3 with
            // too few grid rows and type 1 together with reinforce-sale mode 1.
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            Entity.ReinforceTypeInfo[] list = DataProcess.BaseProcess.GetReinforceTypeList();
            Entity.ReinforceTypeInfo info = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    info = list[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboReinforceType, "TypeName", "TypeValue", list, null, info);
        }

        /// <summary>
        /// 绑定补仓出售方式
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindReinforceSale(int DefaultValue)
        {
            // Works like BindPullType over ReinforceSaleInfo items; the selected TypeValue is
            // saved as ReinforceSale.
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            Entity.ReinforceSaleInfo[] list = DataProcess.BaseProcess.GetReinforceSaleList();
            Entity.ReinforceSaleInfo info = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    info = list[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboReinforceSale, "TypeName", "TypeValue", list, null, info);
        }

        /// <summary>
        /// 绑定部分成功订单处理
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindCancelPartialType(int DefaultValue)
        {
            // Works like BindPullType over CancelPartialTypeInfo items; the selected TypeValue is
            // saved as CancelPartialType.
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            Entity.CancelPartialTypeInfo[] list = DataProcess.BaseProcess.GetCancelPartialTypeList();
            Entity.CancelPartialTypeInfo info = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    info = list[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboCancelPartialType, "TypeName", "TypeValue", list, null, info);
        }


        /// <summary>
        /// 绑定报价方式
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindReinforceFeeType(int DefaultValue)
        {
            // Works like BindPullType over ReinforceFeeTypeInfo items; this combo only counts when
            // advanced reinforce is off, because save sets ReinforceFeeType to 0 otherwise.
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            Entity.ReinforceFeeTypeInfo[] list = DataProcess.BaseProcess.GetReinforceFeeTypeList();
            Entity.ReinforceFeeTypeInfo info = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    info = list[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboReinforceFeeType, "TypeName", "TypeValue", list, null, info);
        }

        /// <summary>
        /// 绑定行情价格
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindDeptyType(int DefaultValue)
        {
            // Values above 4 are also reset to 0, so only 0 to 4 can be preselected; for example,
            // a stored 7 selects entry 0.
            if (DefaultValue < 0 || DefaultValue > 4)//4为综合价格
            {
                DefaultValue = 0;
            }

            Entity.DepthTypeInfo[] list = DataProcess.BaseProcess.GetDepthTypeList();
            Entity.DepthTypeInfo info = null;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].TypeValue == DefaultValue)
                {
                    info = list[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboDepthType, "TypeName", "TypeValue", list, null, info);
           
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        ///
        /// <param name="sender">
        /// Source of the event.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void btnSave_Click(object sender, EventArgs e)
        {
          
            // The depth selection is read first and applied after the quote-coin check; a null
            // selection saves DepthType as 0.
            Entity.DepthTypeInfo di = (Entity.DepthTypeInfo)cboDepthType.SelectedItem;

            //模板设置 所有交易规则系数   
            crti.CoinsTemplateName = txtCoinsTemplateName.Text.Trim();
            // Every field is copied into crti before any check runs, so a save that is rejected
            // still leaves crti holding the typed values.
            crti.EqualCoinName = Utils.SafeString(cboEqualCoinName.Text);
            crti.BuyTimeLimit = Utils.GetInt(txtBuyTimeLimit.Text);                     //监视时长
            crti.BuyPercentLimit = Utils.GetDecimal(txtBuyPercentLimit.Text);           //变化幅度
            crti.SellPercentLimit = Utils.GetDecimal(txtSellPercentLimit.Text);         //涨幅设置
            crti.BuyAmt = Utils.GetDecimal(txtBuyAmt.Text);                             //首次买入数量
            crti.ReinforceTimes = Utils.GetInt(txtReinforceTimes.Text);                 //最多补仓次数
            // ExceptPercent, PullTime and PullAddBuyRate are not read from any control and are
            // overwritten with these fixed numbers on every save.
            crti.ExceptPercent = 1000;                                                  //超过预计盈利补仓单参与套利
            crti.DropPercent = Utils.GetDecimal(txtDropPercent.Text);                   //跌幅止损 
            crti.PullTime = 320;                                                        //检查振幅
            crti.PullStopLen = Utils.GetInt(txtPullStopLen.Text);                       //危险振幅
            crti.PullUpRate = Utils.GetInt(txtPullUpRate.Text);                         //暂停买入
            crti.PullAddBuyRate = 3;                                                    //暂停倍率
            crti.BuyPercentBack = Utils.GetDecimal(txtBuyPercentBack.Text);             //买入降幅回调
            crti.SellPercentBack = Utils.GetDecimal(txtSellPercentBack.Text);           //卖出升幅回调
            // The combo casts here expect each drop-down to have a selected item, because
            // SelectedItem is cast and dereferenced directly.
            crti.ReinforceFeeType = ((Entity.ReinforceFeeTypeInfo)cboReinforceFeeType.SelectedItem).TypeValue;  
            crti.ReinforceRate = Utils.GetDecimal(txtReinforceRate.Text);               //补仓倍率
            crti.ReinforcePercent = Utils.GetDecimal(txtReinforcePercent.Text);         //补仓跌幅
            crti.ReinforcePercentBack = Utils.GetDecimal(txtReinforcePercentBack.Text); //补仓买入回调比例
            crti.ReinforceType = ((Entity.ReinforceTypeInfo)cboReinforceType.SelectedItem).TypeValue;     //补仓参考价
            crti.ReinforceSale = ((Entity.ReinforceSaleInfo)cboReinforceSale.SelectedItem).TypeValue;     //补仓出货
            crti.CancelExpireLen = Utils.GetInt(txtCancelExpireLen.Text);               //下单超时长度
            crti.CancelPartialType = ((Entity.CancelPartialTypeInfo)cboCancelPartialType.SelectedItem).TypeValue;     //部分完成处理
            crti.PullType = ((Entity.KeyvalueInfo)cboPullType.SelectedItem).TypeValue;     //价格检测方式
            crti.CancelExpireLenUnit = ((Entity.KeyvalueInfo)cboCancelExpireLenUnit.SelectedItem).TypeValue;     //订单超时时长检测单位
            crti.AmendPercentBack = Utils.GetDecimal(txtAmendPercentBack.Text);         //买入价格修改回调百分比
            crti.CloseGridPosition = Utils.GetInt(txtCloseGridPosition.Text);           //第N仓不允许补仓单参与套利
            crti.MinTradeAmt = Utils.GetDecimal(txtMinTradeAmt.Text);                   //最少成交金额


            // With reference type 3 and advanced reinforce on, the grid needs at least
            // ReinforceTimes + 1 rows; for example, ReinforceTimes 3 needs 4 rows, so 3 rows are
            // rejected.
            if (crti.ReinforceType == 3 && this.chkEnableSuperReinforce.Checked == true && this.dgvSRList.Rows.Count < crti.ReinforceTimes + 1)
            {
                DataProcess.BaseProcess.Msg("补仓参考价格使用“首次买入价”补仓，高级补仓规则条数必须大于最大补仓数！");
                return;
            }

            if (chkCloseGridProfit.Checked)
            {
                crti.CloseGridProfit = 1;
            }
            else
            {
                crti.CloseGridProfit = 0;
            }

            // The timeout length must be at least 1; 0 or a negative value stops the save.
            if (crti.CancelExpireLen < 1)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("下单超时时长最小为1分钟（在当前时间内，如果未完成成交，将会自动撤回！）"));
                return;
            }

            // Utils.SafeString output is compared with null, an empty string and the localized
            // placeholder, so the placeholder entry counts as no selection.
            if ((crti.EqualCoinName == null) || (crti.EqualCoinName == "") || (crti.EqualCoinName == DataProcess.BaseProcess.LocalizeString("选择计价币")))
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择计价币"));
                this.cboEqualCoinName.Focus(); 
                return;
            }

            if (di != null)
            {
                crti.DepthType = di.TypeValue;
            }
            else
            {
                crti.DepthType = 0;
            }

            // CheckAmt is read from its text box only after the coin and depth checks have passed.
            crti.CheckAmt = Utils.GetDecimal(txtCheckAmt.Text);     //暂定为币的总量                      

            if (chkLoopStop.Checked)
            {
                crti.LoopStop = 1;
            }
            else
            {
                crti.LoopStop = 0;
            }

            if (chkEnableEQPriceCheck.Checked)
            {
                crti.EnableEQPriceCheck = 1;
            }
            else
            {
                crti.EnableEQPriceCheck = 0;
            }
            //参数验证
            if (crti.BuyTimeLimit <= 0)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写监视时长，单位为分钟"));
                this.txtBuyTimeLimit.Focus();
                return;
            }
            // Percent limits are compared against 100, so 99.99 passes and 100 is rejected;
            // DropPercent below is checked the same way.
            if (crti.BuyPercentLimit >= 100)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("买入降幅不能超过100%"));
                this.txtBuyPercentLimit.Focus();
                return;
            }
            // Reinforce-sale mode 1 cannot be paired with reference type 1, and focus moves to the
            // reference-type combo so the user can change it.
            if (crti.ReinforceSale == 1 && crti.ReinforceType == 1)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("选择“补仓单参与套利”时，补仓参考价必须选择“最后买入价格”"));
                this.cboReinforceType.Focus();
                return;
            }
            if (crti.DropPercent >= 100)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("止损比例不能超过100%"));
                this.txtDropPercent.Focus();
                return;
            }

            if (crti.BuyAmt <= 0)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写买入金额"));
                this.txtBuyAmt.Focus();
                return;
            }
            // Zero reinforce steps are allowed; only negative counts are rejected.
            if (crti.ReinforceTimes < 0)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("最多补仓次数不能为负，但可为零！"));
                this.txtReinforceTimes.Focus();
                return;
            }

            // In advanced mode the single-row reinforce values are zeroed, because the grid rows
            // take their place and must not be empty.
            if (this.chkEnableSuperReinforce.Checked == true)
            {
                crti.ReinforceFeeType = 0;
                crti.ReinforceRate = 0;
                crti.ReinforcePercent = 0;
                crti.ReinforcePercentBack = 0;
                if (this.dgvSRList.Rows.Count <= 0)
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }

                string srconfig = "";
                for (int i = 0; i < dgvSRList.Rows.Count; i++)
                {
                    // Each row becomes "feeType:rate:percent:pullBack", with the decimals in
                    // invariant culture so the separator is always a dot; for example rows (0,
                    // 1.5, 2, 0.3) and (1, 2, 3, 0.5) give "0:1.5:2:0.3,1:2:3:0.5," before the
                    // trim.
                    srconfig += (dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":" + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":" + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":" + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture)+",");
                }

                // Drop the trailing comma left after the last row so the string ends on a value.
                if (srconfig.EndsWith(","))
                {
                    srconfig = srconfig.Substring(0, srconfig.Length - 1);
                }

                crti.ReinforceConfigJson = srconfig;

            }
            else
            {
                // Outside advanced mode the grid string is cleared; with no reinforce steps the
                // rate is zeroed, and otherwise a reinforce percent of 0 is rejected.
                crti.ReinforceConfigJson = "";
                if (crti.ReinforceTimes <= 0)
                {
                    crti.ReinforceRate = 0;
                }
                else if (crti.ReinforcePercent == 0)
                {
                    DataProcess.BaseProcess.Msg("请填写补仓跌幅！");
                    this.txtReinforcePercent.Focus();
                    return;
                }
            }

            CoinsRuleTemplate crt = new CoinsRuleTemplate();
            // ID 0 marks a record not yet stored; setting DialogResult on the modal dialog closes
            // it and reports OK to the caller.
            if (crti.ID == 0)
            {
                crt.Add(crti);
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("添加成功"));
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                crt.Update(crti);
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("修改成功"));
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns OK to the caller here too, the same result as a successful save.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSR_Click(object sender, EventArgs e)
        {
            // A row is added only when FrmSROP returns OK; its public fields hold the entered
            // values, and the row order sets the reinforce step order.
            FrmSROP frmSROP = new FrmSROP();
            if (frmSROP.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string feeTypename = DataProcess.BaseProcess.LocalizeString("按买入金额");
                if (frmSROP.reinforceFeeType == 0)
                {
                    feeTypename = DataProcess.BaseProcess.LocalizeString("按买入金额");
                }
                else if (frmSROP.reinforceFeeType == 1)
                {
                    feeTypename = DataProcess.BaseProcess.LocalizeString("按已购入资产");
                }

                dgvSRList.Rows.Add(new object[] { 
                    frmSROP.reinforceFeeType,                            
                    feeTypename,
                    frmSROP.reinforceRate,
                    frmSROP.reinforcePercent,
                    frmSROP.reinforcePercentBack
                });
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMdySR_Click(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so SelectedRows holds at most one row; with
            // nothing selected the click does nothing.
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvSRList.SelectedRows[0];
                // Cell values are turned back into text and parsed with Utils, then passed to
                // FrmSROP so the dialog opens with the row's current values.
                int ReinforceFeeType = Utils.GetInt(row.Cells["ReinforceFeeTypeValue"].Value.ToString());
                decimal ReinforceRate = Utils.GetDecimal(row.Cells["sReinforceRate"].Value.ToString());
                decimal ReinforcePercent = Utils.GetDecimal(row.Cells["sReinforcePercent"].Value.ToString());
                decimal ReinforcePercentBack = Utils.GetDecimal(row.Cells["sReinforcePercentBack"].Value.ToString());
                // The index is saved before the dialog opens, and the edited values are written
                // back by column name into the same row.
                int rowIndex = row.Index;
                FrmSROP fs = new FrmSROP(ReinforceFeeType, ReinforceRate, ReinforcePercent, ReinforcePercentBack);
                if (fs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string feeTypename = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    if (fs.reinforceFeeType == 0)
                    {
                        feeTypename = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (fs.reinforceFeeType == 1)
                    {
                        feeTypename = DataProcess.BaseProcess.LocalizeString("按已购入资产");
                    }

                    this.dgvSRList.Rows[rowIndex].Cells["ReinforceFeeTypeValue"].Value = fs.reinforceFeeType;
                    this.dgvSRList.Rows[rowIndex].Cells["sReinforceFeeType"].Value = feeTypename;
                    this.dgvSRList.Rows[rowIndex].Cells["sReinforceRate"].Value = fs.reinforceRate;
                    this.dgvSRList.Rows[rowIndex].Cells["sReinforcePercent"].Value = fs.reinforcePercent;
                    this.dgvSRList.Rows[rowIndex].Cells["sReinforcePercentBack"].Value = fs.reinforcePercentBack;


                }
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteSR_Click(object sender, EventArgs e)
        {
            // Removes only the selected row; later rows move up, which changes the step each of
            // them stands for.
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvSRList.SelectedRows[0];
                dgvSRList.Rows.RemoveAt(row.Index);
            }
        }

        /// <summary>
        /// Event handler. Called by chkEnableSuperReinforce for checked changed events.
        /// </summary>
        ///
        /// <param name="sender">
        /// Source of the event.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void chkEnableSuperReinforce_CheckedChanged(object sender, EventArgs e)
        {
            // The two modes exclude each other: advanced mode enables the grid panels and disables
            // the four single-row reinforce inputs, and turning it off does the reverse.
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

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFillWithTemp_Click(object sender, EventArgs e)
        {
            FrmTemplateSelect fts = new FrmTemplateSelect();
            if (fts.ShowDialog() == DialogResult.OK)
            {
                // This local crti hides the form's field, so the record being edited and its ID
                // stay unchanged and only the controls are refilled.
                CoinsRuleTemplateInfo crti = fts.Result;

                // Only a selected template with a positive ID is copied; template name, quote
                // coin, buy amount and the close-grid-profit box keep their current values.
                if (crti.ID > 0)
                {
                    this.txtBuyTimeLimit.Text = crti.BuyTimeLimit.ToString();
                    this.txtBuyPercentLimit.Text = crti.BuyPercentLimit.ToString();
                    this.txtSellPercentLimit.Text = crti.SellPercentLimit.ToString();
                    this.txtReinforceTimes.Text = crti.ReinforceTimes.ToString();
                    this.txtDropPercent.Text = crti.DropPercent.ToString();
                    this.txtPullUpRate.Text = crti.PullUpRate.ToString();
                    this.txtPullStopLen.Text = crti.PullStopLen.ToString();
                    this.txtReinforceRate.Text = crti.ReinforceRate.ToString();

                    if (crti.LoopStop == 0)
                    {
                        chkLoopStop.Checked = false;
                    }
                    else
                    {
                        chkLoopStop.Checked = true;
                    }
                    this.txtBuyPercentBack.Text = crti.BuyPercentBack.ToString();
                    this.txtSellPercentBack.Text = crti.SellPercentBack.ToString();
                    this.txtReinforcePercent.Text = crti.ReinforcePercent.ToString();
                    this.txtReinforcePercentBack.Text = crti.ReinforcePercentBack.ToString();
                    this.txtCancelExpireLen.Text = crti.CancelExpireLen.ToString();
                    this.txtCheckAmt.Text = crti.CheckAmt.ToString();
                    this.txtAmendPercentBack.Text = crti.AmendPercentBack.ToString();
                    this.txtCloseGridPosition.Text = crti.CloseGridPosition.ToString();
                    this.txtMinTradeAmt.Text = crti.MinTradeAmt.ToString();

                    // Rebuilding each drop-down preselects the source template's stored value,
                    // with the same clamping rules as in the constructors.
                    BindDeptyType(crti.DepthType);
                    BindReinforceType(crti.ReinforceType);
                    BindReinforceSale(crti.ReinforceSale);
                    BindCancelPartialType(crti.CancelPartialType);
                    BindPullType(crti.PullType);
                    BindCancelExpireLenUnit(crti.CancelExpireLenUnit);
                    BindReinforceFeeType(crti.ReinforceFeeType);
                    // A source without advanced rows unchecks the box but keeps any rows already
                    // in the grid, because InitSuperReinforce clears rows only when it has
                    // entries.
                    InitSuperReinforce(crti.ReinforceConfig);

                    // Here only exactly 1 checks the box, while the edit constructor checks it for
                    // any non-zero value.
                    if (crti.EnableEQPriceCheck == 1)
                    {
                        chkEnableEQPriceCheck.Checked = true;

                    }
                    else
                    {
                        chkEnableEQPriceCheck.Checked = false;
                    }

                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("使用模板填充成功"));
                }

            }


        }

        /// <summary>
        /// Event handler. Called by lblHow for click events.
        /// </summary>
        ///
        /// <param name="sender">
        /// Source of the event.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void lblHow_Click(object sender, EventArgs e)
        {
            // Opens the help page for rule configuration, built from BaseProcess.BaseDomain, with
            // the system's default handler.
            System.Diagnostics.Process.Start("" + BaseProcess.BaseDomain + "help/Item.aspx?code=configrule");
        }




    }
}
