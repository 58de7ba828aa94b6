/*
 * Lets the user pick an exchange and one of its accounts, queries that account's balances through
 * the matching exchange helper, and values every coin in USDT, ETH and BTC. Load binds the
 * exchange list, and each change of exchange rebinds the account list. Search checks registration,
 * demo mode and both selections, then dispatches on the exchange code. It converts and totals the
 * balances, fills the grid, and writes the totals to the report label. The placeholder entries
 * carry an empty ApiCode and an ID of 0, which is how the handlers detect that nothing was chosen.
 */
using Entity;
using DataProcess;
using FuncUtility;
using System;
using System.Data;
using System.Windows.Forms;

namespace IxriVex
{
    public partial class FrmBalances : ControlLibs.BaseForm
    {
        public FrmBalances()
        {
            InitializeComponent();
        }

        private void FrmBalances_Load(object sender, EventArgs e)
        {
            BindApiCode();

            // Clears the designer's single-space text so no totals show until a search succeeds.
            lblReport.Text = "";
        }

        private void BindApiCode()
        {
            CoinsApiInfo[] coinsApis = new CoinsApi().GetList("");
            // Placeholder entry whose empty ApiCode is what cboApiCode_SelectedIndexChanged and
            // btnSearch_Click test for "no exchange chosen".
            CoinsApiInfo ApiInfoAll = new CoinsApiInfo();
            ApiInfoAll.ApiCode = "";
            ApiInfoAll.ApiName = BaseProcess.LocalizeString("选择交易所");
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", coinsApis, ApiInfoAll, ApiInfoAll);
        }

        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast assumes every item bound to cboApiCode is a CoinsApiInfo, including the
            // placeholder.
            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccount coinsAccount = new CoinsAccount();
            CoinsAccountInfo[] accounts = null;
            // For the placeholder, accounts stays null and no account query runs, so only the
            // account placeholder is offered.
            if (apiCode != "")
            {
                accounts = coinsAccount.GetList(apiCode);
            }
            // ID 0 makes this entry fail the accountId <= 0 check in btnSearch_Click.
            CoinsAccountInfo accountAll = new CoinsAccountInfo();
            accountAll.ID = 0;
            accountAll.AccountName = BaseProcess.LocalizeString("选择账户");
            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", accounts, accountAll, accountAll);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Registration is checked first, then demo mode, then the selections, so an
            // unregistered copy never reaches the exchange queries.
            if (!BaseProcess.IsCanUseSoft)
            {
                MessageBox.Show(BaseProcess.LocalizeString("您还没有注册软件，请先注册！"));
                return;
            }

            if (BaseProcess.IsDemoVersion)
            {
                MessageBox.Show(BaseProcess.LocalizeString("当前为演示版，无法查看资产！"));
                return;
            }

            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            long accountId = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;
            if (apiCode == "")
            {
                MessageBox.Show(BaseProcess.LocalizeString("请选择交易所"));
                return;
            }

            if (accountId <= 0)
            {
                MessageBox.Show(BaseProcess.LocalizeString("请选择账户"));
                return;
            }

            // The account is re-read by ID, and a result whose ID is not positive is reported as a
            // missing account.
            CoinsAccountInfo account = new CoinsAccount().GetItem(accountId);
            if (account.ID <= 0)
            {
                MessageBox.Show(BaseProcess.LocalizeString("账户不存在"));
                return;
            }

            // The trimmed text is passed unchanged to the exchange helper, and its meaning is left
            // to that helper.
            string Amonnt = txtAmonnt.Text.Trim();

            CoinsBalanceInfo[] balances = null;
            CoinsPriceInfo[] prices = null;
            // Default error text, which a helper may replace through ref and which is shown when
            // balances ends up null.
            string errMsg = BaseProcess.LocalizeString("查询失败");
            // Only hb, lx, fc, ba, zb and ok also fetch a price list. For the other codes prices
            // stays null and is passed as null to the RuleUtils conversions.
            if (apiCode == "hb")
            {
                balances = HBUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
                prices = HBUtils.GetSymbols();
            }
            else if (apiCode == "lx")
            {
                balances = LXUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
                prices = LXUtils.GetSymbols();
            }
            else if (apiCode == "fc")
            {
                balances = FCUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
                prices = FCUtils.GetSymbols();
            }
            else if (apiCode == "ba")
            {
                balances = BAUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
                prices = BAUtils.GetSymbols();
            }
            else if (apiCode == "zb")
            {
                balances = ZBUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
                prices = ZBUtils.GetSymbols();
            }
            else if (apiCode == "ok")
            {
                balances = OKUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
                prices = OKUtils.GetSymbols();
            }
            else if (apiCode == "okc")
            {
                balances = OKCUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else if (apiCode == "oku")
            {
                balances = OKUUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else if (apiCode == "oks")
            {
                balances = OKSUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else if (apiCode == "okp")
            {
                balances = OKPUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else if (apiCode == "bgu")
            {
                balances = BGUUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else if (apiCode == "bgs")
            {
                balances = BGSUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else if (apiCode == "hbc")
            {
                balances = HBCUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else if (apiCode == "hbs")
            {
                balances = HBSUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else if (apiCode == "bmc")
            {
                balances = BMCUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else if (apiCode == "fmc")
            {
                balances = FMCUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else if (apiCode == "bac")
            {
                balances = BACUtils.GetBalanceListForAmonnt(Amonnt, account, ref errMsg);
            }
            else
            {
                // Balances stays null here, so the error message below also appears, carrying the
                // default text.
                BaseProcess.Msg(BaseProcess.LocalizeString("未知交易所"));
            }

            if (balances != null)
            {
                decimal totalUsdtBalance = 0, totalEthBalance = 0, totalBtcBalance = 0;
                for (int i = 0; i < balances.Length; i++)
                {
                    // Free and locked amounts are valued together. Example: 1.5 free plus 0.5
                    // locked passes 2 coins to GetUSDTBalance, and the result is rounded to 4
                    // places.
                    balances[i].USDTBalance = Utils.RoundDecimal(RuleUtils.GetUSDTBalance(balances[i].CoinName.ToUpper(), balances[i].FreeBalance + balances[i].LockedBalance, prices), 4);

                    // Both reference prices come from the same price list on every pass.
                    decimal ethUsdtPrice = RuleUtils.GetETHUSDTPrice(prices);
                    decimal btcUsdtPrice = RuleUtils.GetBTCUSDTPrice(prices);
                    // A price of zero or less would make the division meaningless or throw, so the
                    // ETH value falls back to 0. Example: 3000 USDT at an ETH price of 2000 gives
                    // 1.5.
                    if (ethUsdtPrice > 0)
                    {
                        balances[i].ETHBalance = Utils.RoundDecimal(balances[i].USDTBalance / ethUsdtPrice, 4);
                    }
                    else
                    {
                        balances[i].ETHBalance = 0;
                    }

                    if (btcUsdtPrice > 0)
                    {
                        balances[i].BTCBalance = Utils.RoundDecimal(balances[i].USDTBalance / btcUsdtPrice, 4);
                    }
                    else
                    {
                        balances[i].BTCBalance = 0;
                    }

                    // Totals add the already rounded per-row values, so they match the sum of the
                    // grid cells.
                    totalUsdtBalance += balances[i].USDTBalance;
                    totalEthBalance += balances[i].ETHBalance;
                    totalBtcBalance += balances[i].BTCBalance;
                }

                DataSet ds = BaseProcess.GetDataSet(balances);

                //过滤设置
                string[] colFilters = new string[7]
                                        {
                                            "ApiCode:ApiCode:80",
                                            "CoinName:"+BaseProcess.LocalizeString("币种")+":260",
                                            "FreeBalance:"+BaseProcess.LocalizeString("可用余额")+":260",
                                            "LockedBalance:"+BaseProcess.LocalizeString("冻结余额")+":260",
                                            "ETHBalance:"+BaseProcess.LocalizeString("折合(ETH)")+":260",
                                            "BTCBalance:"+BaseProcess.LocalizeString("折合(BTC)")+":260",
                                            "USDTBalance:"+BaseProcess.LocalizeString("折合(USDT)")+":260",
                                        };

                BaseProcess.FillDataGridView(dgvList, "ApiCode", colFilters, ds);
                // Produces text such as "≈1234.5USDT; 0.6172ETH; 0.04BTC" from the three running
                // totals.
                UpdateReport("≈" + totalUsdtBalance + "USDT" + "; " + totalEthBalance + "ETH" + "; " + totalBtcBalance + "BTC");
            }
            else
            {
                // The LocalizeString format places errMsg into the {0} slot.
                BaseProcess.Msg(BaseProcess.LocalizeString("错误：{0}", new object[] { errMsg }));
            }
        }

        /// <summary>
        /// When called off the UI thread it re-enters itself through Invoke, so the label is only
        /// touched on its owning thread. Any exception is swallowed so a failed report update never
        /// interrupts the caller.
        /// </summary>
        private void UpdateReport(string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateReportCallBack call = new UpdateReportCallBack(UpdateReport);
                    this.Invoke(call, new object[] { msg });
                }
                else
                {
                    lblReport.Text = msg;
                }
            }
            catch { }
        }

        /// <summary>
        /// Delegate matching UpdateReport's signature, needed to pass the method to Control.Invoke.
        /// </summary>
        private delegate void UpdateReportCallBack(string msg);
    }
}
