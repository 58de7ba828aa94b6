/*
 * Shows the end-user licence agreement in a browser control, fills a country drop-down and records
 * the user's acceptance. On load the page URL is pointed at the local agreement.htm and the
 * localized country list is bound. Agreeing requires a real country to be chosen. It then writes
 * the agreement text and that country to agree.dat in encrypted form and closes with
 * DialogResult.OK, while refusing ends the process.
 */
using DataProcess;
using FuncUtility;
using System;
using System.Windows.Forms;

namespace IxriVex
{
    public partial class FrmAgreeMent : ControlLibs.BaseForm
    {
        public FrmAgreeMent()
        {
            InitializeComponent();
        }

        private void FrmAgreeMent_Load(object sender, EventArgs e)
        {
            wbAgreement.Url = new Uri(Utils.GetMapPath("agreement.htm"));

            // The first entry of this list is the prompt itself. Both the initial Text below and
            // btnAgree_Click compare against the same localized prompt, so the three strings must
            // stay identical.
            string[] item = BaseProcess.LocalizeString("您来自哪个国家,美国,日本,韩国,加拿大,德国,英国,意大利,泰国,非中国大陆", new object[] { }).Split(',');
            cboState.Items.Clear();
            for (int i = 0; i < item.Length; i++)
            {
                cboState.Items.Add(item[i]);
            }
            cboState.Text = BaseProcess.LocalizeString("您来自哪个国家", new object[] { }); ;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Refusing ends the program: ExitThread here, inside the dialog's modal loop while
            // FrmMain is still loading, disposes FrmMain under Mono and leaves the hidden selector running.
            Environment.Exit(0);
        }

        private void btnAgree_Click(object sender, EventArgs e)
        {
            if (cboState.Text == BaseProcess.LocalizeString("您来自哪个国家", new object[] { }))
            {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("请选择您来自哪个国家！", new object[] { }));
                cboState.Focus();
                return;
            }

            // Stored value is the agreement HTML, then "<br/>", then the chosen country name, all
            // DES-encrypted as one string.
            string content = Utils.DesEncrypt(DataProcess.BaseProcess.ReadStringFromFile(Utils.GetMapPath("agreement.htm")) + "<br/>" + cboState.Text, "DES_KEY_PLACEHOLDER");
            BaseProcess.WriteStringToFile(Utils.GetMapPath("agree.dat"), content);
            DialogResult = DialogResult.OK;
        }
    }
}
