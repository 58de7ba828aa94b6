/*
 * Edits the four values of one reinforcement strategy and hands them back through read-only
 * properties. The parameterless constructor opens an add form with fee type 0 preselected, and the
 * other fills the fields for editing. The properties are set only when Save passes validation and
 * sets DialogResult to OK, so callers should read them after ShowDialog returns OK; otherwise they
 * keep their defaults.
 */
using System;
using System.Windows.Forms;
using FuncUtility;
using Entity;
using DataProcess;

namespace IxriVex
{
    /// <summary>
    /// 添加/修改一条超级补仓策略(补仓方式、补仓倍率、补仓振幅、回调)
    /// </summary>
    public partial class FrmSROP : ControlLibs.BaseForm
    {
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

        public FrmSROP()
        {
            InitializeComponent();
            this.BindReinforceFeeType(0);
            this.Text = BaseProcess.LocalizeString("添加补仓策略");
        }

        public FrmSROP(int ReinforceFeeType, decimal ReinforceRate, decimal ReinforcePercent, decimal ReinforcePercentBack)
        {
            InitializeComponent();
            this.Text = BaseProcess.LocalizeString("修改补仓策略");
            this.txtReinforceRate.Text = ReinforceRate.ToString();
            this.txtReinforcePercent.Text = ReinforcePercent.ToString();
            this.txtReinforcePercentBack.Text = ReinforcePercentBack.ToString();
            this.BindReinforceFeeType(ReinforceFeeType);
        }

        /// <summary>
        /// Selects the list item whose TypeValue equals DefaultValue. If several items match, the
        /// last one wins; if none match, defaultItem stays null when passed to FillComboBox.
        /// </summary>
        private void BindReinforceFeeType(int DefaultValue)
        {
            ReinforceFeeTypeInfo[] lst = BaseProcess.GetReinforceFeeTypeList();
            ReinforceFeeTypeInfo defaultItem = null;
            for (int i = 0; i < lst.Length; i++)
            {
                if (lst[i].TypeValue == DefaultValue)
                    defaultItem = lst[i];
            }
            BaseProcess.FillComboBox(this.cboReinforceFeeType, "TypeName", "TypeValue", lst, null, defaultItem);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal rate = Utils.GetDecimal(this.txtReinforceRate.Text);
            decimal percent = Utils.GetDecimal(this.txtReinforcePercent.Text);
            // Rate and amplitude must both be above zero. The pullback value is not checked, so 0
            // is accepted.
            if (rate <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写补仓倍率"));
                this.txtReinforceRate.Focus();
                return;
            }
            if (percent <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写补仓振幅"));
                this.txtReinforcePercent.Focus();
                return;
            }
            // The fields are written only after both checks pass, so a rejected save leaves
            // earlier values unchanged.
            this._ReinforceFeeType = ((ReinforceFeeTypeInfo)this.cboReinforceFeeType.SelectedItem).TypeValue;
            this._ReinforceRate = rate;
            this._ReinforcePercent = percent;
            this._ReinforcePercentBack = Utils.GetDecimal(this.txtReinforcePercentBack.Text);
            this.DialogResult = DialogResult.OK;
        }
    }
}
