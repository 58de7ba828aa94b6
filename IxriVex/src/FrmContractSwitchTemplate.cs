/*
 * Asks the user to pick a contract template for the rules named in the read-only text box. The
 * combo box lists all templates after a placeholder with ID 0. Saving is refused until a real
 * template is chosen.
 */
using System;
using System.Windows.Forms;
using ControlLibs;
using DataProcess;
using Entity;

namespace IxriVex
{
    /// <summary>
    /// 为所选的合约规则选择要切换到的参数模板
    /// </summary>
    public partial class FrmContractSwitchTemplate : BaseForm
    {
        private long _TemplateID;
        public long TemplateID
        {
            get { return _TemplateID; }
        }

        /// <param name="Accounts">所选规则的标识(名称中"@"之前的部分), 以";"分隔</param>
        public FrmContractSwitchTemplate(string Accounts)
        {
            InitializeComponent();
            txtSymbol.Text = Accounts;
            CoinsContractTemplateInfo first = new CoinsContractTemplateInfo();
            first.ID = 0L;
            first.TemplateName = BaseProcess.LocalizeString("选择模板");
            // The placeholder is passed both as the extra item and as the initial choice, so the
            // box opens on it.
            BaseProcess.FillComboBox(cbxSwitchTemplate, "TemplateName", "ID", new CoinsContractTemplate().GetList(), first, first);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CoinsContractTemplateInfo selectedItem = (CoinsContractTemplateInfo)cbxSwitchTemplate.SelectedItem;
            // ID 0 is the "选择模板" placeholder
            if (selectedItem == null || selectedItem.ID == 0L)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请先选择模板"));
                cbxSwitchTemplate.Focus();
                return;
            }
            // Set only on a valid save; after Cancel the property keeps its default of 0.
            _TemplateID = selectedItem.ID;
            this.DialogResult = DialogResult.OK;
        }
    }
}
