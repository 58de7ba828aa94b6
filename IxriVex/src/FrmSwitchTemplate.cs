/*
 * Lets the user pick a template from a list headed by an ID-0 prompt item; on OK the caller reads
 * TemplateID, which stays 0 otherwise.
 */
using System;
using System.Windows.Forms;
using ControlLibs;
using DataProcess;
using Entity;

namespace IxriVex
{
    /// <summary>
    /// 为所选的现货规则选择要切换到的参数模板
    /// </summary>
    public partial class FrmSwitchTemplate : BaseForm
    {
        private long _TemplateID;
        public long TemplateID
        {
            get { return _TemplateID; }
        }

        /// <param name="Pairs">所选规则的交易对, 以";"分隔</param>
        public FrmSwitchTemplate(string Pairs)
        {
            InitializeComponent();
            txtSymbol.Text = Pairs;
            // The combo box is a drop-down list, so SelectedItem can only be one of the filled
            // entries or null, never free text.
            CoinsRuleTemplateInfo first = new CoinsRuleTemplateInfo();
            first.ID = 0L;
            first.CoinsTemplateName = BaseProcess.LocalizeString("选择模板");
            BaseProcess.FillComboBox(cbxSwitchTemplate, "CoinsTemplateName", "ID", new CoinsRuleTemplate().GetList(""), first, first);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CoinsRuleTemplateInfo selectedItem = (CoinsRuleTemplateInfo)cbxSwitchTemplate.SelectedItem;
            // ID 0 is the "选择模板" placeholder
            if (selectedItem == null || selectedItem.ID == 0L)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请先选择模板"));
                cbxSwitchTemplate.Focus();
                return;
            }
            // Only a real template reaches this point; setting DialogResult to OK closes the form
            // and tells the caller to read TemplateID.
            _TemplateID = selectedItem.ID;
            this.DialogResult = DialogResult.OK;
        }
    }
}
