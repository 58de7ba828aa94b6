/*
 * Shows a dialog for picking an exchange, then one of its accounts and a quote coin. When the form
 * loads, the exchange combo is filled with a placeholder item that has an empty ApiCode, and the
 * change handler is called by hand. Each exchange change reloads the account list, always headed
 * by a placeholder with ID 0, and then reloads the quote coins for that exchange. Confirming
 * checks the choices, copies the account and coin into the private fields behind the read-only
 * properties, and closes with OK.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using ControlLibs;
using DataProcess;
using Entity;
using FuncUtility;

namespace IxriVex
{
    /// <summary>
    /// 选择计价币和账户
    /// </summary>
    public partial class FrmSelectEqualCoins : BaseForm
    {
        /// <summary>
        /// These fields keep their defaults (empty strings and 0) unless the confirm handler passes
        /// validation, so callers should read them only after OK.
        /// </summary>
        string _AccountName = "";
        string _EqualCoinName="";
        string _ApiName = "";
        public long AccountID
        {
            get
            {
                return _AccountID;
            }
        }
        public string AccountName
        {
            get
            {
                return _AccountName;
            }
        }
        public string EqualCoinName
        {
            get
            {
                return _EqualCoinName;
            }
        }

        public string ApiName
        {
            get { return _ApiName; }
        }

        long _AccountID = 0;

        public FrmSelectEqualCoins()
        {
            InitializeComponent();
        }

        private void FrmSelectEqualCoins_Load(object sender, EventArgs e)
        {
            BindApiCode();
        }
        void BindApiCode()
        {
            CoinsApi c = new CoinsApi();
            CoinsApiInfo[] data = c.GetList("high");
            CoinsApiInfo m = new CoinsApiInfo();
            m.ApiCode = "";
            m.ApiName = BaseProcess.LocalizeString("选择交易所");
            CoinsApiInfo sel = null;
            // sel is always null at this point, so the placeholder is always the first item
            // selected.
            if (sel == null) sel = m; 
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", data, m, sel);
             // Called by hand so the account and quote-coin combos match the placeholder before
             // the user changes anything.
             cboApiCode_SelectedIndexChanged(null, null);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
           
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cboAccount.SelectedItem == null)
            {
                cboAccount.Focus();
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择账户"));
                return;
            }
            // The quote-coin combo is empty when the exchange is the placeholder or the exchange
            // has no quote coins.
            if (cboEqualCoin.Text == null || cboEqualCoin.Text == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择计价币"));
                cboEqualCoin.Focus();
                return;
            }
            CoinsAccountInfo acc = (CoinsAccountInfo)cboAccount.SelectedItem;
            // Rejects the "选择账户" placeholder, which has ID 0 and still counts as a selected item.
            if (acc.ID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择账户"));
                cboAccount.Focus();
                return;
            }
            this._AccountID = acc.ID;
            this._AccountName = acc.AccountName;
            this._ApiName = acc.ApiName;
            this._EqualCoinName = cboEqualCoin.Text;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;


        }

        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            CoinsApiInfo sel = (CoinsApiInfo)cboApiCode.SelectedItem;
            string acode = sel.ApiCode;
            CoinsAccount cacc = new CoinsAccount();
            CoinsAccountInfo[] acclist = null;
            CoinsAccountInfo selitem = null;
            // With the placeholder exchange, acclist stays null and the account combo gets only
            // its placeholder.
            if (acode != "")
            {
                acclist = cacc.GetList(acode);
            }
            CoinsAccountInfo mm = new CoinsAccountInfo();
            mm.ID = 0;
            mm.AccountName = BaseProcess.LocalizeString("选择账户");
            // selitem is always null here, so the account placeholder is what ends up selected.
            if (selitem == null) selitem = mm;


            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", acclist, mm, selitem);
            BindEqualCoins();
        }
        void BindEqualCoins()
        {
            CoinsApiInfo sel = (CoinsApiInfo)cboApiCode.SelectedItem;
            string acode = sel.ApiCode;
            // Reads the exchange code again from the combo, so this must run after the exchange
            // selection it depends on.
            if (acode != "")
            {
                cboEqualCoin.Items.Clear();
                CoinsPrice cp = new CoinsPrice();
                string[] equallist = cp.GetEqualList(acode);
                for (int i = 0; i < equallist.Length; i++)
                { 
                    cboEqualCoin.Items.Add(equallist[i]);
                }
                // Picks the first quote coin by default so a valid exchange can be confirmed
                // without opening this combo.
                if (cboEqualCoin.Items.Count > 0)
                    cboEqualCoin.SelectedIndex = 0;
            }
            else
                cboEqualCoin.Items.Clear();

        }
    }
}
