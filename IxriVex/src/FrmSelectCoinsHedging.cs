/*
 * Shows a dialog for picking coin records that are listed on both exchange A and exchange B, so
 * they can be hedged against each other. BindData searches each exchange with the search text and
 * quote-coin filter, keeps only A's records whose TradePair also appears in B's results, and binds
 * them to the grid. The search box and quote-coin combo both call BindData again. In single mode a
 * double-click or Enter picks one row. In multi mode the confirm button collects every selected
 * row that belongs to exchange A. Either path fills result and closes with OK.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using ControlLibs;
using DataProcess;
using Entity;
using FuncUtility;
using System.Linq;

namespace IxriVex
{
    /// <summary>
    /// 选择对冲交易对
    /// </summary>
    public partial class FrmSelectCoinsHedging : BaseForm
    {
        string ApiCodeA = "";
        string ApiCodeB = "";

        /// <summary>
        /// Stays null until a confirm path succeeds, so callers should read Result only after the
        /// dialog returns OK.
        /// </summary>
        CoinsPriceInfo[] result = null;
        bool IsMutile=false;
        public FrmSelectCoinsHedging(string apicodea, string apicodeb,bool _IsMutile)
        {
            InitializeComponent();
            
            ApiCodeA = apicodea;
            ApiCodeB = apicodeb; 
            IsMutile = _IsMutile;
        }

        private void FrmSelectCoinsHedging_Load(object sender, EventArgs e)
        {
            // Multi mode shows the confirm button and the Ctrl-click counter; single mode hides
            // the button and relies on double-click or Enter.
            if (IsMutile)
            {
                btnConfirm.Visible = true;
                lblNotice.Text = "按住Ctrl键选币 已选0支";
                dgvList.MultiSelect = true;
            }
            else
            {
                btnConfirm.Visible = false;
                lblNotice.Text = "请双击确认选择";
                dgvList.MultiSelect = false;
            }
            // The quote-coin combo is still empty on this first bind, so its text is not "全部" and
            // the search runs with an empty quote-coin filter.
            BindData();
           
            BindEqualCoins();
        }
        void BindEqualCoins()
        { 
            // With no exchange A code the combo stays empty, so the grid search never filters by
            // quote coin.
            if (ApiCodeA != "")
            {
                cboQuoteCoins.Items.Clear();
                CoinsPrice cp = new CoinsPrice();
                string[] equallist = cp.GetEqualList(ApiCodeA);
                // "全部" comes first and BindData turns it into an empty filter.
                cboQuoteCoins.Items.Add("全部");
                for (int i = 0; i < equallist.Length; i++)
                { 
                    cboQuoteCoins.Items.Add(equallist[i]);
                }
                cboQuoteCoins.Text = "全部";
            }
            else
                cboQuoteCoins.Items.Clear();

        }

        /// <summary>
        /// Holds the records picked by either the confirm button or a double-click.
        /// </summary>
        public CoinsPriceInfo[] Result
        {
            get {
                return result;
            }
        }
        private void BindData()
        {

            string equal = cboQuoteCoins.Text;
            if (equal == "全部") equal = "";

            CoinsPrice cp = new CoinsPrice();

            // Both exchanges are searched with the same key and quote coin so that their TradePair
            // values can be compared directly.
            CoinsPriceInfo[] datalista = cp.Search(ApiCodeA, Utils.SafeString(txtSearchKey.Text), equal);
            CoinsPriceInfo[] datalistb = cp.Search(ApiCodeB, Utils.SafeString(txtSearchKey.Text), equal);

                    // Keeps a record from A only if some record from B has the same TradePair. For
                    // example, if A returns BTC/USDT and ETH/USDT and B returns only ETH/USDT, the
                    // grid shows just A's ETH/USDT row. The grid rows carry A's IDs.
                    ArrayList result = new ArrayList();
                    for (int i = 0; i < datalista.Length; i++)
                    {
                        bool found = false;
                        for (int j = 0; j < datalistb.Length; j++)
                        {
                            if (datalistb[j].TradePair == datalista[i].TradePair)
                            {
                                found = true;
                                break;
                            }

                        }
                        if (found == true)
                        {
                            result.Add(datalista[i]);
                        }
                        
                    }

                    datalista = (CoinsPriceInfo[])result.ToArray(typeof(CoinsPriceInfo));

            

            object[] dataList = (object[])datalista;
            DataSet ds = BaseProcess.GetDataSet(dataList);


              // Each entry is a colon-separated field name, localized header and number.
              string[] gridParamaters = new string[]{
                    "ID:ID:80",         
                        "CoinName:"+BaseProcess.LocalizeString("币名")+":260",
                        "EqualCoinName:"+BaseProcess.LocalizeString("计价币")+":260",
                    "Symbol:"+BaseProcess.LocalizeString("交易对")+":260"
                };

            // ID is the key column that the selection helpers read back in the confirm and
            // double-click handlers.
            BaseProcess.FillDataGridView(dgvList, "ID", gridParamaters, ds);

        }

        private void txtSearchKey_TextChanged(object sender, EventArgs e)
        {
            BindData();
        }

        private void cboQuoteCoins_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindData();

        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Any ID that is not positive is skipped. A record is kept only if it exists and
            // belongs to exchange A, so the result can come back empty and the dialog still closes
            // with OK.
            object[] allid = BaseProcess.FindKeyValueFormGridMuti(dgvList);
            ArrayList item = new ArrayList();
            CoinsPrice cp = new CoinsPrice();
            for (int n = 0; n < allid.Length; n++)
            {
                long id = Utils.GetLong(allid[n]);
                if (id > 0)
                {
                    CoinsPriceInfo c = cp.GetItem(id);
                    if (c.ID > 0 && c.ApiCode == ApiCodeA)
                    {
                       
                        item.Add(c);

                    }
                }
                
            }
            result = (CoinsPriceInfo[])item.ToArray(typeof(CoinsPriceInfo));
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void dgvList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // In multi mode double-clicks are ignored and only the confirm button ends the dialog.
            if (!IsMutile)
            {
                long id = Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID").ToString());
                CoinsPrice cp = new CoinsPrice();
                CoinsPriceInfo m = cp.GetItem(id);
                ArrayList item = new ArrayList();
                // If the looked-up record has no positive ID, result is left untouched and the
                // dialog stays open.
                if (m.ID > 0)
                {
                    item.Add(m);
                    result = (CoinsPriceInfo[])item.ToArray(typeof(CoinsPriceInfo));
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Passes nulls, which is fine because the double-click handler never reads its
                // arguments.
                dgvList_MouseDoubleClick(null,null);
            }
        }

        private void dgvList_MouseClick(object sender, MouseEventArgs e)
        {
            if (IsMutile)
            {
                // Any failure while reading the selection is swallowed, and the counter label
                // keeps its previous text.
                try
                {
                    object[] allid = BaseProcess.FindKeyValueFormGridMuti(dgvList);
                    lblNotice.Text = "按住Ctrl键选币 已选" + allid.Length + "支";
                }
                catch
                { 
                }
            }
        }
    }
}
