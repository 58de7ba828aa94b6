/*
 * A dialog for picking a quote coin from the list given to the constructor and entering coin text,
 * exposed through read-only properties. Both properties stay empty strings until confirm passes
 * validation and sets DialogResult to OK.
 */
using ControlLibs;
using DataProcess;
using LocalizeUtils;
using System;
using System.Windows.Forms;

namespace IxriVex
{
    public partial class FrmImportCoin : BaseForm
    {
        public string SelectEqualCoin
        {
            get { return _SelectEqualCoin; }
        }
        public string SelectCoins
        {
            get { return _SelectCoins; }
        }

        private string _SelectEqualCoin = "";
        private string _SelectCoins = "";

        public FrmImportCoin(string[] EqualCoins)
        {
            InitializeComponent();

            cboQuoteCoins.Items.Clear();
            // The blank first entry is an empty choice, which the confirm check rejects.
            cboQuoteCoins.Items.Add("");
            for (int i = 0; i < EqualCoins.Length; i++)
            {
                cboQuoteCoins.Items.Add(EqualCoins[i]);
            }
        }

        private void FrmImportCoin_Load(object sender, EventArgs e)
        {
           
        }

        private void btnCoinfirm_Click(object sender, EventArgs e)
        {
            // Quote coin is checked before coin text; each failure shows a message, focuses that
            // field and leaves the dialog open.
            if (cboQuoteCoins.Text == "")
            {
                BaseProcess.Msg("请选择计价币");
                cboQuoteCoins.Focus();
                return;
            }
            if (txtCoins.Text == "")
            {
                BaseProcess.Msg("请输入币种");
                txtCoins.Focus();
                return;
            }

            _SelectEqualCoin = cboQuoteCoins.Text;
            // The text is stored as typed, with no splitting or case folding.
            _SelectCoins = txtCoins.Text;
            // When the form is shown modally, setting DialogResult closes it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
