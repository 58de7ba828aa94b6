/*
 * Collects the settings for one position-adding strategy: a fee type, a rate and amplitude with
 * their callback, and stop-loss upper, lower and callback percentages. The parameterless
 * constructor opens an empty form with fee type 1 preselected. The other constructor fills the
 * controls from existing values. On save, each control is parsed into a private field, the fields
 * are checked, and the form closes with OK. Callers read the results through the read-only
 * properties after ShowDialog returns OK. Two plain text boxes use a shared key filter in place of
 * numeric boxes.
 */
using System;
using System.Windows.Forms;
using FuncUtility;
using Entity;
using DataProcess;
using ControlLibs;
using LocalizeUtils;

namespace IxriVex
{
    public partial class FrmSRContractOP : ControlLibs.BaseForm
    {
        /// <summary>
        /// These backing fields are written only in btnSave_Click, so they stay at their defaults
        /// until a save is attempted.
        /// </summary>
        private int _ReinforceFeeType;
        public int reinforceFeeType
        {
            get { return _ReinforceFeeType; }
        }

        private decimal _ReinforceRate;
        public decimal reinforceRate
        {
            get { return _ReinforceRate; }
        }

        private decimal _ReinforcePercent;
        public decimal reinforcePercent
        {
            get { return _ReinforcePercent; }
        }

        private decimal _ReinforcePercentBack;
        public decimal reinforcePercentBack
        {
            get { return _ReinforcePercentBack; }
        }

        private decimal _DropMax;
        public decimal DropMax
        {
            get { return _DropMax; }
        }

        private decimal _DropMin;
        public decimal DropMin
        {
            get { return _DropMin; }
        }

        private decimal _DropBack;
        public decimal DropBack
        {
            get { return _DropBack; }
        }

        public FrmSRContractOP()
        {
            InitializeComponent();

            // When adding, the fee type whose TypeValue is 1 is preselected, if the list has one.
            this.BindReinforceFeeType(1);
            this.Text = BaseProcess.LocalizeString("添加补仓策略");
        }

        public FrmSRContractOP(int ReinforceFeeType, decimal ReinforceRate, decimal ReinforcePercent, decimal ReinforcePercentBack, decimal DropMax, decimal DropMin, decimal DropBack)
        {
            InitializeComponent();
            this.Text = BaseProcess.LocalizeString("修改补仓策略");

            this.txtReinforceRate.Text = ReinforceRate.ToString();
            this.txtReinforcePercent.Text = ReinforcePercent.ToString();
            this.txtReinforcePercentBack.Text = ReinforcePercentBack.ToString();            
            this.txtDropMax.Text = DropMax.ToString();
            this.txtDropMin.Text = DropMin.ToString();
            this.txtDropBack.Text = DropBack.ToString();

            this.BindReinforceFeeType(ReinforceFeeType);
        }

        private void FrmSRContractOP_Load(object sender, EventArgs e)
        {
        }

        private void BindReinforceFeeType(int DefaultValue)
        {
            // A negative value is clamped to 0, so it preselects the entry with TypeValue 0 if one
            // exists.
            if (DefaultValue < 0)
            {
                DefaultValue = 0;
            }
            KeyvalueInfo[] lst = BaseProcess.GetContractReinforceFeeTypeList();
            KeyvalueInfo defaultItem = null;
            // The loop does not break, so with duplicate values the last match wins; with no match
            // defaultItem stays null and FillComboBox receives no default.
            for (int i = 0; i < lst.Length; i++)
            {
                if (lst[i].TypeValue == DefaultValue)
                    defaultItem = lst[i];
            }
            BaseProcess.FillComboBox(this.cboReinforceFeeType, "TypeName", "TypeValue", lst, null, defaultItem);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // SelectedItem is cast to KeyvalueInfo, the item type bound by BindReinforceFeeType.
            this._ReinforceFeeType = ((KeyvalueInfo)this.cboReinforceFeeType.SelectedItem).TypeValue;
            // All fields are overwritten before validation, so after a rejected save the
            // properties already hold the rejected input; only DialogResult OK marks them as
            // accepted.
            this._ReinforceRate = Utils.GetDecimal(this.txtReinforceRate.Text);
            this._ReinforcePercent = Utils.GetDecimal(this.txtReinforcePercent.Text);
            this._ReinforcePercentBack = Utils.GetDecimal(this.txtReinforcePercentBack.Text);
            this._DropMax = Utils.GetDecimal(this.txtDropMax.Text);
            this._DropMin = Utils.GetDecimal(this.txtDropMin.Text);
            this._DropBack = Utils.GetDecimal(this.txtDropBack.Text);

            if (_ReinforceRate <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写补仓倍率"));
                this.txtReinforceRate.Focus();
                return;
            }
            if (_ReinforcePercent <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写补仓振幅"));
                this.txtReinforcePercent.Focus();
                return;
            }
            // Equal bounds pass. DropMin 5 with DropMax 3 is rejected. The callback fields are not
            // range-checked.
            if (_DropMin > _DropMax)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("止损下限不能比止损上限大"));
                this.txtDropMin.Focus();
                return;
            }
            
            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txtDropMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = NumberDotTextboxKeyPress(sender, e);
        }

        private void txtDropBack_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = NumberDotTextboxKeyPress(sender, e);
        }

        /// <summary>
        /// Returns true to reject the key, which the handlers assign to e.Handled. Char 8 is
        /// backspace. A '-' is accepted only into empty text, whatever the caret position. Only one
        /// '.' is allowed, and never as the first character. After a lone "0", digits are rejected,
        /// so "05" cannot be typed but "0." can. Text "-" refuses '.', so "-." is impossible, while
        /// "-0" followed by '5' gives "-05".
        /// </summary>
        public static bool NumberDotTextboxKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9' ) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                return true;
            }
            if (e.KeyChar == '-' && (sender as TextBox).Text != "")
            {
                return true;
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                return true;
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                return true;
            }

            if (e.KeyChar != '.' && e.KeyChar != 8 && ((TextBox)sender).Text == "0")
            {
                return true;
            }

            if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
            {
                return true;
            }

            return false;
        }

    }
}
