/*
 * Lets the user pick trading pairs for one API code from a left grid of available pairs into a
 * right grid of chosen ones. On load the left grid is filled from a search, and pairs the caller
 * passed in go straight to the right grid; the quote-coin combo is then filled. The user narrows
 * the left grid by search text and quote coin, moves rows with add and remove, or imports a
 * comma-separated coin list. The two grids are the working state. On confirm the right grid's
 * symbols become the Result array and DialogResult is set to OK.
 */
using System.Collections;
using System.Data;
using System.Linq;
using ControlLibs;
using System.Windows.Forms;
using FuncUtility;
using DataProcess;
using Entity;
using System;
using System.ComponentModel;

namespace IxriVex
{
    public partial class FrmSelectCoins : BaseForm
    {
        /// <summary>
        /// Stays null until a confirm with at least one chosen row builds it from the right grid.
        /// </summary>
        private CoinsPriceInfo[] result = null;
        private CoinsPriceInfo[] sltcpi = null;
        /// <summary>
        /// With an empty code the quote-coin combo is left empty, but the pair search still runs
        /// with it.
        /// </summary>
        private string ApiCode = "";
        /// <summary>
        /// When not empty, this quote coin is preselected, the filter is applied and the combo is
        /// disabled, so the user cannot change it.
        /// </summary>
        private string LockEqualCoinName = "";
        /// <summary>
        /// False means single choice: add and import do nothing once the right grid already holds a
        /// row.
        /// </summary>
        private bool IsMutile = false;
        /// <summary>
        /// Passed unchanged to the pair search in BindData.
        /// </summary>
        private int IndicatorsEnabled = -1;
        public CoinsPriceInfo[] Result
        {
            get
            {
                return result;
            }
        }
        /// <summary>
        /// Only stores its arguments; grids and combo are filled later, in the Load handler.
        /// </summary>
        public FrmSelectCoins(string apicode, bool _IsMutile, string lockEqualCoinName, CoinsPriceInfo[] selectedcpi, int indicatorsEnabled)
        {
            InitializeComponent();
            ApiCode = apicode;
            IsMutile = _IsMutile;
            sltcpi = selectedcpi;
            IndicatorsEnabled = indicatorsEnabled;
            LockEqualCoinName = lockEqualCoinName;
        }

        /// <summary>
        /// BindData must run before BindEqualCoins, because a locked quote coin runs the filter
        /// over the rows already in the left grid.
        /// </summary>
        private void FrmSelectCoins_Load(object sender, EventArgs e)
        {
            dgvList.MultiSelect = true;
            dgvListSelected.MultiSelect = true;
            this.BindData();
            BindEqualCoins();
        }

        private void BindEqualCoins()
        {
            if (ApiCode != "")
            {
                cboQuoteCoins.Items.Clear();
                string[] ret = (new CoinsPrice()).GetEqualList(ApiCode);
                // The localized "全部" entry is the first item; both filter handlers treat it as "no
                // quote-coin filter".
                cboQuoteCoins.Items.Add(BaseProcess.LocalizeString("全部"));
                for (int i = 0; i < ret.Length; i++)
                {
                    cboQuoteCoins.Items.Add(ret[i]);
                }
                cboQuoteCoins.Text = BaseProcess.LocalizeString("全部");
                if (LockEqualCoinName != "")
                {
                    cboQuoteCoins.Text = LockEqualCoinName;
                    // Runs the filter directly so the left grid shows only pairs ending in the
                    // locked quote coin before the combo is disabled.
                    cboQuoteCoins_SelectedIndexChanged(null, null);
                    cboQuoteCoins.Enabled = false;
                }
            }
            else
            {
                cboQuoteCoins.Items.Clear();
            }
        }
        private void BindData()
        {
            // A pair found in the caller's list goes only to the right grid, and that entry's
            // TradeVol is overwritten in the caller's own array. Example: with all pairs BTC/USDT
            // and ETH/USDT and ETH/USDT passed in, BTC/USDT goes to the left grid and ETH/USDT is
            // shown on the right with the fresh volume.
            CoinsPriceInfo[] allcoins = new CoinsPrice().Search(ApiCode, "", "", IndicatorsEnabled);
            dgvList.Rows.Clear();
            for (int i = 0; i < allcoins.Length; i++)
            {
                bool isSlt = false;
                if (sltcpi != null && sltcpi.Length > 0)
                {
                    for (int j = 0; j < sltcpi.Length; j++)
                    {
                        if (sltcpi[j].Symbol == allcoins[i].Symbol)
                        {
                            isSlt = true;
                            sltcpi[j].TradeVol = allcoins[i].TradeVol;
                            break;
                        }
                    }
                }
                if (!isSlt)
                {
                    dgvList.Rows.Add(allcoins[i].Symbol, allcoins[i].TradeVol);
                }
            }
            // Every passed-in pair is shown, even one the search did not return; such an entry
            // keeps its old TradeVol.
            if (sltcpi != null && sltcpi.Length > 0)
            {
                for (int i = 0; i < sltcpi.Length; i++)
                {
                    dgvListSelected.Rows.Add(sltcpi[i].Symbol, sltcpi[i].TradeVol);
                }
            }
            lblNotice.Text = BaseProcess.LocalizeString("已选{0}支", dgvListSelected.Rows.Count);
        }

        /// <summary>
        /// Hides left rows instead of removing them. A row shows only if its symbol contains the
        /// uppercased key and, when a quote coin is chosen, ends with "/" plus that coin. Example:
        /// key "ETH" with quote "USDT" shows ETH/USDT but hides ETH/BTC and BTC/USDT.
        /// </summary>
        private void txtSearchKey_TextChanged(object sender, EventArgs e)
        {
            string key = txtSearchKey.Text.ToUpper();
            string equal = cboQuoteCoins.Text.ToUpper();
            if (equal == null || equal == BaseProcess.LocalizeString("全部").ToUpper())
            {
                equal = "";
            }
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                string sym = dgvList.Rows[i].Cells["Symbol"].Value.ToString();
                if (key != "")
                {
                    if (sym.IndexOf(key) == -1)
                    {
                        dgvList.Rows[i].Visible = false;
                        continue;
                    }
                    else if (!sym.EndsWith("/" + equal) && equal != "")
                    {
                        dgvList.Rows[i].Visible = false;
                        continue;
                    }
                    else
                    {
                        dgvList.Rows[i].Visible = true;
                    }
                }
                else
                {
                    if (!sym.EndsWith("/" + equal) && equal != "")
                    {
                        dgvList.Rows[i].Visible = false;
                        continue;
                    }
                    else
                    {
                        dgvList.Rows[i].Visible = true;
                    }

                }

            }
        }

        /// <summary>
        /// Symbols that do not split into exactly two parts at "/" are skipped, so Result can be
        /// empty while the dialog still returns OK. Result entries carry the coin name, quote coin
        /// name and symbol, but not TradeVol.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (dgvListSelected.Rows.Count <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择交易对"));
                return;
            }
            ArrayList coinpricementity = new ArrayList();
            for (int i = 0; i < dgvListSelected.Rows.Count; i++)
            {
                string sym = dgvListSelected.Rows[i].Cells["sSymbol"].Value.ToString();
                string[] sym1 = sym.Split('/');
                if (sym1.Length == 2)
                {
                    CoinsPriceInfo ent = new CoinsPriceInfo();
                    ent.CoinName = sym1[0];
                    ent.EqualCoinName = sym1[1];
                    ent.Symbol = sym;
                    coinpricementity.Add(ent);
                }
            }
            this.result = (CoinsPriceInfo[])coinpricementity.ToArray(typeof(CoinsPriceInfo));
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Same filter as the text handler, so both criteria apply whichever control changed last.
        /// </summary>
        private void cboQuoteCoins_SelectedIndexChanged(object sender, EventArgs e)
        {
            string key = txtSearchKey.Text.ToUpper();
            string equal = cboQuoteCoins.Text.ToUpper();
            if (equal == null || equal == BaseProcess.LocalizeString("全部").ToUpper())
            {
                equal = "";
            }
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                string sym = dgvList.Rows[i].Cells["Symbol"].Value.ToString();
                if (key != "")
                {
                    if (sym.IndexOf(key) == -1)
                    {
                        dgvList.Rows[i].Visible = false;
                        continue;
                    }
                    else if (!sym.EndsWith("/" + equal) && equal != "")
                    {
                        dgvList.Rows[i].Visible = false;
                        continue;
                    }
                    else
                    {
                        dgvList.Rows[i].Visible = true;
                    }
                }
                else
                {
                    if (!sym.EndsWith("/" + equal) && equal != "")
                    {
                        dgvList.Rows[i].Visible = false;
                        continue;
                    }
                    else
                    {
                        dgvList.Rows[i].Visible = true;
                    }

                }

            }
        }

        /// <summary>
        /// Rows are collected first and removed after the loop, because removing them inside the
        /// loop would change the SelectedRows collection being indexed.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!IsMutile && dgvListSelected.Rows.Count > 0)
            {
                return;
            }
            if (dgvList.SelectedRows != null && dgvList.SelectedRows.Count > 0)
            {
                ArrayList al = new ArrayList();
                for (int i = 0; i < dgvList.SelectedRows.Count; i++)
                {
                    // TradeVol is read back from the cell's text, not from the original data.
                    AddToSelected(dgvList.SelectedRows[i].Cells["Symbol"].Value.ToString(), Utils.GetDecimal(dgvList.SelectedRows[i].Cells["TradeVol"].Value.ToString()));
                    al.Add(dgvList.SelectedRows[i]);
                    // In single mode only the first selected row moves, even if several were
                    // selected.
                    if (!IsMutile)
                    {
                        break;
                    }
                }
                for (int i = 0; i < al.Count; i++)
                {
                    dgvList.Rows.Remove((DataGridViewRow)al[i]);
                }
            }
            lblNotice.Text = BaseProcess.LocalizeString("已选{0}支", dgvListSelected.Rows.Count);
        }

        /// <summary>
        /// Removal has no single-mode limit; every selected right-hand row goes back to the left
        /// grid.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvListSelected.SelectedRows != null && dgvListSelected.SelectedRows.Count > 0)
            {
                ArrayList al = new ArrayList();
                for (int i = 0; i < dgvListSelected.SelectedRows.Count; i++)
                {
                    AddToUnSelected(dgvListSelected.SelectedRows[i].Cells["sSymbol"].Value.ToString(), Utils.GetDecimal(dgvListSelected.SelectedRows[i].Cells["sTradeVol"].Value.ToString()));
                    al.Add(dgvListSelected.SelectedRows[i]);
                }
                for (int i = 0; i < al.Count; i++)
                {
                    dgvListSelected.Rows.Remove((DataGridViewRow)al[i]);
                }
            }
            lblNotice.Text = BaseProcess.LocalizeString("已选{0}支", dgvListSelected.Rows.Count);
        }

        /// <summary>
        /// Checks the first column so a symbol already on the left is not added twice. The left
        /// grid is then sorted by TradeVol, descending, so a returned row lands in volume order;
        /// this sort runs even when nothing was added.
        /// </summary>
        void AddToUnSelected(string Symbol, decimal TradeVol)
        {
            bool isAdd = false;
            for (int m = 0; m < dgvList.Rows.Count; m++)
            {
                if (dgvList.Rows[m].Cells[0].Value.ToString() == Symbol)
                {
                    isAdd = true;
                    break;
                }
            }
            if (!isAdd)
            {
                dgvList.Rows.Add(Symbol, TradeVol);
            }
            dgvList.Sort(dgvList.Columns["TradeVol"], ListSortDirection.Descending);
        }
        /// <summary>
        /// Same duplicate check for the right grid, but without sorting, so new rows are appended
        /// at the end.
        /// </summary>
        void AddToSelected(string Symbol, decimal TradeVol)
        {
            bool isAdd = false;
            for (int m = 0; m < dgvListSelected.Rows.Count; m++)
            {
                if (dgvListSelected.Rows[m].Cells[0].Value.ToString() == Symbol)
                {
                    isAdd = true;
                    break;
                }
            }
            if (!isAdd)
            {
                dgvListSelected.Rows.Add(Symbol, TradeVol);
            }
        }

        /// <summary>
        /// Nothing happens unless the import dialog returns OK with a quote coin chosen.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            FrmImportCoin f = new FrmImportCoin((new CoinsPrice()).GetEqualList(ApiCode));
            if (f.ShowDialog() == DialogResult.OK)
            {
                string[] coins = f.SelectCoins.ToUpper().Split(',');
                if (f.SelectEqualCoin != "")
                {
                    ArrayList al = new ArrayList();
                    for (int i = 0; i < coins.Length; i++)
                    {
                        // Example: coins "btc, eth" with quote USDT become the keys "BTC/USDT" and
                        // "ETH/USDT"; only rows already in the left grid can match.
                        string key = coins[i].Trim() + "/" + f.SelectEqualCoin;
                        for (int j = 0; j < dgvList.Rows.Count; j++)
                        {
                            string sym = dgvList.Rows[j].Cells["Symbol"].Value.ToString();
                            // In single mode, after the first match the right grid is no longer
                            // empty, so later matches are skipped.
                            if (sym == key && (IsMutile || dgvListSelected.Rows.Count == 0))
                            {
                                decimal TradeVol = Utils.GetDecimal(dgvList.Rows[j].Cells["TradeVol"].Value.ToString());
                                AddToSelected(sym, TradeVol);
                                al.Add(dgvList.Rows[j]);
                            }
                        }
                    }

                    for (int i = 0; i < al.Count; i++)
                    {
                        // A coin listed twice adds the same row to the list twice; this check
                        // keeps the second removal from acting on a row that is already gone.
                        if (dgvList.Rows.Contains((DataGridViewRow)al[i]))
                        {
                            dgvList.Rows.Remove((DataGridViewRow)al[i]);
                        }
                    }
                    lblNotice.Text = BaseProcess.LocalizeString("已选{0}支", dgvListSelected.Rows.Count);
                }
            }
        }
    }
}
