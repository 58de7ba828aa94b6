/*
 * Creates or edits a contract template record in a modal form and saves it with Add or Update.
 * Both constructors fill the choice lists through the Bind helpers. Each helper looks up the entry
 * whose value matches a default and hands the list and that entry to FillComboBox. The edit
 * constructor and btnFillWithTemp_Click then copy stored values into the text boxes and check
 * boxes. CheckedChanged and SelectedIndexChanged handlers switch dependent inputs on and off, and
 * the advanced reinforce grid is edited row by row through FrmSRContractOP dialogs. btnSave_Click
 * reads every input back into a CoinsContractTemplateInfo, stops at the first failed check,
 * flattens the grid rows into one string, and picks Add or Update from the ID field.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using FuncUtility;
using ControlLibs;
using DataProcess;
using Entity;

namespace IxriVex
{
    public partial class FrmCoinsContractTemplateOP : BaseForm
    {
        /// <summary>
        /// Stays 0 in the add constructor and is set from the record in the edit constructor.
        /// btnSave_Click calls Update when it is greater than 0 and Add otherwise.
        /// </summary>
        private long ID;

        public FrmCoinsContractTemplateOP()
        {
            // Must run before the Bind calls, because they fill the combo boxes and the grid that
            // it creates.
            InitializeComponent();

            //绑定补仓参考价
            this.BindReinforceType(1);
            //绑定补仓方式
            this.BindReinforceFeeType(1);
            //绑定高级补仓
            this.InitSuperReinforce(null);
            //绑定开仓方式
            this.BindOpenDirect(0);

            //绑定K线
            this.BindKlineType(-1);

            //绑定指标K线
            this.BindIndicatorKline(60);
            //绑定指标名称
            this.BindIndicatorName("BOLL");

            //绑定币种
            this.BindCoins("");

            //绑定下单类型
            this.BindOrderType(0);

            //默认选项
            if (this.cboLeverageType.Items.Count >= 3)
            {
                // With the designer's items, index 2 is "10", so new templates default to 10x
                // leverage.
                this.cboLeverageType.SelectedIndex = 2;
            }
            this.chkEnablePreClose.Checked = false;
            this.chkEnablePreOpen.Checked = false;
            // Checked starts false, so setting it to false raises no CheckedChanged event. The
            // price-difference boxes are therefore disabled directly rather than through the
            // handlers.
            this.txtPreOpenPriceDiff.Enabled = false;
            this.txtPreClosePriceDiff.Enabled = false;
            chkStopLoopAfterLoss.Checked = false;
        }


        /// <summary>
        /// 修改现有模板
        /// </summary>
        /// <param name="cri"></param>
        public FrmCoinsContractTemplateOP(CoinsContractTemplateInfo cri)
        {
            // Opens the form on an existing template. It uses the same Bind helpers as the add
            // constructor, but passes the stored values as defaults.
            InitializeComponent();

            this.Text = "修改高频合约模板";
            // A non-zero ID makes btnSave_Click take the Update path instead of Add.
            this.ID = cri.ID;

            this.txtTemplateName.Text = cri.TemplateName;
            //绑定补仓参考价
            this.BindReinforceType(cri.ReinforceType);
            //绑定补仓方式
            this.BindReinforceFeeType(cri.ReinforceFeeType);
            //绑定高级补仓
            this.InitSuperReinforce(cri.ReinforceConfig);
            //绑定开仓方式
            this.BindOpenDirect(cri.OpenDirect);

            //绑定K线
            this.BindKlineType(cri.KlineType);

            //绑定技术指标K线
            this.BindIndicatorKline(cri.IndicatorKline);
            //绑定技术指标名称
            this.BindIndicatorName(cri.IndicatorName);

            //绑定下单类型
            this.BindOrderType(cri.MarketOrderEnabled);

            this.cboLeverageType.Enabled = true;
            this.cboCoinsName.Enabled = true;
            //绑定币种
            this.BindCoins(cri.CoinsName);

            if (this.cboLeverageType.Items.Count >= 3)
            {
                // Selects the leverage entry by its text. For example, a stored LeverageType of 20
                // selects the "20" item.
                this.cboLeverageType.Text = cri.LeverageType.ToString();
            }
            // Values are written with the default ToString, so decimals appear in the current
            // culture's format. btnSave_Click parses them back with Utils.GetInt and
            // Utils.GetDecimal.
            this.txtOpenTimeLimit.Text = cri.OpenTimeLimit.ToString();
            this.txtOpenPercentLimit.Text = cri.OpenPercentLimit.ToString();
            this.txtOpenPercentBack.Text = cri.OpenPercentBack.ToString();
            this.txtClosePercentLimit.Text = cri.ClosePercentLimit.ToString();
            this.txtClosePercentBack.Text = cri.ClosePercentBack.ToString();
            this.txtOpenAmt.Text = cri.OpenAmt.ToString();
            this.txtMaxReinforceAmount.Text = cri.MaxReinforceAmount.ToString();
            this.txtReinforceRate.Text = cri.ReinforceRate.ToString();
            this.txtReinforcePercent.Text = cri.ReinforcePercent.ToString();
            this.txtReinforcePercentBack.Text = cri.ReinforcePercentBack.ToString();
            this.txtDropPercent.Text = cri.DropPercent.ToString();
            this.txtCancelExpireLen.Text = cri.CancelExpireLen.ToString();
            this.txtAmendPercentBack.Text = cri.AmendPercentBack.ToString();
            this.txtDropAmt.Text = cri.DropAmt.ToString();
            this.txtStopOpen.Text = cri.StopOpen.ToString();
            this.txtPreClosePositionAmt.Text = cri.PreClosePositionAmt.ToString();
            this.txtChangeLeverageLoss.Text = cri.ChangeLeverageLoss.ToString();
            this.txtStopOpenTimeAfterLoss.Text = cri.StopOpenTimeAfterLoss.ToString();
            this.txtOrderPriceFloat.Text = cri.OrderPriceFloat.ToString();
            this.txtOpenGridPosition.Text = cri.OpenGridPosition.ToString();
            this.txtRevTrendAmtRate.Text = cri.RevTrendAmtRate.ToString();

            //循环停止-勾选
            if (cri.LoopStop == 0)
            {
                // Only 0 clears this box and any other LoopStop value ticks it. The flags below
                // tick only for exactly 1.
                this.chkLoopStop.Checked = false;
            }
            else
            {
                this.chkLoopStop.Checked = true;
            }

            //止损后停止
            if (cri.StopLoopAfterLoss == 1)
            {
                // Only a stored 1 ticks the box, so any other value reads back as 0 on the next
                // save.
                this.chkStopLoopAfterLoss.Checked = true;
            }
            else
            {
                this.chkStopLoopAfterLoss.Checked = false;
            }

            if (cri.EnablePreOpen == 1)
            {
                // The text box is enabled here as well, because the CheckedChanged handler runs
                // only when Checked actually changes. The price difference is loaded only when the
                // option is on, so a disabled box keeps empty text.
                this.chkEnablePreOpen.Checked = true;
                this.txtPreOpenPriceDiff.Enabled = true;
                this.txtPreOpenPriceDiff.Text = cri.PreOpenPriceDiff.ToString();
            }
            else
            {
                this.chkEnablePreOpen.Checked = false;
                // Disabling keeps the designer-level state in step with the unchecked box.
                // btnSave_Click stores zero for the difference in this case, whatever the box
                // holds.
                this.txtPreOpenPriceDiff.Enabled = false;
            }

            if (cri.EnablePreClose == 1)
            {
                this.chkEnablePreClose.Checked = true;
                this.txtPreClosePriceDiff.Enabled = true;
                this.txtPreClosePriceDiff.Text = cri.PreClosePriceDiff.ToString();
            }
            else
            {
                this.chkEnablePreClose.Checked = false;
                this.txtPreClosePriceDiff.Enabled = false;
            }

            if (cri.DynamicTimeEnable == 1)
            {
                this.chkDynamicTimeEnable.Checked = true;
            }
            else
            {
                this.chkDynamicTimeEnable.Checked = false;
            }
        }

        private void FrmCoinsContractTemplateOP_Load(object sender, EventArgs e)
        {
            // Calls the handler directly so the advanced reinforce panels and the single-rule
            // inputs get the right enabled state. If the constructors left the box unchecked,
            // Checked never changed and no event fired to do this.
            this.chkEnableSuperReinforce_CheckedChanged(null, null);
        }

        #region 绑定



        /// <summary>
        /// 绑定下单类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindOrderType(int DefaultValue)
        {
            //默认值小于0时取0
            if (DefaultValue < 0)
            {
                // Clamps negative defaults to 0 before the lookup.
                DefaultValue = 0;
            }

            //所有下单类型列表
            Entity.KLineTypeInfo[] mcatyList = DataProcess.BaseProcess.GetContractOrderTypeList();

            //获取默认项
            Entity.KLineTypeInfo infoItem = null;
            // Every entry is scanned without breaking, so with duplicate values the last match
            // wins. If nothing matches, infoItem stays null.
            for (int k = 0; k < mcatyList.Length; k++)
            {
                if (mcatyList[k].TypeValue == DefaultValue)
                {
                    infoItem = mcatyList[k];
                }
            }

            // Fills the order-type combo with the property names TypeName and TypeValue, the full
            // list and the matched default entry.
            DataProcess.BaseProcess.FillComboBox(this.cboMarketOrderEnabled, "TypeName", "TypeValue", mcatyList, null, infoItem);
        }

        /// <summary>
        /// 绑定币种名称
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindCoins(string DefaultValue)
        {
            //币种列表
            DataProcess.CoinsPrice cp = new DataProcess.CoinsPrice();
            // Gets the list of coin names offered for contracts.
            string[] reList = cp.GetCointractList();
            // Clears the combo first so repeated calls do not duplicate entries.
            this.cboCoinsName.Items.Clear();
            if (reList != null && reList.Length > 0)
            {
                // Starts at 0, so an unmatched default such as the empty string selects the first
                // coin. With duplicates, the last matching position wins.
                int index = 0;
                for (int k = 0; k < reList.Length; k++)
                {
                    this.cboCoinsName.Items.Add(reList[k]);
                    if (reList[k] == DefaultValue)
                    {
                        index = k;
                    }
                }
                if (this.cboCoinsName.Items.Count >= index + 1)
                {
                    // Changing SelectedIndex raises cboCoinsName_SelectedIndexChanged, which
                    // copies the coin name into the three unit labels beside the amount fields.
                    this.cboCoinsName.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// 绑定补仓参考价
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindReinforceType(int DefaultValue)
        {
            //默认值小于0时取0
            if (DefaultValue < 0)
            {
                // Clamps negative reinforce reference-price values to 0 before matching.
                DefaultValue = 0;
            }

            //所有补仓参考价列表
            Entity.KeyvalueInfo[] mcatyList  = DataProcess.BaseProcess.GetContractReinforceTypeList();

            //获取默认项
            Entity.KeyvalueInfo infoItem = null;
            // Matching is by integer TypeValue. The last equal entry is kept, and null is kept if
            // nothing matches.
            for (int k = 0; k < mcatyList.Length; k++)
            {
                if (mcatyList[k].TypeValue == DefaultValue)
                {
                    infoItem = mcatyList[k];
                }
            }

            BaseProcess.FillComboBox(this.cboReinforceType, "TypeName", "TypeValue", mcatyList, null, infoItem);
        }

        /// <summary>
        /// 绑定补仓方式
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindReinforceFeeType(int DefaultValue)
        {
            //默认值小于0时取0
            if (DefaultValue < 0)
            {
                // Clamps negative reinforce fee-type values to 0 before matching.
                DefaultValue = 0;
            }

            //所有补仓方式列表
            Entity.KeyvalueInfo[] mcatyList = DataProcess.BaseProcess.GetContractReinforceFeeTypeList();

            //获取默认项
            Entity.KeyvalueInfo infoItem = null;
            for (int k = 0; k < mcatyList.Length; k++)
            {
                if (mcatyList[k].TypeValue == DefaultValue)
                {
                    infoItem = mcatyList[k];
                }
            }

            BaseProcess.FillComboBox(this.cboReinforceFeeType, "TypeName", "TypeValue", mcatyList, null, infoItem);
        }

        /// <summary>
        /// 绑定高级补仓
        /// </summary>
        /// <param name="ccri"></param>
        private void InitSuperReinforce(Entity.CoinReinforceInfo[] ccri)
        {
            // For a null or empty config, this only unticks the box and leaves any existing grid
            // rows in place. This matters when btnFillWithTemp_Click applies a template without
            // advanced rules.
            if (ccri == null || ccri.Length == 0)
            {
                this.chkEnableSuperReinforce.Checked = false;
            }
            else
            {
                this.chkEnableSuperReinforce.Checked = true;
                // Clears the grid before adding rows, so loading a config replaces the rows
                // instead of appending to them.
                this.dgvSRList.Rows.Clear();
                for (int i = 0; i < ccri.Length; i++)
                {
                    // The "by first open amount" label is the default. It covers fee type 0 and
                    // any value other than 0 or 1, and only 1 switches to the "by total position
                    // amount" label.
                    string reinforceFeeTypeName = BaseProcess.LocalizeString("按首次开仓数量");
                    if (ccri[i].ReinforceFeeType == 0)
                    {
                        reinforceFeeTypeName = BaseProcess.LocalizeString("按首次开仓数量");
                    }
                    else if (ccri[i].ReinforceFeeType == 1)
                    {
                        reinforceFeeTypeName = BaseProcess.LocalizeString("按合计持仓数量");
                    }
                    // Values must follow the designer's column order: the hidden numeric fee type,
                    // its label, rate, percent, percent back, then the hidden DropMax, DropMin and
                    // DropBack.
                    this.dgvSRList.Rows.Add(new object[]{
                        ccri[i].ReinforceFeeType,
                        reinforceFeeTypeName,
                        ccri[i].ReinforceRate,
                        ccri[i].ReinforcePercent,
                        ccri[i].ReinforcePercentBack,
                        ccri[i].DropMax,
                        ccri[i].DropMin,
                        ccri[i].DropBack
                    });
                }
            }
        }

        /// <summary>
        /// 绑定开仓方式
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindOpenDirect(int DefaultValue)
        {
            //默认值小于0时取0
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            //所有开仓方式列表
            Entity.KeyvalueInfo[] mcatyList = DataProcess.BaseProcess.GetContractOpenDirectList();

            //获取默认项
            Entity.KeyvalueInfo infoItem = null;
            for (int k = 0; k < mcatyList.Length; k++)
            {
                if (mcatyList[k].TypeValue == DefaultValue)
                {
                    infoItem = mcatyList[k];
                }
            }

            BaseProcess.FillComboBox(this.cboOpenDirect, "TypeName", "TypeValue", mcatyList, null, infoItem);
        }

        /// <summary>
        /// 绑定K线类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindKlineType(int DefaultValue)
        {
            //默认值小于-1时取-1
            if (DefaultValue < -1)
            {
                // Here -1 is a valid choice, used by the add constructor. Only values below it are
                // clamped. cboKlineType_SelectedIndexChanged disables the amount-float box when
                // the selected value is -1 or less.
                DefaultValue = -1;
            }

            //所有K线类型列表
            Entity.KLineTypeInfo[] mcatyList =DataProcess.BaseProcess.GetContractKLineTypeList();

            //获取默认项
            Entity.KLineTypeInfo infoItem = null;
            for (int k = 0; k < mcatyList.Length; k++)
            {
                if (mcatyList[k].TypeValue == DefaultValue)
                {
                    infoItem = mcatyList[k];
                }
            }

            BaseProcess.FillComboBox(this.cboKlineType, "TypeName", "TypeValue", mcatyList, null, infoItem);
        }

        /// <summary>
        /// 绑定指标K线类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindIndicatorKline(int DefaultValue)
        {
            //默认值不大于0时取60
            if (DefaultValue <= 0)
            {
                // A value of 0 or less falls back to 60. btnSave_Click also stores 60 when no
                // indicator is used.
                DefaultValue = 60;
            }

            //所有K线类型列表
            Entity.KLineTypeInfo[] mcatyList = DataProcess.BaseProcess.GetKLineTypeList();

            //获取默认项
            Entity.KLineTypeInfo infoItem = null;
            for (int k = 0; k < mcatyList.Length; k++)
            {
                if (mcatyList[k].TypeValue == DefaultValue)
                {
                    infoItem = mcatyList[k];
                }
            }

            BaseProcess.FillComboBox(this.cboIndicatorKline, "TypeName", "TypeValue", mcatyList, null, infoItem);
        }


        /// <summary>
        /// 绑定指标名称
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindIndicatorName(string DefaultValue)
        {
            //默认值为空时取BOLL
            if (DefaultValue == null || DefaultValue == "")
            {
                // A null or empty name falls back to "BOLL". btnSave_Click stores "" when the open
                // direction is not indicator-based, so reloading such a record shows BOLL
                // preselected.
                DefaultValue = "BOLL";
            }

            //所有指标列表
            Entity.StrKeyValueInfo[] mcatyList = DataProcess.BaseProcess.GetIndicatorTypeList();

            //获取默认项
            Entity.StrKeyValueInfo infoItem = null;
            for (int k = 0; k < mcatyList.Length; k++)
            {
                // This list is matched by its string Value, unlike the other helpers, which
                // compare integer TypeValue.
                if (mcatyList[k].Value == DefaultValue)
                {
                    infoItem = mcatyList[k];
                }
            }

            // The indicator entries expose Name and Value, so those property names are passed
            // instead of TypeName and TypeValue.
            BaseProcess.FillComboBox(this.cboIndicatorName, "Name", "Value", mcatyList, null, infoItem);
        }

        #endregion


        #region 联动

        /// <summary>
        /// 币种切换联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCoinsName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The coin name doubles as the unit text shown beside the open, max and stop-loss
            // amount fields.
            string coinsName = this.cboCoinsName.Text;

            if (coinsName != "")
            {
                this.lblCoinsName.Text = coinsName;
                this.lblMaxAmt.Text = coinsName;
                this.lblDropAmt.Text = coinsName;
            }
            else
            {
                this.lblCoinsName.Text = "";
                this.lblMaxAmt.Text = "";
                this.lblDropAmt.Text = "";
            }
        }

        private void chkEnablePreOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the pre-open price difference editable only while the option is ticked.
            if (this.chkEnablePreOpen.Checked)
            {
                this.txtPreOpenPriceDiff.Enabled = true;
            }
            else
            {
                this.txtPreOpenPriceDiff.Enabled = false;
            }
        }

        private void chkEnablePreClose_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the pre-close price difference editable only while the option is ticked.
            if (this.chkEnablePreClose.Checked)
            {
                this.txtPreClosePriceDiff.Enabled = true;
            }
            else
            {
                this.txtPreClosePriceDiff.Enabled = false;
            }
        }

        #endregion


        #region 操作

        /// <summary>
        /// 高级补仓使用联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkEnableSuperReinforce_CheckedChanged(object sender, EventArgs e)
        {
            // The advanced grid and the single-rule fields are mutually exclusive. Ticked enables
            // the grid toolbar and grid and disables the single-rule fee type, rate, percent and
            // percent back. Unticked does the reverse. btnSave_Click applies the same split when
            // it builds the record.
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
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSR_Click(object sender, EventArgs e)
        {
            // Opens an empty rule dialog. The dialog's fields are read only when it returns OK.
            FrmSRContractOP frm = new FrmSRContractOP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string reinforceFeeTypeName = BaseProcess.LocalizeString("按首次开仓数量");
                // Maps the fee type to its label the same way InitSuperReinforce does: 1 gives the
                // total-position label and anything else the first-open label.
                if (frm.reinforceFeeType == 0)
                {
                    reinforceFeeTypeName = BaseProcess.LocalizeString("按首次开仓数量");
                }
                else if (frm.reinforceFeeType == 1)
                {
                    reinforceFeeTypeName = BaseProcess.LocalizeString("按合计持仓数量");
                }
                // Appends the new rule as the last row. Row order is the position order, so a new
                // rule always applies to the next position after the existing ones.
                this.dgvSRList.Rows.Add(
                    new object[]{
                        frm.reinforceFeeType,
                        reinforceFeeTypeName,
                        frm.reinforceRate,
                        frm.reinforcePercent,
                        frm.reinforcePercentBack,
                        frm.DropMax,
                        frm.DropMin,
                        frm.DropBack
                    }
                );
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMdySR_Click(object sender, EventArgs e)
        {
            // The grid has MultiSelect off and full-row selection, so at most one row is selected.
            // Nothing happens when no row is selected.
            if (this.dgvSRList.SelectedRows != null && this.dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.dgvSRList.SelectedRows[0];
                // Reads the current cell values by column name and parses them back to numbers.
                // This includes the hidden fee-type and stop-loss columns, so the dialog opens
                // pre-filled.
                int reinforceFeeType = Utils.GetInt(dr.Cells["ReinforceFeeTypeValue"].Value.ToString());
                decimal reinforceRate = Utils.GetDecimal(dr.Cells["sReinforceRate"].Value.ToString());
                decimal reinforcePercent = Utils.GetDecimal(dr.Cells["sReinforcePercent"].Value.ToString());
                decimal reinforcePercentBack = Utils.GetDecimal(dr.Cells["sReinforcePercentBack"].Value.ToString());
                decimal DropMax22 = Utils.GetDecimal(dr.Cells["sDropMax"].Value.ToString());
                decimal DropMin22 = Utils.GetDecimal(dr.Cells["sDropMin"].Value.ToString());
                decimal DropBack22 = Utils.GetDecimal(dr.Cells["sDropBack"].Value.ToString());

                // The row index is captured before the modal dialog, so the edited values are
                // written back to the same row.
                int index = dr.Index;

                FrmSRContractOP frm = new FrmSRContractOP(reinforceFeeType, reinforceRate, reinforcePercent, reinforcePercentBack, DropMax22, DropMin22, DropBack22);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string reinforceFeeTypeName = BaseProcess.LocalizeString("按首次开仓数量");
                    if (frm.reinforceFeeType == 0)
                    {
                        reinforceFeeTypeName = BaseProcess.LocalizeString("按首次开仓数量");
                    }
                    else if (frm.reinforceFeeType == 1)
                    {
                        reinforceFeeTypeName = BaseProcess.LocalizeString("按合计持仓数量");
                    }
                    // Overwrites every column of that row, including the hidden numeric fee type
                    // that btnSave_Click serialises.
                    this.dgvSRList.Rows[index].Cells["ReinforceFeeTypeValue"].Value = frm.reinforceFeeType;
                    this.dgvSRList.Rows[index].Cells["sReinforceFeeType"].Value = reinforceFeeTypeName;
                    this.dgvSRList.Rows[index].Cells["sReinforceRate"].Value = frm.reinforceRate;
                    this.dgvSRList.Rows[index].Cells["sReinforcePercent"].Value = frm.reinforcePercent;
                    this.dgvSRList.Rows[index].Cells["sReinforcePercentBack"].Value = frm.reinforcePercentBack;
                    this.dgvSRList.Rows[index].Cells["sDropMax"].Value = frm.DropMax;
                    this.dgvSRList.Rows[index].Cells["sDropMin"].Value = frm.DropMin;
                    this.dgvSRList.Rows[index].Cells["sDropBack"].Value = frm.DropBack;
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteSR_Click(object sender, EventArgs e)
        {
            if (this.dgvSRList.SelectedRows != null && this.dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.dgvSRList.SelectedRows[0];
                // Later rows move up one place, which shifts the position each of those rules
                // applies to.
                this.dgvSRList.Rows.RemoveAt(dr.Index);
            }
        }
        #endregion



        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel. Either way, the modal form
            // closes without saving.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Builds a fresh record from the inputs. The checks run in screen order, and the first
            // failure shows a message, usually focuses the field and returns without saving.
            Entity.CoinsContractTemplateInfo cri = new Entity.CoinsContractTemplateInfo();
            cri.ID = this.ID;
            // Leverage is parsed from the combo's text, and a result of 0 or less is rejected.
            cri.LeverageType = Utils.GetInt(this.cboLeverageType.Text);
            if (cri.LeverageType <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择杠杆"));
                this.cboLeverageType.Focus();
                return;
            }

            // Only an exactly empty name is rejected, and the text is stored as typed.
            cri.TemplateName = this.txtTemplateName.Text;
            if (cri.TemplateName == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写模板名称"));
                this.txtTemplateName.Focus();
                return;
            }

            cri.CoinsName = this.cboCoinsName.Text;
            if (cri.CoinsName == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择适用币种"));
                this.cboCoinsName.Focus();
                return;
            }
            // The open-direction entry is required. Its TypeValue decides below whether the
            // indicator choices are read.
            Entity.KeyvalueInfo cboItem = (Entity.KeyvalueInfo)this.cboOpenDirect.SelectedItem;
            if (cboItem == null)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请开仓方式"));
                this.cboOpenDirect.Focus();
                return;
            }
            cri.OpenDirect = cboItem.TypeValue;
            // Value 2 is the indicator-based open direction. It is the same value that enables the
            // two indicator combos in cboOpenDirect_SelectedIndexChanged.
            if (cri.OpenDirect == 2)
            {
                if (this.cboIndicatorName.SelectedItem == null)
                {
                    BaseProcess.Msg("请选择技术指标");
                    this.cboIndicatorName.Focus();
                    return;
                }
                if (this.cboIndicatorKline.SelectedItem == null)
                {
                    BaseProcess.Msg("请选择技术指标K线");
                    this.cboIndicatorKline.Focus();
                    return;
                }
                cri.IndicatorName = ((StrKeyValueInfo)this.cboIndicatorName.SelectedItem).Value;
                cri.IndicatorKline = ((KLineTypeInfo)this.cboIndicatorKline.SelectedItem).TypeValue;
            }
            else
            {
                //默认
                cri.IndicatorName = "";
                cri.IndicatorKline = 60;
            }


            // The numeric fields are parsed with Utils.GetInt or Utils.GetDecimal. Integer fields
            // are the monitoring time, cancel timeout, stop-open time, stop-open minutes after
            // loss and grid position.
            cri.OpenTimeLimit = Utils.GetInt(this.txtOpenTimeLimit.Text);
            cri.OpenPercentLimit = Utils.GetDecimal(this.txtOpenPercentLimit.Text);
            cri.OpenPercentBack = Utils.GetDecimal(this.txtOpenPercentBack.Text);

            cri.ClosePercentLimit = Utils.GetDecimal(this.txtClosePercentLimit.Text);
            cri.ClosePercentBack = Utils.GetDecimal(this.txtClosePercentBack.Text);

            cri.OpenAmt = Utils.GetDecimal(this.txtOpenAmt.Text);
            cri.MaxReinforceAmount = Utils.GetDecimal(this.txtMaxReinforceAmount.Text);


            // The single-rule fee type is read even when advanced reinforce is on. It is reset to
            // 0 further down in that case.
            Entity.KeyvalueInfo cboFee = (Entity.KeyvalueInfo)this.cboReinforceFeeType.SelectedItem;
            cri.ReinforceFeeType = cboFee.TypeValue;  
            cri.ReinforceRate = Utils.GetDecimal(this.txtReinforceRate.Text);
            cri.ReinforcePercent = Utils.GetDecimal(this.txtReinforcePercent.Text);
            cri.ReinforcePercentBack = Utils.GetDecimal(this.txtReinforcePercentBack.Text);
            cri.ReinforceType = ((Entity.KeyvalueInfo)this.cboReinforceType.SelectedItem).TypeValue;

            // The trend K-line combo holds KLineTypeInfo items, unlike the reinforce and
            // open-direction combos, which hold KeyvalueInfo.
            cri.KlineType = ((KLineTypeInfo)this.cboKlineType.SelectedItem).TypeValue;

            cri.DropPercent = Utils.GetDecimal(this.txtDropPercent.Text);
            cri.AmendPercentBack = Utils.GetDecimal(this.txtAmendPercentBack.Text);

            cri.CancelExpireLen = Utils.GetInt(this.txtCancelExpireLen.Text);
            cri.DropAmt = Utils.GetDecimal(this.txtDropAmt.Text);
            cri.StopOpen = Utils.GetInt(this.txtStopOpen.Text);
            cri.PreClosePositionAmt = Utils.GetDecimal(this.txtPreClosePositionAmt.Text);
            cri.ChangeLeverageLoss = Utils.GetDecimal(this.txtChangeLeverageLoss.Text);
            // The order-type combo is also filled with KLineTypeInfo items by BindOrderType, so it
            // is cast the same way.
            cri.MarketOrderEnabled = ((KLineTypeInfo)this.cboMarketOrderEnabled.SelectedItem).TypeValue;
            cri.StopOpenTimeAfterLoss = Utils.GetInt(this.txtStopOpenTimeAfterLoss.Text);
            // The price-slip text box allows free typing limited by NumberDotTextboxKeyPress, so
            // the parsed value is rounded to two decimal places before storing.
            cri.OrderPriceFloat = Utils.RoundDecimal(Utils.GetDecimal(this.txtOrderPriceFloat.Text), 2);
            cri.OpenGridPosition = Utils.GetInt(this.txtOpenGridPosition.Text);
            cri.RevTrendAmtRate = Utils.GetDecimal(this.txtRevTrendAmtRate.Text);

            //止损后停止
            if (this.chkStopLoopAfterLoss.Checked)
            {
                // Check boxes are stored as 1 or 0. The edit constructor reads this flag back as
                // ticked only for 1.
                cri.StopLoopAfterLoss = 1;
            }
            else
            {
                cri.StopLoopAfterLoss = 0;
            }

            //动态时间
            if (this.chkDynamicTimeEnable.Checked)
            {
                cri.DynamicTimeEnable = 1;
            }
            else
            {
                cri.DynamicTimeEnable = 0;
            }


            // When pre-open is ticked, the price difference must be greater than 0. When unticked,
            // 0 is stored whatever the disabled box contains.
            if (this.chkEnablePreOpen.Checked)
            {
                cri.EnablePreOpen = 1;
                cri.PreOpenPriceDiff = Utils.GetDecimal(txtPreOpenPriceDiff.Text);
                if (cri.PreOpenPriceDiff <= 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请填写补仓挂单价差比例"));
                    this.txtPreOpenPriceDiff.Focus();
                    return;
                }
            }
            else
            {
                cri.EnablePreOpen = 0;
                cri.PreOpenPriceDiff = decimal.Zero;
            }

            if (this.chkEnablePreClose.Checked)
            {
                // Same rule for the pre-close price difference: it must be positive when ticked
                // and is stored as 0 when unticked.
                cri.EnablePreClose = 1;
                cri.PreClosePriceDiff = Utils.GetDecimal(txtPreClosePriceDiff.Text);
                if (cri.PreClosePriceDiff <= 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请填写平仓挂单价差比例"));
                    this.txtPreClosePriceDiff.Focus();
                    return;
                }
            }
            else
            {
                cri.EnablePreClose = 0;
                cri.PreClosePriceDiff = decimal.Zero;
            }


            // The order timeout must be at least 10 seconds. For example, 5 is rejected with a
            // message and no field is focused.
            if (cri.CancelExpireLen < 10)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("下单超时时长最小为10秒（在当前时间内，如果未完成成交，将会自动撤回！）"));
                return;
            }

            //循环停止-勾选
            if (this.chkLoopStop.Checked)
            {
                cri.LoopStop = 1;
            }
            else
            {
                cri.LoopStop = 0;
            }

            // The first open amount must be positive.
            if (cri.OpenAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写首次开仓数量"));
                this.txtOpenAmt.Focus();
                return;
            }
            // The maximum position must be at least the first open amount. For example, open 0.5
            // with max 0.4 is rejected and max 0.5 passes. Focus goes to the open-amount box.
            if (cri.MaxReinforceAmount < cri.OpenAmt)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("最大持仓数量必须大于等于首次开仓数量"));
                this.txtOpenAmt.Focus();
                return;
            }
            // The close amplitude must be positive. The open amplitude and the pullbacks are not
            // checked here.
            if (cri.ClosePercentLimit <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写平仓振幅"));
                this.txtClosePercentLimit.Focus();
                return;
            }

            // With advanced reinforce on, the single-rule fields are zeroed so only the grid
            // config describes reinforcement.
            if (this.chkEnableSuperReinforce.Checked)
            {
                cri.ReinforceFeeType = 0;
                cri.ReinforceRate = 0;
                cri.ReinforcePercent = 0;
                cri.ReinforcePercentBack = 0;

                // Advanced mode needs at least one grid row.
                if (this.dgvSRList.Rows.Count <= 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }
                else
                {
                    //拼装补仓规则
                    string ReinforceConfigJson = "";
                    // Each row becomes
                    // "feeType:rate:percent:percentBack:dropMax:dropMin:dropBack", and rows are
                    // joined with commas in grid order. The invariant culture makes "." the
                    // decimal separator. For example, rows (0, 1.5, 2, 0.3, 0, 0, 0) and (1, 2, 3,
                    // 0.5, 0, 0, 0) give "0:1.5:2:0.3:0:0:0,1:2:3:0.5:0:0:0".
                    for (int i = 0; i < this.dgvSRList.Rows.Count; i++)
                    {
                        ReinforceConfigJson = ReinforceConfigJson + this.dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sDropMax"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sDropMin"].Value, CultureInfo.InvariantCulture) + ":"
                            + Convert.ToString(this.dgvSRList.Rows[i].Cells["sDropBack"].Value, CultureInfo.InvariantCulture) + ",";
                    }
                    // At least one row exists here, so the string always ends with the separator
                    // comma. Only that last comma is removed.
                    if (ReinforceConfigJson.EndsWith(","))
                    {
                        ReinforceConfigJson = ReinforceConfigJson.Substring(0, ReinforceConfigJson.Length - 1);
                    }
                    cri.ReinforceConfigJson = ReinforceConfigJson;
                }
            }
            else
            {
                // In single-rule mode the config string is empty, and both rate and percent must
                // be positive. Percent back may be 0.
                cri.ReinforceConfigJson = "";
                if (cri.ReinforceRate <= 0)
                {
                    BaseProcess.Msg("请填写补仓倍率");
                    this.txtReinforceRate.Focus();
                    return;
                }
                if (cri.ReinforcePercent <= 0)
                {
                    BaseProcess.Msg("请填写补仓振幅");
                    this.txtReinforcePercent.Focus();
                    return;
                }
                
            }

            DataProcess.CoinsContractTemplate cct = new DataProcess.CoinsContractTemplate();
            // A positive ID means the form was opened on an existing record. Setting DialogResult
            // on the modal form closes it: OK on success, Cancel on failure, after the message has
            // been shown.
            if (cri.ID > 0)
            {
                if (cct.Update(cri))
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
            else
            {
                if (cct.Add(cri))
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
        }


        private void btnFillWithTemp_Click(object sender, EventArgs e)
        {
            // Lets the user pick another template and copy its settings into this form.
            FrmContractTemplateSelect frm = new FrmContractTemplateSelect();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Entity.CoinsContractTemplateInfo cri = frm.Result;
                // Settings are applied only when the chosen template has a positive ID.
                if (cri.ID > 0)
                {
                    //绑定补仓参考价
                    this.BindReinforceType(cri.ReinforceType);
                    //绑定补仓方式
                    this.BindReinforceFeeType(cri.ReinforceFeeType);
                    //绑定高级补仓
                    this.InitSuperReinforce(cri.ReinforceConfig);
                    //绑定开仓方式
                    this.BindOpenDirect(cri.OpenDirect);

                    //绑定K线
                    this.BindKlineType(cri.KlineType);

                    //绑定技术指标K线
                    this.BindIndicatorKline(cri.IndicatorKline);
                    //绑定技术指标名称
                    this.BindIndicatorName(cri.IndicatorName);

                    //绑定下单类型
                    this.BindOrderType(cri.MarketOrderEnabled);

                    // The name, coin, leverage, first open amount and max position are not copied,
                    // so the current record keeps its own. The closing message asks the user to
                    // set the open amount.
                    this.txtOpenTimeLimit.Text = cri.OpenTimeLimit.ToString();
                    this.txtOpenPercentLimit.Text = cri.OpenPercentLimit.ToString();
                    this.txtOpenPercentBack.Text = cri.OpenPercentBack.ToString();
                    this.txtClosePercentLimit.Text = cri.ClosePercentLimit.ToString();
                    this.txtClosePercentBack.Text = cri.ClosePercentBack.ToString();
                    this.txtReinforceRate.Text = cri.ReinforceRate.ToString();
                    this.txtReinforcePercent.Text = cri.ReinforcePercent.ToString();
                    this.txtReinforcePercentBack.Text = cri.ReinforcePercentBack.ToString();
                    this.txtDropPercent.Text = cri.DropPercent.ToString();
                    this.txtCancelExpireLen.Text = cri.CancelExpireLen.ToString();
                    this.txtAmendPercentBack.Text = cri.AmendPercentBack.ToString();
                    this.txtDropAmt.Text = cri.DropAmt.ToString();
                    this.txtStopOpen.Text = cri.StopOpen.ToString();
                    this.txtPreClosePositionAmt.Text = cri.PreClosePositionAmt.ToString();
                    this.txtChangeLeverageLoss.Text = cri.ChangeLeverageLoss.ToString();
                    this.txtStopOpenTimeAfterLoss.Text = cri.StopOpenTimeAfterLoss.ToString();
                    this.txtOrderPriceFloat.Text = cri.OrderPriceFloat.ToString();
                    this.txtOpenGridPosition.Text = cri.OpenGridPosition.ToString();
                    this.txtRevTrendAmtRate.Text = cri.RevTrendAmtRate.ToString();
                    


                    //循环停止-勾选
                    if (cri.LoopStop == 0)
                    {
                        // Uses the same LoopStop rule as the edit constructor: only 0 unticks the
                        // box.
                        this.chkLoopStop.Checked = false;
                    }
                    else
                    {
                        this.chkLoopStop.Checked = true;
                    }

                    if (cri.EnablePreOpen == 1)
                    {
                        // As in the edit constructor, the box is enabled here directly instead of
                        // relying on CheckedChanged firing.
                        this.chkEnablePreOpen.Checked = true;
                        this.txtPreOpenPriceDiff.Enabled = true;
                        this.txtPreOpenPriceDiff.Text = cri.PreOpenPriceDiff.ToString();
                    }
                    else
                    {
                        this.chkEnablePreOpen.Checked = false;
                        this.txtPreOpenPriceDiff.Enabled = false;
                    }

                    if (cri.EnablePreClose == 1)
                    {
                        this.chkEnablePreClose.Checked = true;
                        this.txtPreClosePriceDiff.Enabled = true;
                        this.txtPreClosePriceDiff.Text = cri.PreClosePriceDiff.ToString();
                    }
                    else
                    {
                        this.chkEnablePreClose.Checked = false;
                        this.txtPreClosePriceDiff.Enabled = false;
                    }

                    //止损后停止
                    if (cri.StopLoopAfterLoss == 1)
                    {
                        // Only a stored 1 ticks the stop-after-loss box.
                        this.chkStopLoopAfterLoss.Checked = true;
                    }
                    else
                    {
                        this.chkStopLoopAfterLoss.Checked = false;
                    }

                    if (cri.DynamicTimeEnable == 1)
                    {
                        this.chkDynamicTimeEnable.Checked = true;
                    }
                    else
                    {
                        this.chkDynamicTimeEnable.Checked = false;
                    }


                    // Confirms the fill and reminds the user that the open amount must be set by
                    // hand.
                    BaseProcess.Msg(BaseProcess.LocalizeString("使用模板填充成功，“开仓数量”请自选设定！"));
                }
            }
        }

        private void cboOpenDirect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The indicator name and K-line combos are usable only for open direction 2. With no
            // selection they are disabled, which matches btnSave_Click reading them only for that
            // direction.
            if (this.cboOpenDirect.SelectedItem != null)
            {
                Entity.KeyvalueInfo cboItem = (Entity.KeyvalueInfo)this.cboOpenDirect.SelectedItem;
                if (cboItem.TypeValue == 2)
                {
                    this.cboIndicatorName.Enabled = true;
                    this.cboIndicatorKline.Enabled = true;
                }
                else 
                {
                    this.cboIndicatorName.Enabled = false;
                    this.cboIndicatorKline.Enabled = false;
                }
            }
            else
            {
                this.cboIndicatorName.Enabled = false;
                this.cboIndicatorKline.Enabled = false;
            }
        }

        private void txtOrderPriceFloat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handled set to true discards the typed character, so a true result from the check
            // blocks the key.
            e.Handled = NumberDotTextboxKeyPress(sender, e);
        }

        /// <summary>
        /// 输入框 - 数量输入验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool NumberDotTextboxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (0x08), '.' and '-' pass this first filter. Every other
            // character is blocked.
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                if (!(e.KeyChar == 0X08 || e.KeyChar == '.' || e.KeyChar == '-'))
                    return true;
            }

            // A minus is accepted only into empty text, so it can appear only as the first
            // character. The checks look at the whole text, not the caret position or selection.
            if (e.KeyChar == '-' && (sender as TextBox).Text != "")
                return true;

            // A second decimal point is blocked. For example, typing '.' into "1.5" is refused.
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
                return true;

            // A decimal point cannot be the first character, so ".5" cannot be typed directly.
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
                return true;

            // When the text is exactly "0", only '.' or backspace is accepted. For example, '5'
            // after "0" is blocked, while '.' gives "0.".
            if (e.KeyChar != '.' && e.KeyChar != 0X08 && ((TextBox)sender).Text == "0")
                return true;

            // "-" followed by '.' is blocked, so a negative value must start with a digit.
            if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
                return true;

            // Any other digit, backspace, '.' or '-' reaching here is accepted.
            return false;
        }

        private void cboKlineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboKlineType.SelectedItem != null)
            {
                Entity.KLineTypeInfo klt = (Entity.KLineTypeInfo)this.cboKlineType.SelectedItem;
                // The open-amount float box is enabled only for K-line type values above -1. For
                // example, the add constructor's default of -1 disables it, and a cleared
                // selection disables it too.
                if (klt.TypeValue <= -1)
                {
                    this.txtRevTrendAmtRate.Enabled = false;
                }
                else
                {
                    this.txtRevTrendAmtRate.Enabled = true;
                }
            } 
            else
            {
                this.txtRevTrendAmtRate.Enabled = false;
            }
        }
    }
}
