/*
 * Edits one trend-trading template in a modal dialog and saves it through CoinsTrendTemplate. It
 * adds a new record when the template's ID is 0 and updates the record otherwise. Both
 * constructors and the fill-from-template button load values into the controls the same way: text
 * boxes from numbers, indicator check boxes from comma-wrapped indicator strings, combo boxes
 * through the Bind helpers, and the staged reinforcement grid through InitSuperReinforce. The save
 * handler reads the controls back into the cri field, checks its rules in a fixed order and stops
 * at the first failure with a message. The two CheckedChanged handlers keep dependent controls
 * enabled or disabled to match their check boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using ControlLibs;
using DataProcess;
using Entity;
using Newtonsoft.Json;
using FuncUtility;

namespace IxriVex
{
    public partial class FrmTrendTemplateOP : BaseForm
    {
        /// <summary>
        /// Builds an empty form for a new template; cri keeps the instance created by its field
        /// initializer.
        /// </summary>
        public FrmTrendTemplateOP()
        {
            InitializeComponent();

            // Each Bind call fills a combo box from a list supplied by BaseProcess and preselects
            // the entry whose TypeValue matches the argument; 1440 is the preset K-line type value
            // here.
            BindDeptyType(0);
            BindReinforceType(0);
            BindCancelPartialType(0);
            BindReinforceFeeType(0);
            BindKLineTypeType(1440);
            // Null leaves the staged-reinforcement grid empty and unticks its check box.
            InitSuperReinforce(null);
            // An empty name makes BindEqualCoins select the placeholder entry, which the save
            // handler rejects.
            BindEqualCoins("");

            // Called directly with nulls so the take-profit fields start in the state that matches
            // the check box; the handler ignores both arguments.
            this.chkSellPercentEnabled_CheckedChanged(null, null);
        }

        /// <summary>
        /// Template being edited. The save handler writes every field into it and then passes it to
        /// Add or Update, so its ID decides which of the two runs.
        /// </summary>
        CoinsTrendTemplateInfo cri = new CoinsTrendTemplateInfo();
        /// <summary>
        /// Loads an existing template. It assigns the template to cri first, so a later save writes
        /// into this instance and keeps its ID, then copies each field into its control.
        /// </summary>
        public FrmTrendTemplateOP(CoinsTrendTemplateInfo _cri)
        {
            cri = _cri;
            InitializeComponent();

            txtTemplateName.Text = cri.TemplateName;
            
            // Numbers go in through ToString with the current culture and come back out through
            // Utils.GetDecimal or Utils.GetInt on save.
            txtSellPercentLimit.Text = cri.SellPercentLimit.ToString();
            txtSellPercentBack.Text = cri.SellPercentBack.ToString();
            txtBuyAmt.Text = cri.BuyAmt.ToString();
            txtReinforceTimes.Text = cri.ReinforceTimes.ToString();
            txtDropPercent.Text = cri.DropPercent.ToString();
            txtReinforceRate.Text = cri.ReinforceRate.ToString();
            txtReinforcePercent.Text = cri.ReinforcePercent.ToString();
            txtReinforcePercentBack.Text = cri.ReinforcePercentBack.ToString();
            txtCheckAmt.Text = cri.CheckAmt.ToString();
            txtCancelExpireLen.Text = cri.CancelExpireLen.ToString();

            #region 指标

            // The designer limits both counts to at most 6 and sets the buy count's minimum to 1.
            txtBuyIndicatorAmt.Value = cri.BuyIndicatorAmt;
            txtSellIndicatorAmt.Value = cri.SellIndicatorAmt;

            // Stored as an int flag: 1 ticks the box, and any other value leaves it unticked.
            if (cri.SellPercentEnabled == 1)
            {
                this.chkSellPercentEnabled.Checked = true;
            }
            else
            {
                this.chkSellPercentEnabled.Checked = false;
            }

            #region 买入指标

            // Indicator sets are stored as comma-wrapped tokens such as ",MACD,RSI,", so searching
            // for ",RSI," matches only a whole token. For ",MACD,RSI," the MACD and RSI boxes are
            // ticked and the other four are cleared.
            if (cri.BuyIndicators.IndexOf(",MACD,") != -1)
            {
                chkBuyIndicatorsMACD.Checked = true;
            }
            else
            {
                chkBuyIndicatorsMACD.Checked = false;
            }

            if (cri.BuyIndicators.IndexOf(",BOLL,") != -1)
            {
                chkBuyIndicatorsBOLL.Checked = true;
            }
            else
            {
                chkBuyIndicatorsBOLL.Checked = false;
            }

            if (cri.BuyIndicators.IndexOf(",RSI,") != -1)
            {
                chkBuyIndicatorsRSI.Checked = true;
            }
            else
            {
                chkBuyIndicatorsRSI.Checked = false;
            }

            if (cri.BuyIndicators.IndexOf(",KDJ,") != -1)
            {
                chkBuyIndicatorsKDJ.Checked = true;
            }
            else
            {
                chkBuyIndicatorsKDJ.Checked = false;
            }

            if (cri.BuyIndicators.IndexOf(",EMA,") != -1)
            {
                chkBuyIndicatorsEMA.Checked = true;
            }
            else
            {
                chkBuyIndicatorsEMA.Checked = false;
            }

            if (cri.BuyIndicators.IndexOf(",TD,") != -1)
            {
                chkBuyIndicatorsTD.Checked = true;
            }
            else
            {
                chkBuyIndicatorsTD.Checked = false;
            }
            #endregion

            #region 卖出指标

            // Same token test for the sell set, which the save handler builds the same way as the
            // buy set.
            if (cri.SellIndicators.IndexOf(",MACD,") != -1)
            {
                chkSellIndicatorsMACD.Checked = true;
            }
            else
            {
                chkSellIndicatorsMACD.Checked = false;
            }

            if (cri.SellIndicators.IndexOf(",BOLL,") != -1)
            {
                chkSellIndicatorsBOLL.Checked = true;
            }
            else
            {
                chkSellIndicatorsBOLL.Checked = false;
            }

            if (cri.SellIndicators.IndexOf(",RSI,") != -1)
            {
                chkSellIndicatorsRSI.Checked = true;
            }
            else
            {
                chkSellIndicatorsRSI.Checked = false;
            }

            if (cri.SellIndicators.IndexOf(",KDJ,") != -1)
            {
                chkSellIndicatorsKDJ.Checked = true;
            }
            else
            {
                chkSellIndicatorsKDJ.Checked = false;
            }

            if (cri.SellIndicators.IndexOf(",EMA,") != -1)
            {
                chkSellIndicatorsEMA.Checked = true;
            }
            else
            {
                chkSellIndicatorsEMA.Checked = false;
            }

            if (cri.SellIndicators.IndexOf(",TD,") != -1)
            {
                chkSellIndicatorsTD.Checked = true;
            }
            else
            {
                chkSellIndicatorsTD.Checked = false;
            }
            #endregion

            #endregion

            //采用市价下单
            if(cri.MarketOrderEnabled==1)
            {
                this.chkMarketOrderEnabled.Checked = true;
            }
            else
            {
                this.chkMarketOrderEnabled.Checked = false;
            }
            
            // Inside each Bind method, out-of-range stored values are reset to 0 before the
            // matching entry is looked up.
            BindDeptyType(cri.DepthType);
            BindReinforceType(cri.ReinforceType);
            BindCancelPartialType(cri.CancelPartialType);
            BindReinforceFeeType(cri.ReinforceFeeType);
            BindKLineTypeType(cri.KlineType);
            
            // A non-empty ReinforceConfig ticks the staged-reinforcement box and loads one grid
            // row per stage.
            InitSuperReinforce(cri.ReinforceConfig);

            BindEqualCoins(cri.CoinsName);

            // Setting Checked above raises CheckedChanged only when the value changes, so this
            // call makes sure the take-profit fields match the box even when it stays unticked.
            this.chkSellPercentEnabled_CheckedChanged(null, null);
        }

        private void FrmTrendTemplateOP_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 绑定计价币
        /// </summary>
        private void BindEqualCoins(string DefaultName)
        {
            // Fills the quote-coin list with a placeholder first, then with every name from
            // CoinsPrice.GetEqualLists.
            cboEqualCoinName.Items.Clear();

            string[] equals = new CoinsPrice().GetEqualLists();

            cboEqualCoinName.Items.Clear();
            // The placeholder sits at index 0. The save handler compares the selected text with
            // this same localized string to detect that no coin was chosen.
            cboEqualCoinName.Items.Add(BaseProcess.LocalizeString("选择计价币"));


            for (int i = 0; i < equals.Length; i++)
            {
                cboEqualCoinName.Items.Add(equals[i]);
            }

            // Null or empty selects the placeholder; any other name is set as the combo box text.
            if(DefaultName!=null && DefaultName!="")
            {
                cboEqualCoinName.Text = DefaultName;
            }
            else
            {
                cboEqualCoinName.Text = BaseProcess.LocalizeString("选择计价币");
            }
            
        }

        /// <summary>
        /// 初始化高级补仓
        /// </summary>
        /// <param name="ccri"></param>
        private void InitSuperReinforce(CoinReinforceInfo[] ccri)
        {
            // Grid rows are replaced only when the array has entries. A null or empty array only
            // unticks the check box and leaves any existing rows in place.
            if (ccri != null && ccri.Length > 0)
            {
                // If the box was unticked, ticking it raises
                // chkEnableSuperReinforce_CheckedChanged, which enables the grid panels and
                // disables the single-stage fields.
                chkEnableSuperReinforce.Checked = true;
                dgvSRList.Rows.Clear();

                for (int i = 0; i < ccri.Length; i++)
                {
                    // The hidden value column keeps the numeric fee type, and the visible column
                    // keeps its localized label. Values 0 and 1 have their own labels; any other
                    // value falls back to the label used for 0.
                    string names = BaseProcess.LocalizeString("按买入金额");
                    if (ccri[i].ReinforceFeeType == 0)
                    {
                        names = BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (ccri[i].ReinforceFeeType == 1)
                    {
                        names = BaseProcess.LocalizeString("按已购入资产");
                    }

                    // The object order must match the grid's column order: hidden fee type value,
                    // fee type label, rate, drop percent, pullback percent.
                    dgvSRList.Rows.Add(new object[] { 
                         ccri[i].ReinforceFeeType, names, 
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
        /// 行情价格类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindDeptyType(int DefaultValue)
        {
            // Depth type accepts only 0 to 4; anything outside that range becomes 0.
            if (DefaultValue < 0 || DefaultValue > 4)
            {
                DefaultValue = 0;
            }

            DepthTypeInfo[] array = BaseProcess.GetDepthTypeList();

            DepthTypeInfo di = null;
            // The loop has no break, so if several entries share the value the last one is
            // preselected; with no match di stays null.
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i].TypeValue == DefaultValue)
                {
                    di = array[i];
                }
            }

            // Binds display text to TypeName and value to TypeValue; the save handler casts
            // SelectedItem back to DepthTypeInfo.
            BaseProcess.FillComboBox(this.cboDepthType, "TypeName", "TypeValue", array, null, di);
        }

        /// <summary>
        /// 补仓类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindReinforceType(int DefaultValue)
        {
            // Only negative values are reset here; unlike the depth type, there is no upper bound.
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            ReinforceTypeInfo[] array = BaseProcess.GetReinforceTypeList();

            ReinforceTypeInfo di = null;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i].TypeValue == DefaultValue)
                {
                    di = array[i];
                }
            }
            
            BaseProcess.FillComboBox(this.cboReinforceType, "TypeName", "TypeValue", array, null, di);
        }

        /// <summary>
        /// 撤单类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindCancelPartialType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            CancelPartialTypeInfo[] array = BaseProcess.GetCancelPartialTypeList();

            CancelPartialTypeInfo di = null;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i].TypeValue == DefaultValue)
                {
                    di = array[i];
                }
            }
          
            BaseProcess.FillComboBox(this.cboCancelPartialType, "TypeName", "TypeValue", array, null, di);
        }

        /// <summary>
        /// 补仓价格类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindReinforceFeeType(int DefaultValue)
        {
            // Negative fee types become 0; the same list drives the single-stage fee type that the
            // save handler checks against the 100 rate rule.
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            
            ReinforceFeeTypeInfo[] array = BaseProcess.GetReinforceFeeTypeList();

            ReinforceFeeTypeInfo di = null;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i].TypeValue == DefaultValue)
                {
                    di = array[i];
                }
            }

            BaseProcess.FillComboBox(this.cboReinforceFeeType, "TypeName", "TypeValue", array, null, di);
        }

        /// <summary>
        /// K线类型
        /// </summary>
        /// <param name="DefaultValue"></param>
        private void BindKLineTypeType(int DefaultValue)
        {
            // A negative K-line value becomes 0; the parameterless constructor passes 1440.
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }

            KLineTypeInfo[] array = BaseProcess.GetKLineTypeList();

            KLineTypeInfo di = null;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i].TypeValue == DefaultValue)
                {
                    di = array[i];
                }
            }

            BaseProcess.FillComboBox(this.cboKLineType, "TypeName", "TypeValue", array, null, di);
        }

        /// <summary>
        /// 启用止盈百分比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSellPercentEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The take-profit limit and pullback boxes are editable only while the box is ticked.
            // When it is unticked, the save handler also ignores their text and stores zeros.
            if (this.chkSellPercentEnabled.Checked)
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

        /// <summary>
        /// 启用高级补仓
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkEnableSuperReinforce_CheckedChanged(object sender, EventArgs e)
        {
            // The grid with its toolbar and the four single-stage fields are switched in opposite
            // directions, so only one way of defining reinforcement is editable at a time. The
            // save handler likewise zeroes the single-stage values when the box is ticked.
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
        /// 增加高级补仓
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSR_Click(object sender, EventArgs e)
        {
            // Opens FrmSROP empty. A row is appended only when the dialog returns OK, and it goes
            // to the end of the grid, becoming the last stage.
            FrmSROP frm = new FrmSROP();
            
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Same fee-type-to-label mapping as InitSuperReinforce, including the fallback to
                // the label for 0.
                string names = BaseProcess.LocalizeString("按买入金额");

                if (frm.reinforceFeeType == 0)
                {
                    names = BaseProcess.LocalizeString("按买入金额");
                }
                else if (frm.reinforceFeeType == 1)
                {
                    names = BaseProcess.LocalizeString("按已购入资产");
                }
 
                dgvSRList.Rows.Add(new object[] { 
                    frm.reinforceFeeType, names, 
                    frm.reinforceRate, 
                    frm.reinforcePercent ,
                    frm.reinforcePercentBack 
                });

            }
        }

        /// <summary>
        /// 修改高级补仓
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMdySR_Click(object sender, EventArgs e)
        {
            // The grid allows only single full-row selection, so SelectedRows holds at most one
            // row; with nothing selected the click does nothing.
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dgvr = dgvSRList.SelectedRows[0];
                
                // Current cell values are read back as text and parsed to seed the edit dialog.
                int reinforceFeeType = Utils.GetInt(dgvr.Cells["ReinforceFeeTypeValue"].Value.ToString());
                decimal reinforceRate = Utils.GetDecimal(dgvr.Cells["sReinforceRate"].Value.ToString());
                decimal reinforcePercent = Utils.GetDecimal(dgvr.Cells["sReinforcePercent"].Value.ToString());
                decimal reinforcePercentBack = Utils.GetDecimal(dgvr.Cells["sReinforcePercentBack"].Value.ToString());
                // The row index is captured before the modal dialog so the same row is updated
                // afterwards and keeps its place in the stage order.
                int index = dgvr.Index;

                FrmSROP frm = new FrmSROP(reinforceFeeType, reinforceRate, reinforcePercent, reinforcePercentBack);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string names = BaseProcess.LocalizeString("按买入金额");

                    if (frm.reinforceFeeType == 0)
                    {
                        names = BaseProcess.LocalizeString("按买入金额");
                    }
                    else if (frm.reinforceFeeType == 1)
                    {
                        names = BaseProcess.LocalizeString("按已购入资产");
                    }

                    // Cells are written by column name; the hidden value column and the visible
                    // label are both updated so they stay in step.
                    dgvSRList.Rows[index].Cells["ReinforceFeeTypeValue"].Value = frm.reinforceFeeType;

                    dgvSRList.Rows[index].Cells["sReinforceFeeType"].Value = names;
                    dgvSRList.Rows[index].Cells["sReinforceRate"].Value = frm.reinforceRate;
                    dgvSRList.Rows[index].Cells["sReinforcePercent"].Value = frm.reinforcePercent;
                    dgvSRList.Rows[index].Cells["sReinforcePercentBack"].Value = frm.reinforcePercentBack;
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
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dgvr = dgvSRList.SelectedRows[0];

                // Removing a row shifts later rows up, so each following stage moves one position
                // earlier in the saved order.
                dgvSRList.Rows.RemoveAt(dgvr.Index);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A null selection is handled below by storing depth type 0; the other combo boxes are
            // cast directly and read without that check.
            DepthTypeInfo di = (DepthTypeInfo)cboDepthType.SelectedItem;

            // Values are written into cri as they are read. When a later check returns early, the
            // fields already assigned stay changed on cri.
            cri.TemplateName = txtTemplateName.Text;
            cri.CoinsName = Utils.SafeString(cboEqualCoinName.Text);

            // An empty name stops the save and puts the focus back on the name box.
            if (cri.TemplateName == null || cri.TemplateName == "")
            {
                BaseProcess.Msg("请填写模板名称");
                txtTemplateName.Focus();
                return;
            }

            // Rejects both an empty coin name and the placeholder text added by BindEqualCoins.
            if (cri.CoinsName == null || cri.CoinsName == "" || cboEqualCoinName.Text == BaseProcess.LocalizeString("选择计价币"))
            {
                BaseProcess.Msg("请选择适用计价币");
                cboEqualCoinName.Focus();
                return;
            }
            // Utils.GetDecimal and Utils.GetInt parse the text box contents. The buy amount is
            // validated only later, after the indicator rules.
            cri.BuyAmt = Utils.GetDecimal(txtBuyAmt.Text);
            
            cri.ReinforceRate = Utils.GetDecimal(txtReinforceRate.Text);
            cri.ReinforceTimes = Utils.GetInt(txtReinforceTimes.Text);
            cri.DropPercent = Utils.GetDecimal(txtDropPercent.Text);
            cri.ReinforcePercent = Utils.GetDecimal(txtReinforcePercent.Text);
            cri.ReinforcePercentBack = Utils.GetDecimal(txtReinforcePercentBack.Text);

            if (di != null)
            {
                cri.DepthType = di.TypeValue;
            }
            else
            {
                cri.DepthType = 0;
            }

            cri.CheckAmt = Utils.GetDecimal(txtCheckAmt.Text);
            
            cri.CancelExpireLen = Utils.GetInt(txtCancelExpireLen.Text);
            
            cri.ReinforceType = ((ReinforceTypeInfo)cboReinforceType.SelectedItem).TypeValue;
            // This form always stores ReinforceSale as 0.
            cri.ReinforceSale = 0;
            cri.CancelExpireLen = Utils.GetInt(txtCancelExpireLen.Text);
            cri.CancelPartialType = ((CancelPartialTypeInfo)cboCancelPartialType.SelectedItem).TypeValue;
            cri.ReinforceFeeType = ((ReinforceFeeTypeInfo)cboReinforceFeeType.SelectedItem).TypeValue;
            cri.KlineType = ((KLineTypeInfo)cboKLineType.SelectedItem).TypeValue;

            //采用市价下单
            if(this.chkMarketOrderEnabled.Checked)
            {
                cri.MarketOrderEnabled = 1;
            }
            else
            {
                cri.MarketOrderEnabled = 0;
            }
            

            #region 指标

            // The buy set starts with a comma, and each ticked indicator appends "NAME,". Ticking
            // MACD and EMA gives ",MACD,EMA,", the form the constructors search with IndexOf.
            string buyIndicators = ",";
            if (chkBuyIndicatorsMACD.Checked)
            {
                buyIndicators += "MACD,";
            }
            if (chkBuyIndicatorsBOLL.Checked)
            {
                buyIndicators += "BOLL,";
            }
            if (chkBuyIndicatorsRSI.Checked)
            {
                buyIndicators += "RSI,";
            }
            if (chkBuyIndicatorsKDJ.Checked)
            {
                buyIndicators += "KDJ,";
            }
            if (chkBuyIndicatorsEMA.Checked)
            {
                buyIndicators += "EMA,";
            }
            if (chkBuyIndicatorsTD.Checked)
            {
                buyIndicators += "TD,";
            }

            // With nothing ticked the string is just "," (length 1), while the shortest single
            // token ",TD," has length 4. So this test is true only when no buy indicator is
            // chosen.
            if (buyIndicators.Length <= 2)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择买入指标"));
                return;
            }

            cri.BuyIndicators = buyIndicators;
            // The designer sets this control's Minimum to 1; the check below still rejects a count
            // of 0 or less.
            cri.BuyIndicatorAmt = Convert.ToInt32(txtBuyIndicatorAmt.Value);

            if (cri.BuyIndicatorAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写买入指标同时满足个数"));
                txtBuyIndicatorAmt.Focus();
                return;
            }

            // The sell set is built the same way, but unlike the buy set it may stay empty if
            // take-profit covers selling.
            string sellIndicators = ",";
            if (chkSellIndicatorsMACD.Checked)
            {
                sellIndicators += "MACD,";
            }
            if (chkSellIndicatorsBOLL.Checked)
            {
                sellIndicators += "BOLL,";
            }
            if (chkSellIndicatorsRSI.Checked)
            {
                sellIndicators += "RSI,";
            }
            if (chkSellIndicatorsKDJ.Checked)
            {
                sellIndicators += "KDJ,";
            }
            if (chkSellIndicatorsEMA.Checked)
            {
                sellIndicators += "EMA,";
            }
            if (chkSellIndicatorsTD.Checked)
            {
                sellIndicators += "TD,";
            }

            cri.SellIndicators = sellIndicators;
            cri.SellIndicatorAmt = Convert.ToInt32(txtSellIndicatorAmt.Value);
            // When take-profit is off, its limit and pullback are saved as 0 whatever the text
            // boxes hold.
            if (this.chkSellPercentEnabled.Checked)
            {
                cri.SellPercentEnabled = 1;
                cri.SellPercentLimit = Utils.GetDecimal(txtSellPercentLimit.Text);
                cri.SellPercentBack = Utils.GetDecimal(txtSellPercentBack.Text);
            }
            else
            {
                cri.SellPercentEnabled = 0;
                cri.SellPercentLimit = 0M;
                cri.SellPercentBack = 0M;
            }

            // Selling needs at least one trigger: sell indicators with a positive count, or
            // take-profit enabled with a limit above 0. With no sell indicators, take-profit on
            // and a limit of 3, the save passes; the same setup with take-profit off is rejected.
            if (cri.SellIndicators.Length <= 2 || cri.SellIndicatorAmt <= 0)
            {
                if (cri.SellPercentEnabled == 0 || cri.SellPercentLimit <= 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请设置卖出指标参数或者止盈涨幅"));
                    return;
                }

            }


            #endregion


            //基础配置
            if (cri.BuyAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写买入金额"));
                txtBuyAmt.Focus();
                return;
            }

            //判断是否启用高级补仓
            if (chkEnableSuperReinforce.Checked)
            {
                // Staged reinforcement replaces the single-stage settings, so those four values
                // are cleared before the stage list is serialized.
                cri.ReinforceFeeType = 0;
                cri.ReinforceRate = 0M;
                cri.ReinforcePercent = 0M;
                cri.ReinforcePercentBack = 0M;

                // A ticked box with no rows stops the save.
                if (dgvSRList.Rows.Count <= 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }
                else
                {
                    // Each row becomes "feeType:rate:percent:back", and rows are joined by commas
                    // in grid order. The numeric cells are converted with the invariant culture,
                    // so the decimal point is always '.'. Rows (0, 150, 5, 1.5) and (1, 200, 8, 2)
                    // give "0:150:5:1.5,1:200:8:2".
                    string json = "";
                    for (int i = 0; i < dgvSRList.Rows.Count; i++)
                    {
                        json = json + 
                            dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":" +
                            Convert.ToString(dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":" +
                            Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":" +
                            Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ",";
                    }

                    // Drops the trailing comma left after the last row.
                    if (json.EndsWith(","))
                    {
                        json = json.Substring(0 , json.Length - 1);
                    }
                    cri.ReinforceConfigJson = json;
                }
            }
            else
            {

                // Without staged reinforcement, the stage string is cleared and the single-stage
                // fields are validated instead.
                cri.ReinforceConfigJson = "";

                //判断是否启用补仓
                if (cri.ReinforceTimes <= 0)
                {
                    // A reinforce count of 0 or less turns reinforcement off: the rate is stored
                    // as 0 and the other single-stage checks are skipped.
                    cri.ReinforceRate = 0M;
                }
                else
                {
                    // When the fee type is 0, a rate below 100 is rejected; a rate of 100 passes.
                    if (cri.ReinforceFeeType == 0 && cri.ReinforceRate < 100)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("按买入金额补仓时，补仓倍率必须大于100%"));
                        txtReinforceRate.Focus();
                        return;
                    }

                    // The pullback must stay under half the drop, checked only when the drop is
                    // positive. A drop of 6 gives a limit of 3, so a pullback of 3 is rejected and
                    // 2.99 passes.
                    if (cri.ReinforcePercent > 0 && cri.ReinforcePercentBack >= (cri.ReinforcePercent / 2))
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("补仓跌幅的回调比例必须小于补仓跌幅的一半"));
                        txtReinforcePercentBack.Focus();
                        return;
                    }
                }
            }


            CoinsTrendTemplate cct = new CoinsTrendTemplate();

            // ID 0 means a new record and goes to Add; any other ID updates the existing record.
            if (cri.ID == 0)
            {
                cct.Add(cri);
                BaseProcess.Msg(BaseProcess.LocalizeString("添加成功"));

                // Setting DialogResult closes the form when it was opened with ShowDialog and lets
                // the caller see OK.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                cct.Update(cri);
                BaseProcess.Msg(BaseProcess.LocalizeString("修改成功"));

                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 使用模板填充
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFillWithTemp_Click(object sender, EventArgs e)
        {
            // Copies settings from a template picked in FrmTrendTemplateSelect into the controls
            // without touching the cri field. A save afterwards therefore still adds or updates
            // according to the template this form was opened with.
            FrmTrendTemplateSelect frm = new FrmTrendTemplateSelect();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // This local cri shadows the field of the same name.
                CoinsTrendTemplateInfo cri = frm.Result;
                // A result with an ID of 0 or less is ignored.
                if (cri.ID > 0)
                {
                    // Template name and buy amount are not copied, so the current name stays and
                    // the buy amount must be set by hand, as the closing message asks.
                    txtSellPercentLimit.Text = cri.SellPercentLimit.ToString();
                    txtSellPercentBack.Text = cri.SellPercentBack.ToString();
                    txtReinforceTimes.Text = cri.ReinforceTimes.ToString();
                    txtDropPercent.Text = cri.DropPercent.ToString();
                    txtReinforceRate.Text = cri.ReinforceRate.ToString();
                    txtReinforcePercent.Text = cri.ReinforcePercent.ToString();
                    txtReinforcePercentBack.Text = cri.ReinforcePercentBack.ToString();
                    txtCheckAmt.Text = cri.CheckAmt.ToString();
                    txtCancelExpireLen.Text = cri.CancelExpireLen.ToString();

                    #region 指标

                    txtBuyIndicatorAmt.Value = cri.BuyIndicatorAmt;
                    txtSellIndicatorAmt.Value = cri.SellIndicatorAmt;

                    
                    if (cri.SellPercentEnabled == 1)
                    {
                        this.chkSellPercentEnabled.Checked = true;
                    }
                    else
                    {
                        this.chkSellPercentEnabled.Checked = false;
                    }

                    #region 买入指标

                    if (cri.BuyIndicators.IndexOf(",MACD,") != -1)
                    {
                        chkBuyIndicatorsMACD.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsMACD.Checked = false;
                    }

                    if (cri.BuyIndicators.IndexOf(",BOLL,") != -1)
                    {
                        chkBuyIndicatorsBOLL.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsBOLL.Checked = false;
                    }

                    if (cri.BuyIndicators.IndexOf(",RSI,") != -1)
                    {
                        chkBuyIndicatorsRSI.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsRSI.Checked = false;
                    }

                    if (cri.BuyIndicators.IndexOf(",KDJ,") != -1)
                    {
                        chkBuyIndicatorsKDJ.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsKDJ.Checked = false;
                    }

                    if (cri.BuyIndicators.IndexOf(",EMA,") != -1)
                    {
                        chkBuyIndicatorsEMA.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsEMA.Checked = false;
                    }

                    if (cri.BuyIndicators.IndexOf(",TD,") != -1)
                    {
                        chkBuyIndicatorsTD.Checked = true;
                    }
                    else
                    {
                        chkBuyIndicatorsTD.Checked = false;
                    }
                    #endregion

                    #region 卖出指标

                    if (cri.SellIndicators.IndexOf(",MACD,") != -1)
                    {
                        chkSellIndicatorsMACD.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsMACD.Checked = false;
                    }

                    if (cri.SellIndicators.IndexOf(",BOLL,") != -1)
                    {
                        chkSellIndicatorsBOLL.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsBOLL.Checked = false;
                    }

                    if (cri.SellIndicators.IndexOf(",RSI,") != -1)
                    {
                        chkSellIndicatorsRSI.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsRSI.Checked = false;
                    }

                    if (cri.SellIndicators.IndexOf(",KDJ,") != -1)
                    {
                        chkSellIndicatorsKDJ.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsKDJ.Checked = false;
                    }

                    if (cri.SellIndicators.IndexOf(",EMA,") != -1)
                    {
                        chkSellIndicatorsEMA.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsEMA.Checked = false;
                    }

                    if (cri.SellIndicators.IndexOf(",TD,") != -1)
                    {
                        chkSellIndicatorsTD.Checked = true;
                    }
                    else
                    {
                        chkSellIndicatorsTD.Checked = false;
                    }
                    #endregion

                    #endregion

                    //采用市价下单
                    if (cri.MarketOrderEnabled == 1)
                    {
                        this.chkMarketOrderEnabled.Checked = true;
                    }
                    else
                    {
                        this.chkMarketOrderEnabled.Checked = false;
                    }

                    BindDeptyType(cri.DepthType);
                    BindReinforceType(cri.ReinforceType);
                    BindCancelPartialType(cri.CancelPartialType);
                    BindReinforceFeeType(cri.ReinforceFeeType);
                    BindKLineTypeType(cri.KlineType);

                    // An empty or null stage list unticks the staged box but keeps any rows
                    // already in the grid.
                    InitSuperReinforce(cri.ReinforceConfig);

                    // The list is rebuilt from GetEqualLists, and the template's quote coin then
                    // replaces the current selection.
                    BindEqualCoins(cri.CoinsName);

                    // Resyncs the take-profit fields in case setting the box above did not change
                    // its value.
                    this.chkSellPercentEnabled_CheckedChanged(null, null);
                    BaseProcess.Msg(BaseProcess.LocalizeString("使用模板填充成功，“买入金额”请自选设定！"));
                }
            }
        }
    }
}
