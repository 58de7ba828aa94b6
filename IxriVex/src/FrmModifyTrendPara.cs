/*
 * Lets the user edit the parameters of one existing trend-trading record and write them back. The
 * constructor copies the passed CoinsTrendInfo into text boxes, check boxes, combo boxes and the
 * advanced reinforcement grid, and the template button repeats that fill from a template record.
 * btnSave_Click reads the controls back into the same object, validates it, turns the grid rows
 * into a delimited string and passes the object to CoinsTrend.Update. The dialog closes with OK on
 * success and Cancel on failure, while a failed validation leaves it open. The two CheckedChanged
 * handlers only switch which inputs are enabled.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;

using Newtonsoft.Json;

namespace IxriVex
{
    public partial class FrmModifyTrendPara : ControlLibs.BaseForm
    {
        private long RuleID;
        /// <summary>
        /// Holds the record being edited. The constructor replaces this empty instance with the
        /// caller's object, and btnSave_Click writes the edited values into it in place.
        /// </summary>
        Entity.CoinsTrendInfo oldcri = new Entity.CoinsTrendInfo();

        /// <summary>
        /// Fills every control from cti so the form opens showing the stored settings. The combo
        /// boxes and the grid are bound after the plain fields, and the sell-percent handler runs
        /// last so the enabled state of its text boxes matches the check box.
        /// </summary>
        public FrmModifyTrendPara(Entity.CoinsTrendInfo cti)
        {
            InitializeComponent();

            // Only the reference is kept, so later saves change the caller's instance directly.
            oldcri = cti;

            txtApiName.Text = cti.ApiName;
            // Shown as "symbol@account" for display only; btnSave_Click never parses it back.
            txtSymbol.Text = cti.Symbol + "@" + cti.AccountName;
            RuleID = cti.ID;
            txtSellPercentLimit.Text = cti.SellPercentLimit.ToString();
            txtSellPercentBack.Text = cti.SellPercentBack.ToString();
            txtBuyAmt.Text = cti.BuyAmt.ToString();
            txtReinforceTimes.Text = cti.ReinforceTimes.ToString();
            txtDropPercent.Text = cti.DropPercent.ToString();
            txtReinforceRate.Text = cti.ReinforceRate.ToString();
            txtReinforcePercent.Text = cti.ReinforcePercent.ToString();
            txtReinforcePercentBack.Text = cti.ReinforcePercentBack.ToString();
            txtCheckAmt.Text = cti.CheckAmt.ToString();
            txtCancelExpireLen.Text = cti.CancelExpireLen.ToString();
            // These are NumericUpDown controls, so the stored counts are cast to decimal for
            // Value.
            txtBuyIndicatorAmt.Value = (decimal)cti.BuyIndicatorAmt;
            txtSellIndicatorAmt.Value = (decimal)cti.SellIndicatorAmt;

            // Flags are stored as integers: 1 checks the box and any other value leaves it
            // unchecked.
            if (cti.SellPercentEnabled == 1) chkSellPercentEnabled.Checked = true;
            else chkSellPercentEnabled.Checked = false;

            // Indicator lists are comma-wrapped tokens such as ",MACD,RSI,". Searching for ",TD,"
            // instead of "TD" matches only a whole token, so one name inside another would not
            // tick the wrong box.
            if (cti.BuyIndicators.IndexOf(",MACD,") != -1) chkBuyIndicatorsMACD.Checked = true;
            else chkBuyIndicatorsMACD.Checked = false;

            if (cti.BuyIndicators.IndexOf(",BOLL,") != -1) chkBuyIndicatorsBOLL.Checked = true;
            else chkBuyIndicatorsBOLL.Checked = false;

            if (cti.BuyIndicators.IndexOf(",RSI,") != -1) chkBuyIndicatorsRSI.Checked = true;
            else chkBuyIndicatorsRSI.Checked = false;

            if (cti.BuyIndicators.IndexOf(",KDJ,") != -1) chkBuyIndicatorsKDJ.Checked = true;
            else chkBuyIndicatorsKDJ.Checked = false;

            if (cti.BuyIndicators.IndexOf(",EMA,") != -1) chkBuyIndicatorsEMA.Checked = true;
            else chkBuyIndicatorsEMA.Checked = false;

            if (cti.BuyIndicators.IndexOf(",TD,") != -1) chkBuyIndicatorsTD.Checked = true;
            else chkBuyIndicatorsTD.Checked = false;

            if (cti.SellIndicators.IndexOf(",MACD,") != -1) chkSellIndicatorsMACD.Checked = true;
            else chkSellIndicatorsMACD.Checked = false;

            if (cti.SellIndicators.IndexOf(",BOLL,") != -1) chkSellIndicatorsBOLL.Checked = true;
            else chkSellIndicatorsBOLL.Checked = false;

            if (cti.SellIndicators.IndexOf(",RSI,") != -1) chkSellIndicatorsRSI.Checked = true;
            else chkSellIndicatorsRSI.Checked = false;

            if (cti.SellIndicators.IndexOf(",KDJ,") != -1) chkSellIndicatorsKDJ.Checked = true;
            else chkSellIndicatorsKDJ.Checked = false;

            if (cti.SellIndicators.IndexOf(",EMA,") != -1) chkSellIndicatorsEMA.Checked = true;
            else chkSellIndicatorsEMA.Checked = false;

            if (cti.SellIndicators.IndexOf(",TD,") != -1) chkSellIndicatorsTD.Checked = true;
            else chkSellIndicatorsTD.Checked = false;

            if (cti.MarketOrderEnabled == 1) chkMarketOrderEnabled.Checked = true;
            else chkMarketOrderEnabled.Checked = false;

            // Each Bind method rebuilds its combo list from DataProcess and passes along the item
            // whose TypeValue equals the stored value.
            BindDeptyType(cti.DepthType);
            BindReinforceType(cti.ReinforceType);
            BindCancelPartialType(cti.CancelPartialType);
            BindReinforceFeeType(cti.ReinforceFeeType);
            BindKLineTypeType(cti.KlineType);
            InitSuperReinforce(cti.ReinforceConfig);
            // Called directly with null arguments because the handler reads only the check box
            // state.
            chkSellPercentEnabled_CheckedChanged(null, null);
        }

        private void FrmModifyTrendPara_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the advanced reinforcement levels into dgvSRList, one row per array entry, and
        /// ticks the enabling check box when there is at least one level.
        /// </summary>
        private void InitSuperReinforce(Entity.CoinReinforceInfo[] ccri)
        {
            // A null or empty array counts as "advanced reinforcement off".
            if (ccri != null && ccri.Length > 0)
            {
                chkEnableSuperReinforce.Checked = true;
                dgvSRList.Rows.Clear();
                for (int i = 0; i < ccri.Length; i++)
                {
                    // Fee types other than 0 and 1 keep this default label, while the row still
                    // stores the real numeric type in its first cell.
                    string strReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    if (ccri[i].ReinforceFeeType == 0)
                    {
                        strReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (ccri[i].ReinforceFeeType == 1)
                    {
                        strReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按已购入资产");
                    }
                    // Values are positional and must follow the grid's column order
                    // (ReinforceFeeTypeValue, sReinforceFeeType, sReinforceRate,
                    // sReinforcePercent, sReinforcePercentBack), which btnSave_Click and
                    // btnMdySR_Click read back by name.
                    dgvSRList.Rows.Add(ccri[i].ReinforceFeeType,
                        strReinforceFeeType
                        ,ccri[i].ReinforceRate
                        ,ccri[i].ReinforcePercent
                        ,ccri[i].ReinforcePercentBack
                        );
                }
            }
            else
            {
                // Existing rows are left in place here. btnSave_Click ignores the grid whenever
                // this box is unchecked.
                chkEnableSuperReinforce.Checked = false;
            }
        }

        /// <summary>
        /// 绑定行情价格采用方式
        /// </summary>
        private void BindDeptyType(int DefaultValue)
        {
            // Depth type is limited to 0–4, so a stored 7 falls back to 0 before matching. The
            // other Bind methods reject only negatives.
            if (DefaultValue < 0 || DefaultValue > 4) DefaultValue = 0;
            Entity.DepthTypeInfo[] DepthTypes = DataProcess.BaseProcess.GetDepthTypeList();
            Entity.DepthTypeInfo addItem = null;
            // The last list entry with a matching TypeValue wins. If none matches, addItem stays
            // null.
            for (int i = 0; i < DepthTypes.Length; i++)
            {
                if (DepthTypes[i].TypeValue == DefaultValue)
                {
                    addItem = DepthTypes[i];
                }
            }
            // TypeName is displayed and TypeValue is the value member. btnSave_Click casts
            // SelectedItem back to DepthTypeInfo, so the list must hold these entity objects.
            DataProcess.BaseProcess.FillComboBox(cboDepthType, "TypeName", "TypeValue", DepthTypes, null, addItem);
        }

        /// <summary>
        /// 绑定补仓参考价类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindReinforceType(int DefaultValue)
        {
            // Only negatives are reset to 0, so any non-negative value is looked up as it is.
            if (DefaultValue < 0) DefaultValue = 0;
            Entity.ReinforceTypeInfo[] TrendTypes = DataProcess.BaseProcess.GetReinforceTypeList();
            Entity.ReinforceTypeInfo addItem = null;
            for (int i = 0; i < TrendTypes.Length; i++)
            {
                if (TrendTypes[i].TypeValue == DefaultValue)
                {
                    addItem = TrendTypes[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboReinforceType, "TypeName", "TypeValue", TrendTypes, null, addItem);
        }

        /// <summary>
        /// 绑定撤销部分完成的挂单类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindCancelPartialType(int DefaultValue)
        {
            if (DefaultValue < 0) DefaultValue = 0;
            Entity.CancelPartialTypeInfo[] TrendTypes = DataProcess.BaseProcess.GetCancelPartialTypeList();
            Entity.CancelPartialTypeInfo addItem = null;
            for (int i = 0; i < TrendTypes.Length; i++)
            {
                if (TrendTypes[i].TypeValue == DefaultValue)
                {
                    addItem = TrendTypes[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboCancelPartialType, "TypeName", "TypeValue", TrendTypes, null, addItem);
        }

        /// <summary>
        /// 绑定补仓方式
        /// </summary>
        private void BindReinforceFeeType(int DefaultValue)
        {
            if (DefaultValue < 0) DefaultValue = 0;
            Entity.ReinforceFeeTypeInfo[] TrendTypes = DataProcess.BaseProcess.GetReinforceFeeTypeList();
            Entity.ReinforceFeeTypeInfo addItem = null;
            for (int i = 0; i < TrendTypes.Length; i++)
            {
                if (TrendTypes[i].TypeValue == DefaultValue)
                {
                    addItem = TrendTypes[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboReinforceFeeType, "TypeName", "TypeValue", TrendTypes, null, addItem);
        }

        /// <summary>
        /// 绑定K线类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindKLineTypeType(int DefaultValue)
        {
            if (DefaultValue < 0) DefaultValue = 0;
            Entity.KLineTypeInfo[] KLineTypes = DataProcess.BaseProcess.GetKLineTypeList();
            Entity.KLineTypeInfo addItem = null;
            for (int i = 0; i < KLineTypes.Length; i++)
            {
                if (KLineTypes[i].TypeValue == DefaultValue)
                {
                    addItem = KLineTypes[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboKLineType, "TypeName", "TypeValue", KLineTypes, null, addItem);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and returns Cancel to the caller.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Copies the controls into the record, runs the validations in order and stops at the
        /// first failure with a message. It saves only when every check passes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is read or saved while IsCanUseSoft is false.
            if (!DataProcess.BaseProcess.IsCanUseSoft)
            {
                MessageBox.Show(DataProcess.BaseProcess.LocalizeString("您还没有注册软件，请先注册！"));
                return;
            }

            // SelectedItem can be null when nothing is selected; the branch below then stores
            // depth type 0.
            Entity.DepthTypeInfo depthType = (Entity.DepthTypeInfo)cboDepthType.SelectedItem;
            DataProcess.CoinsTrend Action = new DataProcess.CoinsTrend();

            // cti is the same object given to the constructor. Fields assigned before a validation
            // return therefore stay changed on that object even though nothing is saved.
            Entity.CoinsTrendInfo cti = oldcri;
            // Text boxes are parsed with the FuncUtility helpers rather than validated one by one;
            // BuyAmt is checked only afterwards, at the <= 0 test.
            cti.BuyAmt = FuncUtility.Utils.GetDecimal(txtBuyAmt.Text);
            cti.ReinforceRate = FuncUtility.Utils.GetDecimal(txtReinforceRate.Text);
            cti.ReinforceTimes = FuncUtility.Utils.GetInt(txtReinforceTimes.Text);
            cti.DropPercent = FuncUtility.Utils.GetDecimal(txtDropPercent.Text);
            cti.ReinforcePercent = FuncUtility.Utils.GetDecimal(txtReinforcePercent.Text);
            cti.ReinforcePercentBack = FuncUtility.Utils.GetDecimal(txtReinforcePercentBack.Text);
            if (depthType != null)
            {
                cti.DepthType = depthType.TypeValue;
            }
            else
            {
                cti.DepthType = 0;
            }
            cti.CheckAmt = FuncUtility.Utils.GetDecimal(txtCheckAmt.Text);
            cti.CancelExpireLen = FuncUtility.Utils.GetInt(txtCancelExpireLen.Text);
            // These casts take TypeValue straight from the selected entity, so each combo must
            // have a selection at this point.
            cti.ReinforceType = ((Entity.ReinforceTypeInfo)cboReinforceType.SelectedItem).TypeValue;
            // ReinforceSale is not shown on this form and is always saved as 0.
            cti.ReinforceSale = 0;
            cti.CancelExpireLen = FuncUtility.Utils.GetInt(txtCancelExpireLen.Text);
            cti.CancelPartialType = ((Entity.CancelPartialTypeInfo)cboCancelPartialType.SelectedItem).TypeValue;
            cti.ReinforceFeeType = ((Entity.ReinforceFeeTypeInfo)cboReinforceFeeType.SelectedItem).TypeValue;
            cti.KlineType = ((Entity.KLineTypeInfo)cboKLineType.SelectedItem).TypeValue;
            if (chkMarketOrderEnabled.Checked) cti.MarketOrderEnabled = 1;
            else cti.MarketOrderEnabled = 0;

            // Buy amount must be positive. Focus returns to its box so the user can correct it.
            if (cti.BuyAmt <= 0)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写买入金额"));
                txtBuyAmt.Focus();
                return;
            }


            // Builds the same comma-wrapped format the constructor parses. With MACD and KDJ
            // ticked the result is ",MACD,KDJ,".
            string BuyIndicators = ",";
            if (chkBuyIndicatorsMACD.Checked) BuyIndicators += "MACD,";
            if (chkBuyIndicatorsBOLL.Checked) BuyIndicators += "BOLL,";
            if (chkBuyIndicatorsRSI.Checked) BuyIndicators += "RSI,";
            if (chkBuyIndicatorsKDJ.Checked) BuyIndicators += "KDJ,";
            if (chkBuyIndicatorsEMA.Checked) BuyIndicators += "EMA,";
            if (chkBuyIndicatorsTD.Checked) BuyIndicators += "TD,";

            // With nothing ticked the string is just "," (length 1). The shortest selection,
            // ",TD,", already has length 4, so a length of 2 or less means no buy indicator was
            // chosen.
            if (BuyIndicators.Length <= 2)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择买入指标"));
                return;
            }
            cti.BuyIndicators = BuyIndicators;
            // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to the
            // even one. The count must end up at least 1.
            cti.BuyIndicatorAmt = Convert.ToInt32(txtBuyIndicatorAmt.Value);
            if (cti.BuyIndicatorAmt <= 0)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写买入指标同时满足个数"));
                txtBuyIndicatorAmt.Focus();
                return;
            }

            // Unlike the buy side, an empty sell list is not rejected on its own; it is judged
            // together with the percent settings below.
            string SellIndicators = ",";
            if (chkSellIndicatorsMACD.Checked) SellIndicators += "MACD,";
            if (chkSellIndicatorsBOLL.Checked) SellIndicators += "BOLL,";
            if (chkSellIndicatorsRSI.Checked) SellIndicators += "RSI,";
            if (chkSellIndicatorsKDJ.Checked) SellIndicators += "KDJ,";
            if (chkSellIndicatorsEMA.Checked) SellIndicators += "EMA,";
            if (chkSellIndicatorsTD.Checked) SellIndicators += "TD,";
            cti.SellIndicators = SellIndicators;
            cti.SellIndicatorAmt = Convert.ToInt32(txtSellIndicatorAmt.Value);

            // When the percent option is off, its limit and back values are saved as 0 whatever
            // the text boxes contain.
            if (chkSellPercentEnabled.Checked)
            {
                cti.SellPercentEnabled = 1;
                cti.SellPercentLimit = FuncUtility.Utils.GetDecimal(txtSellPercentLimit.Text);
                cti.SellPercentBack = FuncUtility.Utils.GetDecimal(txtSellPercentBack.Text);
            }
            else
            {
                cti.SellPercentEnabled = 0;
                cti.SellPercentLimit = 0;
                cti.SellPercentBack = 0;
            }

            // At least one sell rule must be usable: indicators with a positive count, or the
            // percent option with a positive limit. For example, no sell indicators plus the
            // option enabled with limit 0 is rejected, while the same indicators with limit 5
            // pass.
            if ((cti.SellIndicators.Length <= 2 || cti.SellIndicatorAmt <= 0) &&
                (cti.SellPercentEnabled == 0 || cti.SellPercentLimit <= 0))
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请设置卖出指标参数或者止盈涨幅"));
                return;
            }

            // Advanced mode replaces the single-level reinforcement settings, so those four fields
            // are zeroed and the per-level values come from the grid.
            if (chkEnableSuperReinforce.Checked)
            {
                cti.ReinforceFeeType = 0;
                cti.ReinforceRate = 0;
                cti.ReinforcePercent = 0;
                cti.ReinforcePercentBack = 0;

                // Advanced mode needs at least one level row.
                if (dgvSRList.Rows.Count <= 0)
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }
                // Each row becomes "feeType:rate:percent:back" and rows are joined by commas. Two
                // rows (0,120,5,1) and (1,150,8,2) give "0:120:5:1,1:150:8:2". InvariantCulture
                // keeps the decimal point as "." so the separators stay unambiguous under any
                // regional setting.
                string strSRConfig = "";
                for (int i = 0; i < dgvSRList.Rows.Count; i++)
                {
                    strSRConfig += dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString()
                        + ":" + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture)
                        + ":" + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture)
                        + ":" + Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture)
                        + ",";
                }
                // Drops the comma left after the last row.
                if (strSRConfig.EndsWith(","))
                {
                    strSRConfig = strSRConfig.Substring(0, strSRConfig.Length - 1);
                }
                cti.ReinforceConfigJson = strSRConfig;
            }
            else
            {
                // Clearing the string means no advanced levels are stored when the single-level
                // settings are in use.
                cti.ReinforceConfigJson = "";
                // With zero or negative reinforcement times the rate is zeroed and the checks
                // below are skipped.
                if (cti.ReinforceTimes <= 0)
                {
                    cti.ReinforceRate = 0;
                }
                else
                {
                    // When reinforcing by buy amount (fee type 0) the rate must be at least 100. A
                    // rate of 80 is rejected and a rate of 100 passes.
                    if (cti.ReinforceFeeType == 0 && cti.ReinforceRate < 100)
                    {
                        DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("按买入金额补仓时，补仓倍率必须大于100%"));
                        txtReinforceRate.Focus();
                        return;
                    }
                    // The pull-back must be strictly under half the drop percent. With percent 6,
                    // a back of 3 is rejected (3 >= 3) and 2.9 is accepted. A percent of 0 skips
                    // the check.
                    if (cti.ReinforcePercent > 0 && cti.ReinforcePercentBack >= cti.ReinforcePercent/2)
                    {
                        DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("补仓跌幅的回调比例必须小于补仓跌幅的一半"));
                        txtReinforcePercentBack.Focus();
                        return;
                    }
                }
            }

            // Update receives the whole record. Its boolean result picks the message and the
            // dialog result.
            if (Action.Update(cti))
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("保存成功"));
                // Setting DialogResult closes the modal form. Both outcomes close it, unlike the
                // validation returns above, which keep it open.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("保存失败，发生了系统故障"));
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Switches between the two reinforcement modes: advanced mode enables the level bar and
        /// grid and disables the single-level inputs, and the other mode does the reverse. This
        /// mirrors what btnSave_Click zeroes.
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
        /// Opens FrmSROP empty and appends its result as a new row only when it returns OK.
        /// </summary>
        private void btnAddSR_Click(object sender, EventArgs e)
        {
            FrmSROP frm = new FrmSROP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string strReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按买入金额");
                if (frm.reinforceFeeType == 0)
                {
                    strReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按买入金额");
                }
                else if (frm.reinforceFeeType == 1)
                {
                    strReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按已购入资产");
                }
                // Same column order as in InitSuperReinforce: numeric fee type first, its label
                // second.
                dgvSRList.Rows.Add(
                    frm.reinforceFeeType
                    , strReinforceFeeType
                    , frm.reinforceRate
                    , frm.reinforcePercent
                    , frm.reinforcePercentBack
                    );
            }
        }

        /// <summary>
        /// Edits only the first selected row. Its values are read from the cells by column name and
        /// passed to FrmSROP as the starting values.
        /// </summary>
        private void btnMdySR_Click(object sender, EventArgs e)
        {
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvSRList.SelectedRows[0];
                int feeType = FuncUtility.Utils.GetInt(row.Cells["ReinforceFeeTypeValue"].Value.ToString());
                decimal rate = FuncUtility.Utils.GetDecimal(row.Cells["sReinforceRate"].Value.ToString())
                    , percent = FuncUtility.Utils.GetDecimal(row.Cells["sReinforcePercent"].Value.ToString())
                    , percentBack = FuncUtility.Utils.GetDecimal(row.Cells["sReinforcePercentBack"].Value.ToString());
                // The row index is kept before the dialog opens so the results are written back to
                // the same row.
                int r = row.Index;
                FrmSROP frm = new FrmSROP(feeType, rate, percent, percentBack);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string strReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    if (frm.reinforceFeeType == 0)
                    {
                        strReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (frm.reinforceFeeType == 1)
                    {
                        strReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按已购入资产");
                    }
                    // Both the numeric fee type and its label are rewritten so the two cells stay
                    // in step.
                    dgvSRList.Rows[r].Cells["ReinforceFeeTypeValue"].Value = frm.reinforceFeeType;
                    dgvSRList.Rows[r].Cells["sReinforceFeeType"].Value = strReinforceFeeType;
                    dgvSRList.Rows[r].Cells["sReinforceRate"].Value = frm.reinforceRate;
                    dgvSRList.Rows[r].Cells["sReinforcePercent"].Value = frm.reinforcePercent;
                    dgvSRList.Rows[r].Cells["sReinforcePercentBack"].Value = frm.reinforcePercentBack;
                }
            }
        }

        /// <summary>
        /// Removes only the first selected row; nothing happens when no row is selected.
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
        /// Fills the controls from a chosen template without saving. The user still has to press
        /// save, which runs the usual validations.
        /// </summary>
        private void btnFillWithTemp_Click(object sender, EventArgs e)
        {
            FrmTrendTemplateSelect frm = new FrmTrendTemplateSelect();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Entity.CoinsTrendTemplateInfo cti = frm.Result;
                // Only a template with a positive ID is applied; otherwise the form is left
                // unchanged.
                if (cti.ID > 0)
                {
                    // The buy amount box is not touched, so the current buy amount stays in place.
                    txtSellPercentLimit.Text = cti.SellPercentLimit.ToString();
                    txtSellPercentBack.Text = cti.SellPercentBack.ToString();
                    txtReinforceTimes.Text = cti.ReinforceTimes.ToString();
                    txtDropPercent.Text = cti.DropPercent.ToString();
                    txtReinforceRate.Text = cti.ReinforceRate.ToString();
                    txtReinforcePercent.Text = cti.ReinforcePercent.ToString();
                    txtReinforcePercentBack.Text = cti.ReinforcePercentBack.ToString();
                    txtCheckAmt.Text = cti.CheckAmt.ToString();
                    txtCancelExpireLen.Text = cti.CancelExpireLen.ToString();
                    txtBuyIndicatorAmt.Value = (decimal)cti.BuyIndicatorAmt;
                    txtSellIndicatorAmt.Value = (decimal)cti.SellIndicatorAmt;

                    if (cti.SellPercentEnabled == 1) chkSellPercentEnabled.Checked = true;
                    else chkSellPercentEnabled.Checked = false;

                    if (cti.BuyIndicators.IndexOf(",MACD,") != -1) chkBuyIndicatorsMACD.Checked = true;
                    else chkBuyIndicatorsMACD.Checked = false;

                    if (cti.BuyIndicators.IndexOf(",BOLL,") != -1) chkBuyIndicatorsBOLL.Checked = true;
                    else chkBuyIndicatorsBOLL.Checked = false;

                    if (cti.BuyIndicators.IndexOf(",RSI,") != -1) chkBuyIndicatorsRSI.Checked = true;
                    else chkBuyIndicatorsRSI.Checked = false;

                    if (cti.BuyIndicators.IndexOf(",KDJ,") != -1) chkBuyIndicatorsKDJ.Checked = true;
                    else chkBuyIndicatorsKDJ.Checked = false;

                    if (cti.BuyIndicators.IndexOf(",EMA,") != -1) chkBuyIndicatorsEMA.Checked = true;
                    else chkBuyIndicatorsEMA.Checked = false;

                    if (cti.BuyIndicators.IndexOf(",TD,") != -1) chkBuyIndicatorsTD.Checked = true;
                    else chkBuyIndicatorsTD.Checked = false;

                    if (cti.SellIndicators.IndexOf(",MACD,") != -1) chkSellIndicatorsMACD.Checked = true;
                    else chkSellIndicatorsMACD.Checked = false;

                    if (cti.SellIndicators.IndexOf(",BOLL,") != -1) chkSellIndicatorsBOLL.Checked = true;
                    else chkSellIndicatorsBOLL.Checked = false;

                    if (cti.SellIndicators.IndexOf(",RSI,") != -1) chkSellIndicatorsRSI.Checked = true;
                    else chkSellIndicatorsRSI.Checked = false;

                    if (cti.SellIndicators.IndexOf(",KDJ,") != -1) chkSellIndicatorsKDJ.Checked = true;
                    else chkSellIndicatorsKDJ.Checked = false;

                    if (cti.SellIndicators.IndexOf(",EMA,") != -1) chkSellIndicatorsEMA.Checked = true;
                    else chkSellIndicatorsEMA.Checked = false;

                    if (cti.SellIndicators.IndexOf(",TD,") != -1) chkSellIndicatorsTD.Checked = true;
                    else chkSellIndicatorsTD.Checked = false;

                    if (cti.MarketOrderEnabled == 1) chkMarketOrderEnabled.Checked = true;
                    else chkMarketOrderEnabled.Checked = false;

                    BindDeptyType(cti.DepthType);
                    BindReinforceType(cti.ReinforceType);
                    BindCancelPartialType(cti.CancelPartialType);
                    BindReinforceFeeType(cti.ReinforceFeeType);
                    BindKLineTypeType(cti.KlineType);
                    // A template without levels unchecks advanced mode but keeps any existing grid
                    // rows, which save then ignores.
                    InitSuperReinforce(cti.ReinforceConfig);
                    // Re-syncs the enabled state of the percent text boxes after the check box may
                    // have changed.
                    chkSellPercentEnabled_CheckedChanged(null, null);

                    // Reminds the user that the buy amount was not filled from the template.
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("使用模板填充成功，“买入金额”请自选设定！"));
                }
            }
        }

        /// <summary>
        /// Enables the limit and back boxes only while the percent option is checked. btnSave_Click
        /// saves 0 for both when it is unchecked.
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
