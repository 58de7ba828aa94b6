/*
 * Runs a WinForms dialog that creates or edits one contract trading rule (a CoinsContractInfo),
 * then validates the inputs and saves the rule or hands it to a risk-test dialog. The two
 * constructors fill the controls: one with defaults, one from an existing record. In both, the
 * record's key values are stored in private fields first, and the Bind methods use those fields to
 * preselect combo entries. Choosing an exchange cascades: the account, leverage and coin lists are
 * rebuilt for it, and choosing a coin rebuilds the time-type list and the unit labels. Tiered
 * reinforce settings live only in the dgvSRList grid until save packs them into a delimited
 * string. btnSave_Click updates when ID > 0 and otherwise inserts after a duplicate check.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FuncUtility;
using DataProcess;
using Entity;
using ControlLibs;
using System.Collections;

namespace IxriVex
{
    public partial class FrmCoinsContractOP : ControlLibs.BaseForm
    {
        /// <summary>
        /// Exchange code of the record being edited; empty in add mode, so BindApiCode falls back
        /// to the placeholder entry. The Bind methods use this and the fields below only to find
        /// which entry to preselect; the saved values come from the combos.
        /// </summary>
        private string ApiCode = "";
        /// <summary>
        /// Record key. Stays 0 in add mode; btnSave_Click treats ID &gt; 0 as "update", anything
        /// else as "insert".
        /// </summary>
        long ID = 0;
        /// <summary>
        /// Account to preselect in cboAccount. 0 matches no real account, so the "select account"
        /// placeholder (ID 0) stays selected.
        /// </summary>
        long AccountID = 0;
        /// <summary>
        /// Preselection key for cboTimeType, taken from the record's EqualCoinName. When empty,
        /// BindTimeType picks the first listed entry instead.
        /// </summary>
        string TimeType = "";
        /// <summary>
        /// Coin to preselect in cboCoinsName. If it is missing from the exchange's coin list,
        /// BindCoins selects the first coin.
        /// </summary>
        string CoinName = "";
        /// <summary>
        /// Leverage preselected in add mode. BindLeverageType also substitutes 10 for any value
        /// &lt;= 0.
        /// </summary>
        int LeverageType = 10;  
        /// <summary>
        /// Add-mode constructor: every binder gets a fixed default, and the pre-order text boxes
        /// start disabled to match their unchecked boxes.
        /// </summary>
        public FrmCoinsContractOP()
        {
            // Must run first: it creates every control the Bind calls below fill.
            InitializeComponent();
            // ApiCode is still empty here, so the placeholder is selected. The cascade it triggers
            // then leaves the account list empty and binds leverage and coins for an empty
            // exchange code.
            BindApiCode();
            BindReinforceType(1);
            BindReinforceFeeType(1);
            // Null unchecks the super-reinforce box and leaves the grid empty.
            InitSuperReinforce(null);
            BindOpenType(0);
            BindOpenDirect(0);
            // -1 is passed as the initial trend-constraint value; BindKlineType clamps anything
            // below -1 to -1.
            BindKlineType(-1);
            BindIndicatorKline(60);
            BindIndicatorName("BOLL");
            BindOrderType(0);
            chkEnablePreClose.Checked = false;
            chkEnablePreOpen.Checked = false;
            txtPreOpenPriceDiff.Enabled = false;
            txtPreClosePriceDiff.Enabled = false;
            chkStopLoopAfterLoss.Checked = false;
        }

        /// <summary>
        /// Edit-mode constructor: loads an existing rule into the controls and locks the fields
        /// that identify it.
        /// </summary>
        public FrmCoinsContractOP(CoinsContractInfo cri)
        {
            InitializeComponent();
            this.Text = "修改高频合约规则";
            // The key fields must be set before BindApiCode, because the cascade it starts reads
            // ApiCode, AccountID, CoinName, LeverageType and TimeType to choose what to preselect.
            ID = cri.ID;
            ApiCode = cri.ApiCode;
            this.AccountID = cri.AccountID;
            this.CoinName = cri.CoinsName;
            this.LeverageType = cri.LeverageType;
            // EqualCoinName holds the time-type value; btnSave_Click writes cboTimeType's value
            // back into EqualCoinName.
            this.TimeType = cri.EqualCoinName;
            BindApiCode();
            BindReinforceType(cri.ReinforceType);
            BindReinforceFeeType(cri.ReinforceFeeType);
            InitSuperReinforce(cri.ReinforceConfig);
            BindOpenType(cri.OpenType);
            BindOpenDirect(cri.OpenDirect);
            BindIndicatorKline(cri.IndicatorKline);
            BindIndicatorName(cri.IndicatorName);
            BindKlineType(cri.KlineType);
            BindOrderType(cri.MarketOrderEnabled);
            // These six combos identify the rule and feed the duplicate check on insert, so they
            // cannot change while editing. Save uses Update for ID > 0 and never runs the
            // duplicate check in that case.
            cboApiCode.Enabled = false;
            cboAccount.Enabled = false;
            cboOpenType.Enabled = false;
            cboLeverageType.Enabled = false;
            cboCoinsName.Enabled = false;
            cboTimeType.Enabled = false;
            // Numbers are shown with the default ToString, so the current culture's decimal
            // separator appears. Utils.GetInt and GetDecimal read them back on save.
            txtOpenTimeLimit.Text = cri.OpenTimeLimit.ToString();
            txtOpenPercentLimit.Text = cri.OpenPercentLimit.ToString();
            txtOpenPercentBack.Text = cri.OpenPercentBack.ToString();
            txtClosePercentLimit.Text = cri.ClosePercentLimit.ToString();
            txtClosePercentBack.Text = cri.ClosePercentBack.ToString();            
            txtOpenAmt.Text = cri.OpenAmt.ToString();
            txtMaxReinforceAmount.Text = cri.MaxReinforceAmount.ToString();
            txtReinforceRate.Text = cri.ReinforceRate.ToString();
            txtReinforcePercent.Text = cri.ReinforcePercent.ToString();            
            txtReinforcePercentBack.Text = cri.ReinforcePercentBack.ToString();            
            txtDropPercent.Text = cri.DropPercent.ToString();
            txtCancelExpireLen.Text = cri.CancelExpireLen.ToString();
            txtAmendPercentBack.Text = cri.AmendPercentBack.ToString();
            txtDropAmt.Text = cri.DropAmt.ToString();
            txtStopOpen.Text = cri.StopOpen.ToString();
            txtPreClosePositionAmt.Text = cri.PreClosePositionAmt.ToString();
            txtChangeLeverageLoss.Text = cri.ChangeLeverageLoss.ToString();
            txtStopOpenTimeAfterLoss.Text = cri.StopOpenTimeAfterLoss.ToString();            
            txtOrderPriceFloat.Text = cri.OrderPriceFloat.ToString();
            txtOpenGridPosition.Text = cri.OpenGridPosition.ToString();
            txtRevTrendAmtRate.Text = cri.RevTrendAmtRate.ToString();

            // Any non-zero LoopStop counts as checked. The pre-order and loss flags below count
            // only the value 1.
            if (cri.LoopStop == 0)
            {
                chkLoopStop.Checked = false;
            }
            else
            {
                chkLoopStop.Checked = true;
            }
            // The price-diff box is enabled and filled only when the flag is 1. Otherwise it stays
            // disabled, and save writes 0 for it.
            if (cri.EnablePreOpen == 1)
            {
                chkEnablePreOpen.Checked = true;
                txtPreOpenPriceDiff.Enabled = true;
                txtPreOpenPriceDiff.Text = cri.PreOpenPriceDiff.ToString();
            }
            else
            {
                chkEnablePreOpen.Checked = false;
                txtPreOpenPriceDiff.Enabled = false;
            }
            if (cri.EnablePreClose == 1)
            {
                chkEnablePreClose.Checked = true;
                txtPreClosePriceDiff.Enabled = true;
                txtPreClosePriceDiff.Text = cri.PreClosePriceDiff.ToString();
            }
            else
            {
                chkEnablePreClose.Checked = false;
                txtPreClosePriceDiff.Enabled = false;
            }

            if (cri.DynamicTimeEnable == 1)
            {
                chkDynamicTimeEnable.Checked = true;
            }
            else
            {
                chkDynamicTimeEnable.Checked = false;
            }
            // There is no else branch: for any value other than 1 the box keeps the state set in
            // the designer.
            if (cri.StopLoopAfterLoss == 1)
            {
                chkStopLoopAfterLoss.Checked = true;
            }
            // The open-amount limit config lives only in the button's Tag. btnLimitOpenAmt_Click
            // edits it and btnSave_Click copies it into OpenAmtLimit. Null is normalised to an
            // empty string here.
            if (cri.OpenAmtLimit != null && cri.OpenAmtLimit != "")
            {
                btnLimitOpenAmt.Tag = cri.OpenAmtLimit;
            }
            else
            {
                btnLimitOpenAmt.Tag = "";
            }
        }

        /// <summary>
        /// The handlers are called directly because CheckedChanged and SelectedIndexChanged fire
        /// only when the value changes. For example, InitSuperReinforce(null) sets Checked to false
        /// on an already unchecked box, so without this call the grid panels would stay enabled.
        /// </summary>
        private void FrmCoinsContractOP_Load(object sender, EventArgs e)
        {            
            chkEnableSuperReinforce_CheckedChanged(null, null);            
            // Builds the time-type list and unit labels for the coin preselected during
            // construction. With the placeholder exchange (empty code) it does nothing.
            cboCoinsName_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Binds cboMarketOrderEnabled and preselects the entry whose TypeValue equals
        /// DefaultValue. Negative input becomes 0.
        /// </summary>
        private void BindOrderType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            KLineTypeInfo[] eta = DataProcess.BaseProcess.GetContractOrderTypeList();
            KLineTypeInfo dvce = null;
            // Linear scan where the last match wins. With no match, dvce stays null and
            // FillComboBox gets null as the entry to select.
            for (int i = 0; i < eta.Length; i++)
            {
                if (eta[i].TypeValue == DefaultValue)
                {
                    dvce = eta[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboMarketOrderEnabled, "TypeName", "TypeValue", eta, null, dvce);
        }

        /// <summary>
        /// Trend-constraint list. -1 is the lowest value accepted; lower inputs become -1.
        /// cboKlineType_SelectedIndexChanged treats -1 as "off" for the amount-rate box.
        /// </summary>
        private void BindKlineType(int DefaultValue)
        {
            if (DefaultValue < -1)
            {
                DefaultValue = -1;
            }
            KLineTypeInfo[] eta = DataProcess.BaseProcess.GetContractKLineTypeList();
            KLineTypeInfo dvce = null;
            for (int i = 0; i < eta.Length; i++)
            {
                if (eta[i].TypeValue == DefaultValue)
                {
                    dvce = eta[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboKlineType, "TypeName", "TypeValue", eta, null, dvce);
        }

        /// <summary>
        /// Indicator candle list. Any value &lt;= 0 falls back to 60, which is also the value save
        /// stores when no indicator is used.
        /// </summary>
        private void BindIndicatorKline(int DefaultValue)
        {
            if (DefaultValue <= 0)
            {
                DefaultValue = 60;
            }
            KLineTypeInfo[] eta = DataProcess.BaseProcess.GetKLineTypeList();
            KLineTypeInfo dvce = null;
            for (int i = 0; i < eta.Length; i++)
            {
                if (eta[i].TypeValue == DefaultValue)
                {
                    dvce = eta[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboIndicatorKline, "TypeName", "TypeValue", eta, null, dvce);
        }

        /// <summary>
        /// Indicator list keyed by string Value. A null or empty name falls back to "BOLL" before
        /// the match.
        /// </summary>
        private void BindIndicatorName(string DefaultValue)
        {
            if (DefaultValue == null ||DefaultValue =="")
            {
                DefaultValue = "BOLL";
            }
            // Matching uses string ==, which is ordinal and case-sensitive, so "boll" would not
            // select "BOLL".
            StrKeyValueInfo[] eta = DataProcess.BaseProcess.GetIndicatorTypeList();
            StrKeyValueInfo dvce = null;
            for (int i = 0; i < eta.Length; i++)
            {
                if (eta[i].Value == DefaultValue)
                {
                    dvce = eta[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboIndicatorName, "Name", "Value", eta, null, dvce);
        }

        /// <summary>
        /// Open-type list. Negative values become 0, so an unmatched value just leaves dvce null.
        /// </summary>
        private void BindOpenType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            KeyvalueInfo[] eta = DataProcess.BaseProcess.GetContractOpenTypeList();
            KeyvalueInfo dvce = null;
            for (int i = 0; i < eta.Length; i++)
            {
                if (eta[i].TypeValue == DefaultValue)
                {
                    dvce = eta[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboOpenType, "TypeName", "TypeValue", eta, null, dvce);
        }

        /// <summary>
        /// Open-direction list. Its TypeValue 2 is what turns on the indicator combos and the
        /// indicator checks in btnSave_Click.
        /// </summary>
        private void BindOpenDirect(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            KeyvalueInfo[] eta = DataProcess.BaseProcess.GetContractOpenDirectList();
            KeyvalueInfo dvce = null;
            for (int i = 0; i < eta.Length; i++)
            {
                if (eta[i].TypeValue == DefaultValue)
                {
                    dvce = eta[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboOpenDirect, "TypeName", "TypeValue", eta, null, dvce);
        }

        /// <summary>
        /// Binds the contract exchanges with a leading placeholder whose ApiCode is empty. Every
        /// later step treats an empty code as "no exchange chosen".
        /// </summary>
        private void BindApiCode()
        {
            CoinsApiInfo[] eta = new CoinsApi().GetList("contract");
            CoinsApiInfo dva = new CoinsApiInfo();
            dva.ApiCode = "";
            dva.ApiName = DataProcess.BaseProcess.LocalizeString("选择交易所");
            CoinsApiInfo dvce = null;
            for (int i = 0; i < eta.Length; i++)
            {
                if (eta[i].ApiCode == this.ApiCode)
                {
                    dvce = eta[i];
                }
            }
            // When the stored ApiCode matches nothing (always so in add mode, where it is ""), the
            // placeholder becomes the selection.
            if (dvce == null)
            {
                dvce = dva;
            }
            DataProcess.BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", eta, dva, dvce);

            // Calls the cascade handler explicitly, so accounts, leverage and coins are rebuilt
            // even if FillComboBox raises no SelectedIndexChanged.
            cboApiCode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Cascade step run whenever the exchange changes: it rebuilds the account combo, then
        /// leverage and coins for the new exchange code.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string apicode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccount ca = new CoinsAccount();
            CoinsAccountInfo[] coinAccounts = null;
            CoinsAccountInfo ainfo = null;
            // For the placeholder exchange, coinAccounts stays null and only the "select account"
            // entry is offered.
            if (apicode != "")
            {
                coinAccounts = ca.GetList(apicode);
                for (int i = 0; i < coinAccounts.Length; i++)
                {
                    if (coinAccounts[i].ID == this.AccountID)
                    {
                        ainfo = coinAccounts[i];
                    }
                }
            }

            // The placeholder account has ID 0. btnSave_Click and btnRiskTest_Click reject any ID
            // <= 0, which is how "nothing chosen" is caught.
            CoinsAccountInfo dva = new CoinsAccountInfo();
            dva.ID = 0;
            dva.AccountName = DataProcess.BaseProcess.LocalizeString("选择账户");
            if (ainfo == null)
            {
                ainfo = dva;
            }
            DataProcess.BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", coinAccounts, dva, ainfo);


            // Preselection uses the stored fields, not the user's current picks. For example,
            // editing a rule with LeverageType 20 reselects 20 whenever the new exchange lists it.
            BindLeverageType(this.LeverageType, apicode);
            BindCoins(this.CoinName, apicode);
        }

        /// <summary>
        /// Fills cboLeverageType from the exchange-specific list. A null list empties the combo,
        /// which leaves SelectedItem null, and save then stops with the leverage prompt.
        /// </summary>
        private void BindLeverageType(int DefaultValue, string apicode)
        {
            if (DefaultValue <= 0)
            {
                DefaultValue = 10;
            }
            KeyvalueInfo[] LeverageQuantifyTypeList = DataProcess.RuleUtils.GetLeverageType(apicode);
            if (LeverageQuantifyTypeList != null)
            {
                KeyvalueInfo dvce = null;
                for (int i = 0; i < LeverageQuantifyTypeList.Length; i++)
                {
                    if (LeverageQuantifyTypeList[i].TypeValue == DefaultValue)
                    {
                        dvce = LeverageQuantifyTypeList[i];
                    }
                }
                DataProcess.BaseProcess.FillComboBox(cboLeverageType, "TypeName", "TypeValue", LeverageQuantifyTypeList, null, dvce);
            }
            else
            {
                cboLeverageType.Items.Clear();
            }
        }

        /// <summary>
        /// Fills cboTimeType for one exchange and coin. A null list clears the combo, and save then
        /// stops with the period prompt.
        /// </summary>
        private void BindTimeType(string DefaultValue, string apicode, string CoinName)
        {
            StrKeyValueInfo[] Types = DataProcess.RuleUtils.GetTimeTypeList(apicode, CoinName);
            if (Types != null)
            {
                // Default resolution: with no stored value, the first listed Value is used. With
                // an empty list, the literal "CW" is used, which matches nothing, so dvce stays
                // null.
                if (DefaultValue == null || DefaultValue == "")
                {
                    if (Types.Length > 0)
                    {
                        DefaultValue = Types[0].Value;
                    }
                    else
                    {
                        DefaultValue = "CW";
                    }
                }
                StrKeyValueInfo dvce = null;
                for (int i = 0; i < Types.Length; i++)
                {
                    if (Types[i].Value == DefaultValue)
                    {
                        dvce = Types[i];
                    }
                }
                DataProcess.BaseProcess.FillComboBox(cboTimeType, "Name", "Value", Types, null, dvce);
            }
            else
            {
                cboTimeType.Items.Clear();
            }            
        }

        /// <summary>
        /// 绑定交易币种
        /// </summary>
        /// <param name="defaultvalue"></param>
        private void BindCoins(string DefaultValue, string apicode)
        {            
            // Wraps each distinct coin string in a CoinsPriceInfo with identical CoinName and
            // NickName, so the combo shows and returns the same text.
            string[] coinsArray = new CoinsPrice().GetDistinctCoinList(apicode);
            ArrayList strlst = new ArrayList();
            for (int i = 0; i < coinsArray.Length; i++)
            {
                CoinsPriceInfo cp = new CoinsPriceInfo();
                cp.CoinName = coinsArray[i];
                cp.NickName = coinsArray[i];
                strlst.Add(cp);
            }
            CoinsPriceInfo[] eta = (CoinsPriceInfo[])strlst.ToArray(typeof(CoinsPriceInfo));
            if (eta != null && eta.Length > 0)
            {
                CoinsPriceInfo dvce = null;                
                for (int i = 0; i < eta.Length; i++)
                {
                    if (eta[i].CoinName == DefaultValue)
                    {
                        dvce = eta[i];
                    }
                }
                // Unlike the other binders, an unmatched default falls back to the first coin
                // rather than passing null. This means a coin is always selected whenever the list
                // is non-empty.
                if (dvce == null)
                {
                    dvce = eta[0];
                }
                DataProcess.BaseProcess.FillComboBox(cboCoinsName, "NickName", "CoinName", eta, null, dvce);
            }
            else
            {
                // No coins: the combo is emptied, so cboCoinsName_SelectedIndexChanged and save
                // both see a null SelectedItem.
                cboCoinsName.Items.Clear();
            }
        }

        /// <summary>
        /// Reinforce reference-price list, with the same negative-to-0 clamp and last-match
        /// selection as the other binders.
        /// </summary>
        private void BindReinforceType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            KeyvalueInfo[] eta = DataProcess.BaseProcess.GetContractReinforceTypeList();
            KeyvalueInfo dvce = null;
            for (int i = 0; i < eta.Length; i++)
            {
                if (eta[i].TypeValue == DefaultValue)
                {
                    dvce = eta[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboReinforceType, "TypeName", "TypeValue", eta, null, dvce);
        }

        /// <summary>
        /// Single-mode reinforce fee type. Its combo is disabled while the super-reinforce grid is
        /// active.
        /// </summary>
        private void BindReinforceFeeType(int DefaultValue)
        {
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            KeyvalueInfo[] eta = DataProcess.BaseProcess.GetContractReinforceFeeTypeList();
            KeyvalueInfo dvce = null;
            for (int i = 0; i < eta.Length; i++)
            {
                if (eta[i].TypeValue == DefaultValue)
                {
                    dvce = eta[i];
                }
            }
            DataProcess.BaseProcess.FillComboBox(cboReinforceFeeType, "TypeName", "TypeValue", eta, null, dvce);
        }

        /// <summary>
        /// Loads tiered reinforce entries into the grid, one row per entry in array order. The
        /// values follow the designer's column order: hidden numeric fee type, display text, rate,
        /// percent, percent back, then the three hidden drop columns.
        /// </summary>
        private void InitSuperReinforce(CoinReinforceInfo[] ccri)
        {
            // Null or empty only unchecks the box. Existing grid rows are not cleared, but save
            // reads them only while the box is checked.
            if (ccri != null && ccri.Length > 0)
            {
                chkEnableSuperReinforce.Checked = true;
                dgvSRList.Rows.Clear();
                for (int i = 0; i < ccri.Length; i++)
                {
                    // Fee type 0 and any value other than 0 or 1 both get the first label; only 1
                    // gets the second. The numeric value in the hidden column is kept as given.
                    string sReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按首次开仓数量");
                    if (ccri[i].ReinforceFeeType == 0)
                    {
                        sReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按首次开仓数量");
                    }
                    else if (ccri[i].ReinforceFeeType == 1)
                    {
                        sReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按合计持仓数量");
                    }
                    dgvSRList.Rows.Add(
                        ccri[i].ReinforceFeeType
                        , sReinforceFeeType
                        , ccri[i].ReinforceRate
                        , ccri[i].ReinforcePercent
                        , ccri[i].ReinforcePercentBack
                        , ccri[i].DropMax
                        , ccri[i].DropMin
                        , ccri[i].DropBack
                        );
                }
            }
            else
            {
                chkEnableSuperReinforce.Checked = false;
            }
        }

        /// <summary>
        /// Opens the tier editor and, on OK, appends the tier as the last row. Row order is tier
        /// order, so a new tier always becomes the final position.
        /// </summary>
        private void btnAddSR_Click(object sender, EventArgs e)
        {
            FrmSRContractOP frm = new FrmSRContractOP();
            DialogResult dr = frm.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                string sReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按首次开仓数量");
                if (frm.reinforceFeeType == 0)
                {
                    sReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按首次开仓数量");
                }
                else if (frm.reinforceFeeType == 1)
                {
                    sReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按合计持仓数量");
                }
                dgvSRList.Rows.Add(
                    frm.reinforceFeeType
                    , sReinforceFeeType
                    , frm.reinforceRate
                    , frm.reinforcePercent
                    , frm.reinforcePercentBack
                    , frm.DropMax
                    , frm.DropMin
                    , frm.DropBack
                    );
            }
        }

        /// <summary>
        /// Edits the selected tier in place. MultiSelect is off in the designer, so SelectedRows[0]
        /// is the only selected row, and the grid is read-only, so this dialog is the only way to
        /// change a row.
        /// </summary>
        private void btnMdySR_Click(object sender, EventArgs e)
        {
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dgvr = dgvSRList.SelectedRows[0];
                // Cells are read by column name, so renaming a designer column breaks this method,
                // the save serialiser and the risk-test serialiser together.
                int feetype = Utils.GetInt(dgvr.Cells["ReinforceFeeTypeValue"].Value.ToString());
                decimal rate = Utils.GetDecimal(dgvr.Cells["sReinforceRate"].Value.ToString());
                decimal percent = Utils.GetDecimal(dgvr.Cells["sReinforcePercent"].Value.ToString());
                decimal percentback = Utils.GetDecimal(dgvr.Cells["sReinforcePercentBack"].Value.ToString());
                decimal dropmax = Utils.GetDecimal(dgvr.Cells["sDropMax"].Value.ToString());
                decimal dropmin = Utils.GetDecimal(dgvr.Cells["sDropMin"].Value.ToString());
                decimal dropback = Utils.GetDecimal(dgvr.Cells["sDropBack"].Value.ToString());

                // The index is captured before the modal dialog so the same row is written back
                // after it closes.
                int rowindex = dgvr.Index;
                FrmSRContractOP frm = new FrmSRContractOP(feetype, rate, percent, percentback,dropmax,dropmin,dropback);
                DialogResult dr = frm.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    string sReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按首次开仓数量");
                    if (frm.reinforceFeeType == 0)
                    {
                        sReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按首次开仓数量");
                    }
                    else if (frm.reinforceFeeType == 1)
                    {
                        sReinforceFeeType = DataProcess.BaseProcess.LocalizeString("按合计持仓数量");
                    }
                    dgvSRList.Rows[rowindex].Cells["ReinforceFeeTypeValue"].Value = frm.reinforceFeeType;
                    dgvSRList.Rows[rowindex].Cells["sReinforceFeeType"].Value = sReinforceFeeType;
                    dgvSRList.Rows[rowindex].Cells["sReinforceRate"].Value = frm.reinforceRate;
                    dgvSRList.Rows[rowindex].Cells["sReinforcePercent"].Value = frm.reinforcePercent;
                    dgvSRList.Rows[rowindex].Cells["sReinforcePercentBack"].Value = frm.reinforcePercentBack;
                    dgvSRList.Rows[rowindex].Cells["sDropMax"].Value = frm.DropMax;
                    dgvSRList.Rows[rowindex].Cells["sDropMin"].Value = frm.DropMin;
                    dgvSRList.Rows[rowindex].Cells["sDropBack"].Value = frm.DropBack;
                }
            }
        }

        /// <summary>
        /// Removes the selected tier. The rows below move up one position, which shifts their tier
        /// number.
        /// </summary>
        private void btnDeleteSR_Click(object sender, EventArgs e)
        {
            if (dgvSRList.SelectedRows != null && dgvSRList.SelectedRows.Count > 0)
            {
                DataGridViewRow dgvr = dgvSRList.SelectedRows[0];
                dgvSRList.Rows.RemoveAt(dgvr.Index);
            }
        }

        /// <summary>
        /// Switches between the two exclusive reinforce modes: grid tiers when checked, the single
        /// fee type/rate/percent/back fields when unchecked. Save zeroes the single fields in grid
        /// mode.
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
        /// Validates the form into a new CoinsContractInfo and persists it. Each failed check shows
        /// a message, focuses the offending control and returns without setting DialogResult, so
        /// the dialog stays open with its inputs intact.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Registration gate. Nothing is read or saved until IsCanUseSoft is true.
            if (!DataProcess.BaseProcess.IsCanUseSoft)
            {
                MessageBox.Show(DataProcess.BaseProcess.LocalizeString("您还没有注册软件，请先注册！"));
                return;
            }
            CoinsContractInfo ccri = new CoinsContractInfo();
            ccri.ID = this.ID;
            CoinsApiInfo apiinfo = (CoinsApiInfo)cboApiCode.SelectedItem;
            // An empty ApiCode means the placeholder exchange is still selected.
            if (apiinfo == null || apiinfo.ApiCode == null || apiinfo.ApiCode == "")
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择交易所"));
                cboApiCode.Focus();
                return;
            }
            ccri.ApiCode = apiinfo.ApiCode;
            CoinsAccountInfo cai = (CoinsAccountInfo)cboAccount.SelectedItem;
            if (cai == null || cai.ID <= 0)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择账户"));
                cboAccount.Focus();
                return;
            }
            ccri.AccountID = cai.ID;

            KeyvalueInfo oType = (KeyvalueInfo)cboOpenType.SelectedItem;
            ccri.OpenType = oType.TypeValue;


            KeyvalueInfo lType = (KeyvalueInfo)cboLeverageType.SelectedItem;
            if (lType == null)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择杠杆"));
                cboLeverageType.Focus();
                return;
            }
            ccri.LeverageType = lType.TypeValue;

            CoinsPriceInfo cp = (CoinsPriceInfo)cboCoinsName.SelectedItem;
            if (cp == null)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择币种"));
                cboCoinsName.Focus();
                return;
            }
            ccri.CoinsName = cp.CoinName;

            StrKeyValueInfo tType=(StrKeyValueInfo)cboTimeType.SelectedItem;
            if (tType == null)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择周期"));
                cboTimeType.Focus();
                return;
            }
            ccri.EqualCoinName =tType.Value;

            KeyvalueInfo oDirect = (KeyvalueInfo)cboOpenDirect.SelectedItem;
            if (oDirect == null)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请开仓方式"));
                cboOpenDirect.Focus();
                return;
            }
            ccri.OpenDirect = oDirect.TypeValue;
            // Indicator settings are read only for open direction 2, the same value that enables
            // the two indicator combos. Other directions store "" and 60.
            if (ccri.OpenDirect == 2)
            {
                if (cboIndicatorName.SelectedItem == null)
                {
                    DataProcess.BaseProcess.Msg("请选择技术指标");
                    cboIndicatorName.Focus();
                    return;
                }
                if (cboIndicatorKline.SelectedItem == null)
                {
                    DataProcess.BaseProcess.Msg("请选择技术指标K线");
                    cboIndicatorKline.Focus();
                    return;
                }                
                ccri.IndicatorName = ((StrKeyValueInfo)cboIndicatorName.SelectedItem).Value;
                ccri.IndicatorKline = ((KLineTypeInfo)cboIndicatorKline.SelectedItem).TypeValue;
            }
            else
            {
                ccri.IndicatorName = "";
                ccri.IndicatorKline = 60;
            }

            // Text boxes are parsed with Utils.GetInt and GetDecimal. Range checks on the results
            // come after all fields are read, except for the pre-order diffs below.
            ccri.OpenTimeLimit = Utils.GetInt(txtOpenTimeLimit.Text);

            ccri.OpenPercentLimit = Utils.GetDecimal(txtOpenPercentLimit.Text);
            ccri.OpenPercentBack = Utils.GetDecimal(txtOpenPercentBack.Text);
            ccri.ClosePercentLimit = Utils.GetDecimal(txtClosePercentLimit.Text);
            ccri.ClosePercentBack = Utils.GetDecimal(txtClosePercentBack.Text);


            ccri.OpenAmt = Utils.GetDecimal(txtOpenAmt.Text);
            ccri.MaxReinforceAmount = Utils.GetDecimal(txtMaxReinforceAmount.Text);

            KeyvalueInfo ccriReinforceFeeType = (KeyvalueInfo)cboReinforceFeeType.SelectedItem;
            ccri.ReinforceFeeType = ccriReinforceFeeType.TypeValue;

            ccri.ReinforceRate = Utils.GetDecimal(txtReinforceRate.Text);
            ccri.ReinforcePercent = Utils.GetDecimal(txtReinforcePercent.Text);
            ccri.ReinforcePercentBack = Utils.GetDecimal(txtReinforcePercentBack.Text);            
            ccri.ReinforceType = ((KeyvalueInfo)cboReinforceType.SelectedItem).TypeValue;
            ccri.KlineType = ((KLineTypeInfo)cboKlineType.SelectedItem).TypeValue;

            ccri.DropPercent = Utils.GetDecimal(txtDropPercent.Text);
            ccri.AmendPercentBack = Utils.GetDecimal(txtAmendPercentBack.Text);
            ccri.CancelExpireLen = Utils.GetInt(txtCancelExpireLen.Text);
            ccri.DropAmt = Utils.GetDecimal(txtDropAmt.Text);
            ccri.StopOpen = Utils.GetInt(txtStopOpen.Text);
            ccri.PreClosePositionAmt = Utils.GetDecimal(txtPreClosePositionAmt.Text);
            ccri.ChangeLeverageLoss = Utils.GetDecimal(txtChangeLeverageLoss.Text);
            ccri.MarketOrderEnabled = ((KLineTypeInfo)cboMarketOrderEnabled.SelectedItem).TypeValue;
            ccri.StopOpenTimeAfterLoss = Utils.GetInt(txtStopOpenTimeAfterLoss.Text);
            
            // The slippage is rounded to two decimal places before storing, so for example 0.1234
            // is saved as 0.12.
            ccri.OrderPriceFloat =Utils.RoundDecimal( Utils.GetDecimal(txtOrderPriceFloat.Text),2);
            ccri.OpenGridPosition = Utils.GetInt(txtOpenGridPosition.Text);
            ccri.RevTrendAmtRate = Utils.GetDecimal(txtRevTrendAmtRate.Text);

            // Tag holds the config set by btnLimitOpenAmt_Click or the edit constructor. In add
            // mode it is null until that dialog returns OK, so "" is stored.
            if (btnLimitOpenAmt.Tag != null)
            {
                ccri.OpenAmtLimit = btnLimitOpenAmt.Tag.ToString();
            }
            else
            {
                ccri.OpenAmtLimit = "";
            }
            
            
            if (chkDynamicTimeEnable.Checked)
            {
                ccri.DynamicTimeEnable = 1;
            }
            else
            {
                ccri.DynamicTimeEnable = 0;
            }

            if (chkStopLoopAfterLoss.Checked)
            {
                ccri.StopLoopAfterLoss = 1;
            }
            else
            {
                ccri.StopLoopAfterLoss = 0;
            }

            // A checked pre-order option requires a positive price diff. When unchecked, the diff
            // is forced to 0 whatever the disabled box still shows.
            if (chkEnablePreOpen.Checked)
            {
                ccri.EnablePreOpen = 1;
                ccri.PreOpenPriceDiff = Utils.GetDecimal(txtPreOpenPriceDiff.Text);
                if (ccri.PreOpenPriceDiff <= 0)
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写补仓挂单价差比例"));
                    txtPreOpenPriceDiff.Focus();
                    return;
                }
            }
            else
            {
                ccri.EnablePreOpen = 0;
                ccri.PreOpenPriceDiff = 0;
            }
            
            if (chkEnablePreClose.Checked)
            {
                ccri.EnablePreClose = 1;
                ccri.PreClosePriceDiff = Utils.GetDecimal(txtPreClosePriceDiff.Text);
                if (ccri.PreClosePriceDiff <= 0)
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写平仓挂单价差比例"));
                    txtPreClosePriceDiff.Focus();
                    return;
                }
            }
            else
            {
                ccri.EnablePreClose = 0;
                ccri.PreClosePriceDiff = 0;
            }

            // Order timeout must be at least 10, matching the message's seconds: 9 is rejected and
            // 10 is accepted.
            if (ccri.CancelExpireLen < 10)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("下单超时时长最小为10秒（在当前时间内，如果未完成成交，将会自动撤回！）"));
                return;
            }
            if (chkLoopStop.Checked)
            {
                ccri.LoopStop = 1;
            }
            else
            {
                ccri.LoopStop = 0;
            }


            // Equal amounts are allowed: first open 2 with max 2 passes, max 1 fails. Focus goes
            // to the first-open box.
            if (ccri.MaxReinforceAmount < ccri.OpenAmt)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("最大持仓数量必须大于等于首次开仓数量"));
                txtOpenAmt.Focus();
                return;
            }

            if (ccri.ClosePercentLimit <= 0)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写平仓振幅"));
                txtClosePercentLimit.Focus();
                return;
            }

            // Grid mode: the single-mode fields are zeroed so only the tiers carry reinforce
            // settings, and at least one row is required.
            if (chkEnableSuperReinforce.Checked)
            {
                ccri.ReinforceFeeType = 0;
                ccri.ReinforceRate = 0;
                ccri.ReinforcePercent = 0;
                ccri.ReinforcePercentBack = 0;
                if (dgvSRList.Rows.Count <= 0)
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }
                // Despite its name, the value built here is a delimited string, not JSON. Each row
                // gives seven colon-separated fields (fee type, rate, percent, percent back, drop
                // max, drop min, drop back), and rows are comma-separated. For example, two rows
                // give "1:2:1.5:0.3:0:0:0,0:1:2:0.5:0:0:0".
                string sReinforceConfigJson = "";
                for (int i = 0; i < dgvSRList.Rows.Count; i++)
                {
                    // Decimals use InvariantCulture so the separator is always '.', whatever the
                    // user's locale. The fee type is an integer, so its plain ToString carries no
                    // separator.
                    sReinforceConfigJson = sReinforceConfigJson +
                        dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sDropMax"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sDropMin"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sDropBack"].Value, CultureInfo.InvariantCulture) + ",";
                }
                // Drops the comma appended after the last row. The loop runs at least once here,
                // so the string always ends with one.
                if (sReinforceConfigJson.EndsWith(","))
                {
                    sReinforceConfigJson = sReinforceConfigJson.Substring(0, sReinforceConfigJson.Length - 1);
                }
                ccri.ReinforceConfigJson = sReinforceConfigJson;
            }
            else
            {
                ccri.ReinforceConfigJson = "";
                if (ccri.ReinforceRate <= 0)
                {
                    DataProcess.BaseProcess.Msg("请填写补仓倍率");
                    txtReinforceRate.Focus();
                    return;
                }
                if (ccri.ReinforcePercent <= 0)
                {
                    DataProcess.BaseProcess.Msg("请填写补仓振幅");
                    txtReinforcePercent.Focus();
                    return;
                }                
            }
            CoinsContract cr = new CoinsContract();
            // ID > 0 is edit mode and updates. Setting DialogResult closes the modal dialog in
            // both the success and failure branches.
            if (ccri.ID > 0)
            {
                if (cr.Update(ccri))
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("保存成功"));
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("保存失败，发生了系统故障"));
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            else
            {
                // Insert path only: a rule with the same exchange, account, coin, time type and
                // open type must not exist yet. On a match the dialog stays open.
                if (cr.IsExisted(ccri.ApiCode,ccri.AccountID, ccri.CoinsName, ccri.EqualCoinName, ccri.OpenType))
                {
                    DataProcess.BaseProcess.Msg("一个账户下不能有重复的币种");
                    return;
                }
                if (cr.Add(ccri))
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("保存成功"));
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("保存失败，发生了系统故障"));
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// btnCancel is also the form's CancelButton with DialogResult Cancel in the designer, so
        /// Esc and this click both close the dialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Rebuilds the time types for the selected coin, preselecting the stored TimeType. The
        /// unit labels are cleared only when no coin is selected; a valid coin with the placeholder
        /// exchange leaves them as they are.
        /// </summary>
        private void cboCoinsName_SelectedIndexChanged(object sender, EventArgs e)
        {
            CoinsPriceInfo cpItem = (CoinsPriceInfo)cboCoinsName.SelectedItem;
            if (cpItem != null && cpItem.CoinName != null)
            {
                string apicode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
                if (apicode != null && apicode != "")
                {
                    BindTimeType(this.TimeType, apicode, cpItem.CoinName);
                }
            }
            else
            {
                lblCoinsName.Text = "";
                lblMaxAmt.Text = "";
                lblDropAmt.Text = "";
            }
        }

        /// <summary>
        /// Builds a rule from the current inputs, without saving it or checking registration, and
        /// opens the risk-test dialog on it. Only a subset of fields is copied: no trend
        /// constraint, stop-loss amount, pre-order or slippage settings.
        /// </summary>
        private void btnRiskTest_Click(object sender, EventArgs e)
        {
            CoinsContractInfo ccri = new CoinsContractInfo();
            ccri.ID = this.ID;
            CoinsApiInfo apiinfo = (CoinsApiInfo)cboApiCode.SelectedItem;
            if (apiinfo == null || apiinfo.ApiCode == null || apiinfo.ApiCode == "")
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择交易所"));
                cboApiCode.Focus();
                return;
            }
            ccri.ApiCode = apiinfo.ApiCode;
            CoinsAccountInfo cai = (CoinsAccountInfo)cboAccount.SelectedItem;
            if (cai == null || cai.ID <= 0)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择账户"));
                cboAccount.Focus();
                return;
            }
            ccri.AccountID = cai.ID;

            KeyvalueInfo oType = (KeyvalueInfo)cboOpenType.SelectedItem;
            ccri.OpenType = oType.TypeValue;

            KeyvalueInfo lType = (KeyvalueInfo)cboLeverageType.SelectedItem;
            if (lType == null)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择杠杆"));
                cboLeverageType.Focus();
                return;
            }
            ccri.LeverageType = lType.TypeValue;

            CoinsPriceInfo cp = (CoinsPriceInfo)cboCoinsName.SelectedItem;
            if (cp == null)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择币种"));
                cboCoinsName.Focus();
                return;
            }
            ccri.CoinsName = cp.CoinName;

            StrKeyValueInfo tType = (StrKeyValueInfo)cboTimeType.SelectedItem;
            if (tType == null)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择周期"));
                cboTimeType.Focus();
                return;
            }
            ccri.EqualCoinName = tType.Value;

            ccri.OpenTimeLimit = Utils.GetInt(txtOpenTimeLimit.Text);
            ccri.OpenPercentLimit = Utils.GetDecimal(txtOpenPercentLimit.Text);
            ccri.OpenPercentBack = Utils.GetDecimal(txtOpenPercentBack.Text);
            ccri.ClosePercentLimit = Utils.GetDecimal(txtClosePercentLimit.Text);
            ccri.ClosePercentBack = Utils.GetDecimal(txtClosePercentBack.Text);
            ccri.OpenAmt = Utils.GetDecimal(txtOpenAmt.Text);
            ccri.MaxReinforceAmount = Utils.GetDecimal(txtMaxReinforceAmount.Text);

            KeyvalueInfo ccriReinforceFeeType = (KeyvalueInfo)cboReinforceFeeType.SelectedItem;
            ccri.ReinforceFeeType = ccriReinforceFeeType.TypeValue;

            ccri.ReinforceRate = Utils.GetDecimal(txtReinforceRate.Text);
            ccri.ReinforcePercent = Utils.GetDecimal(txtReinforcePercent.Text);
            ccri.ReinforcePercentBack = Utils.GetDecimal(txtReinforcePercentBack.Text);
            ccri.ReinforceType = ((KeyvalueInfo)cboReinforceType.SelectedItem).TypeValue;

            ccri.DropPercent = Utils.GetDecimal(txtDropPercent.Text);
            ccri.AmendPercentBack = Utils.GetDecimal(txtAmendPercentBack.Text);
            ccri.CancelExpireLen = Utils.GetInt(txtCancelExpireLen.Text);

            if (ccri.CancelExpireLen < 10)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("下单超时时长最小为10秒（在当前时间内，如果未完成成交，将会自动撤回！）"));
                return;
            }
            if (chkLoopStop.Checked)
            {
                ccri.LoopStop = 1;
            }
            else
            {
                ccri.LoopStop = 0;
            }

            // Here the first-open amount must be positive before the max-versus-first check runs.
            if (ccri.OpenAmt <= 0)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写首次开仓数量"));
                txtOpenAmt.Focus();
                return;
            }

            if (ccri.MaxReinforceAmount < ccri.OpenAmt)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("最大持仓数量必须大于等于首次开仓数量"));
                txtOpenAmt.Focus();
                return;
            }

            if (ccri.ClosePercentLimit <= 0)
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请填写平仓振幅"));
                txtClosePercentLimit.Focus();
                return;
            }

            // The tiers are packed into the same colon/comma string format as in btnSave_Click, so
            // the risk test sees exactly what would be saved.
            if (chkEnableSuperReinforce.Checked)
            {
                ccri.ReinforceFeeType = 0;
                ccri.ReinforceRate = 0;
                ccri.ReinforcePercent = 0;
                ccri.ReinforcePercentBack = 0;
                if (dgvSRList.Rows.Count <= 0)
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请设置高级补仓策略"));
                    return;
                }
                string sReinforceConfigJson = "";
                for (int i = 0; i < dgvSRList.Rows.Count; i++)
                {
                    sReinforceConfigJson = sReinforceConfigJson +
                        dgvSRList.Rows[i].Cells["ReinforceFeeTypeValue"].Value.ToString() + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sReinforceRate"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercent"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sReinforcePercentBack"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sDropMax"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sDropMin"].Value, CultureInfo.InvariantCulture) + ":" +
                        Convert.ToString(dgvSRList.Rows[i].Cells["sDropBack"].Value, CultureInfo.InvariantCulture) + ",";
                }
                if (sReinforceConfigJson.EndsWith(","))
                {
                    sReinforceConfigJson = sReinforceConfigJson.Substring(0, sReinforceConfigJson.Length - 1);
                }
                ccri.ReinforceConfigJson = sReinforceConfigJson;
            }
            else
            {
                ccri.ReinforceConfigJson = "";
                
                // Single mode requires the reinforce percent to be at least the open percent: open
                // 2 with reinforce 1.5 is rejected, while 2 and 2 pass.
                if (ccri.ReinforcePercent < ccri.OpenPercentLimit)
                {
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("补仓振幅必须大于等于补仓跌幅！"));
                    txtReinforcePercent.Focus();
                    return;
                }
            }
            FrmContractRiskTest frm = new FrmContractRiskTest(ccri);
            frm.ShowDialog();
        }

        /// <summary>
        /// Enables the diff box only while pre-open is on. Save ignores the box's text and stores 0
        /// when the box is unchecked.
        /// </summary>
        private void chkEnablePreOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnablePreOpen.Checked)
            {
                txtPreOpenPriceDiff.Enabled = true;
            }
            else
            {
                txtPreOpenPriceDiff.Enabled = false;
            }
        }

        private void chkEnablePreClose_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnablePreClose.Checked)
            {
                txtPreClosePriceDiff.Enabled = true;
            }
            else
            {
                txtPreClosePriceDiff.Enabled = false;
            }
        }

        /// <summary>
        /// Copies a selected template's strategy settings into the form. Exchange, account, open
        /// type, leverage, coin, time type, first-open amount, max amount and the open-limit Tag
        /// are left unchanged. A template with ID &lt;= 0 changes nothing.
        /// </summary>
        private void btnFillWithTemp_Click(object sender, EventArgs e)
        {
            FrmContractTemplateSelect frm = new FrmContractTemplateSelect();
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                CoinsContractTemplateInfo cri = frm.Result;
                if (cri.ID > 0)
                {
                    BindReinforceType(cri.ReinforceType);
                    BindReinforceFeeType(cri.ReinforceFeeType);
                    // When this flips the checkbox, CheckedChanged re-syncs which reinforce
                    // controls are enabled. A template without tiers unchecks the box but keeps
                    // any existing grid rows.
                    InitSuperReinforce(cri.ReinforceConfig);
                    BindOpenDirect(cri.OpenDirect);
                    BindKlineType(cri.KlineType);
                    BindIndicatorKline(cri.IndicatorKline);
                    BindIndicatorName(cri.IndicatorName);
                    BindOrderType(cri.MarketOrderEnabled);
                    txtOpenTimeLimit.Text = cri.OpenTimeLimit.ToString();
                    txtOpenPercentLimit.Text = cri.OpenPercentLimit.ToString();
                    txtOpenPercentBack.Text = cri.OpenPercentBack.ToString();
                    txtClosePercentLimit.Text = cri.ClosePercentLimit.ToString();
                    txtClosePercentBack.Text = cri.ClosePercentBack.ToString();

                    txtReinforceRate.Text = cri.ReinforceRate.ToString();
                    txtReinforcePercent.Text = cri.ReinforcePercent.ToString();
                    txtReinforcePercentBack.Text = cri.ReinforcePercentBack.ToString();
                    txtDropPercent.Text = cri.DropPercent.ToString();
                    txtCancelExpireLen.Text = cri.CancelExpireLen.ToString();
                    txtAmendPercentBack.Text = cri.AmendPercentBack.ToString();
                    txtDropAmt.Text = cri.DropAmt.ToString();
                    txtStopOpen.Text = cri.StopOpen.ToString();
                    txtPreClosePositionAmt.Text = cri.PreClosePositionAmt.ToString();
                    txtChangeLeverageLoss.Text = cri.ChangeLeverageLoss.ToString();
                    txtStopOpenTimeAfterLoss.Text = cri.StopOpenTimeAfterLoss.ToString();
                    txtOrderPriceFloat.Text = cri.OrderPriceFloat.ToString();
                    txtOpenGridPosition.Text = cri.OpenGridPosition.ToString();
                    txtRevTrendAmtRate.Text = cri.RevTrendAmtRate.ToString();
                    if (cri.LoopStop == 0)
                    {
                        chkLoopStop.Checked = false;
                    }
                    else
                    {
                        chkLoopStop.Checked = true;
                    }
                    if (cri.EnablePreOpen == 1)
                    {
                        chkEnablePreOpen.Checked = true;
                        txtPreOpenPriceDiff.Enabled = true;
                        txtPreOpenPriceDiff.Text = cri.PreOpenPriceDiff.ToString();
                    }
                    else
                    {
                        chkEnablePreOpen.Checked = false;
                        txtPreOpenPriceDiff.Enabled = false;
                    }
                    if (cri.EnablePreClose == 1)
                    {
                        chkEnablePreClose.Checked = true;
                        txtPreClosePriceDiff.Enabled = true;
                        txtPreClosePriceDiff.Text = cri.PreClosePriceDiff.ToString();
                    }
                    else
                    {
                        chkEnablePreClose.Checked = false;
                        txtPreClosePriceDiff.Enabled = false;
                    }
                    if (cri.StopLoopAfterLoss == 1)
                    {
                        chkStopLoopAfterLoss.Checked = true;
                    }
                    else
                    {
                        chkStopLoopAfterLoss.Checked = false;
                    }
                    if (cri.DynamicTimeEnable == 1)
                    {
                        chkDynamicTimeEnable.Checked = true;
                    }
                    else
                    {
                        chkDynamicTimeEnable.Checked = false;
                    }

                    // The message asks the user to set the open amount, since the template does
                    // not touch txtOpenAmt.
                    DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("使用模板填充成功，“开仓数量”请自选设定！"));                    
                }
            }
        }

        /// <summary>
        /// Shows the unit of the amount fields in three labels, based on the price record for the
        /// selected coin and time type.
        /// </summary>
        private void cboTimeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            StrKeyValueInfo sktItem = (StrKeyValueInfo)cboTimeType.SelectedItem;
            CoinsPriceInfo cpItem = (CoinsPriceInfo)cboCoinsName.SelectedItem;
            string apicode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            if (sktItem != null && cpItem != null && apicode != null && apicode != "" && cpItem.CoinName != null && cpItem.CoinName != "")
            {
                // The lookup key is the coin name and the time-type value, both uppercased and
                // concatenated. For example, CoinName "ab" and Value "cd" give "ABCD".
                CoinsPriceInfo cpdet = new DataProcess.CoinsPrice().GetItem(apicode, cpItem.CoinName.ToUpper() + sktItem.Value.ToUpper());
                if (cpdet != null && cpdet.CoinName != null && cpdet.CoinName != "")
                {
                    string bcoinname="";
                    // The settle coin is shown unless it is empty or the same as the coin name; in
                    // those cases the coin name itself is shown.
                    if (cpdet.CoinName == cpdet.SettleCoin || cpdet.SettleCoin=="")
                    {
                        bcoinname = cpdet.CoinName;
                    }
                    else
                    {
                        bcoinname = cpdet.SettleCoin;
                    }
                    lblCoinsName.Text = bcoinname;
                    lblMaxAmt.Text = bcoinname;
                    lblDropAmt.Text = bcoinname;
                }
                else
                {
                    // "Error" marks a key with no matching price record, as opposed to the empty
                    // text shown when a selection is missing.
                    lblCoinsName.Text = "Error";
                    lblMaxAmt.Text = "Error";
                    lblDropAmt.Text = "Error";
                }
            }
            else
            {
                lblCoinsName.Text = "";
                lblMaxAmt.Text = "";
                lblDropAmt.Text = "";
            }
        }

        /// <summary>
        /// Opens the open-amount limit editor with the current config and, on OK, stores the result
        /// back in the button's Tag, the only place it is kept until save.
        /// </summary>
        private void btnLimitOpenAmt_Click(object sender, EventArgs e)
        {
            string limitcnf = "";
            if (btnLimitOpenAmt.Tag != null)
            {
                limitcnf = btnLimitOpenAmt.Tag.ToString();
            }
            // This local hides the ApiCode field. It receives the selected coin's CoinName, or
            // stays empty when no coin is selected, and is passed as the dialog's second argument.
            string ApiCode = "";
            CoinsPriceInfo cpItem = (CoinsPriceInfo)cboCoinsName.SelectedItem;
            if (cpItem != null && cpItem.CoinName != null)
            {
                ApiCode = cpItem.CoinName;
            }

            FrmCoinsCointractOpenLimitCoinfig frm = new FrmCoinsCointractOpenLimitCoinfig(limitcnf, ApiCode);
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                btnLimitOpenAmt.Tag = frm.Result;
            }    
        }

        /// <summary>
        /// Turns the indicator combos on only for open direction 2, the same value that makes
        /// btnSave_Click read and check them.
        /// </summary>
        private void cboOpenDirect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboOpenDirect.SelectedItem != null)
            {
                if (((KeyvalueInfo)cboOpenDirect.SelectedItem).TypeValue == 2)
                {
                    cboIndicatorName.Enabled = true;
                    cboIndicatorKline.Enabled = true;
                }
                else
                {
                    cboIndicatorName.Enabled = false;
                    cboIndicatorKline.Enabled = false;
                }
            }
            else
            {
                cboIndicatorName.Enabled = false;
                cboIndicatorKline.Enabled = false;
            }
        }

        /// <summary>
        /// 数字和小数点的输入格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool NumberDotTextboxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Returns true to reject a key; the caller stores the result in e.Handled. Only
            // digits, backspace, '.' and '-' pass this first check.
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b' || e.KeyChar == '.' || e.KeyChar == '-'))
            {
                return true;
            }
            // Minus is allowed only into an empty box, so "12" followed by '-' is rejected while
            // '-' then '3' gives "-3". The checks look at the whole Text, not at the caret or
            // selection.
            if (e.KeyChar == '-' && (sender as TextBox).Text != "")
            {
                return true;
            }
            // At most one '.' is allowed, and it cannot be the first character.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') != -1)
            {
                return true;
            }
            if (e.KeyChar == '.' && (sender as TextBox).Text == "")
            {
                return true;
            }
            // With the text exactly "0", only '.' or backspace are accepted, so "05" is blocked
            // while '0', '.', '5' gives "0.5".
            if (e.KeyChar != '.' && e.KeyChar != '\b' && (sender as TextBox).Text == "0")
            {
                return true;
            }
            // A '.' straight after a lone minus is rejected, so "-." cannot be typed; "-0." still
            // can.
            if ((sender as TextBox).Text == "-" && e.KeyChar == '.')
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The only box wired to this filter. It is a plain TextBoxEx, so it allows a leading
        /// minus; save then rounds the value to two decimals.
        /// </summary>
        private void txtOrderPriceFloat_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = NumberDotTextboxKeyPress(sender, e);
        }

        /// <summary>
        /// Enables the amount-rate box for any trend-constraint value above -1. Save still reads
        /// its text whatever its enabled state.
        /// </summary>
        private void cboKlineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboKlineType.SelectedItem != null)
            {
                if (((KLineTypeInfo)cboKlineType.SelectedItem).TypeValue > -1)
                {
                    txtRevTrendAmtRate.Enabled = true;
                }
                else
                {
                    txtRevTrendAmtRate.Enabled = false;
                }
            }
            else
            {
                txtRevTrendAmtRate.Enabled = false;
            }
        }
    }
}
