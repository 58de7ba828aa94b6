/*
 * Edits one normal buy or sell rule: the user picks an exchange, an account, a coin pair and a
 * rule type, enters a price and an amount, and Save stores the rule through CoinsRule.Add or
 * Update. One of three constructors sets the mode (new, sell-holdings, edit) and presets ApiCode,
 * AccountID and the coin. Load then fills the exchange combo, which in turn fills the account
 * combo. Changes to the coin, account or rule type start a background balance read.
 * BalanceRequestNo makes sure only the newest read sets CurrentBalance, which Save checks the
 * order against.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ControlLibs;
using DataProcess;
using Entity;
using FuncUtility;
using System.Threading;

namespace IxriVex
{
    public partial class FrmCoinsReuleOPNormal : BaseForm
    {
        /// <summary>
        /// ID stays 0 for a new rule and for the sell-holdings mode, so btnSave_Click adds a rule;
        /// only the editing constructor sets it above 0, which makes Save update instead. ApiCode
        /// and AccountID preselect the exchange and account combos when the form loads; ApiCode
        /// then follows the chosen exchange.
        /// </summary>
        private long ID = 0;
        private string ApiCode = "";
        private long AccountID = 0;

        /// <summary>
        /// New-rule mode: the type combo starts on value 1, which shows the buy labels, and stays
        /// enabled so the user can switch to selling.
        /// </summary>
        public FrmCoinsReuleOPNormal()
        {
            InitializeComponent();
            BindTradeType(1);
            this.Text = BaseProcess.LocalizeString("新建常规买入卖出");
            cboRuleType.Enabled = true;
        }
        /// <summary>
        /// Only the sell-holdings constructor replaces this. After a successful Add, btnSave_Click
        /// resets the rule it points to when that rule's ID is above 0.
        /// </summary>
        CoinsRuleInfo salecri = new CoinsRuleInfo();//市价卖出的高频规则
        /// <summary>
        /// Sell-holdings mode: presets type 2, the source rule's current price and held amount, and
        /// the source pair. It then disables the exchange, account, type and coin pickers, so only
        /// price and amount can change. ID stays 0, so Save adds a new rule.
        /// </summary>
        public FrmCoinsReuleOPNormal(CoinsRuleInfo cri, bool tmp)
        {
            InitializeComponent();
            this.salecri = cri;
            BindTradeType(2);
            this.Text = BaseProcess.LocalizeString("市价卖出高频规则的资产");
            this.ApiCode = salecri.ApiCode;
            this.AccountID = salecri.AccountID;
            // If no tradeable pair matches (ID 0), the coin stays empty, and Save stops with the
            // select-coin message.
            CoinsPriceInfo cpi = (new CoinsPrice()).GetItem(salecri.ApiCode,salecri.CoinsName,salecri.EqualCoinName);//获取真正能用来交易的交易币
            if (cpi.ID > 0)
            {
                txtSymbol.Tag = cpi;
                txtSymbol.Text = cpi.Symbol;
            }
            // Setting these texts fires the TextChanged handlers, which fill the total label
            // through SumFee.
            txtBuyPrice.Text = salecri.CurrentPrice.ToString();
            txtBuyAmt.Text = salecri.CoinsAmt.ToString();

            cboAccount.Enabled = false;
            cboApiCode.Enabled = false;
            cboRuleType.Enabled = false;
            btnSelectCoins.Enabled = false;
        }
        /// <summary>
        /// Edit mode: ID above 0 makes Save call Update. The exchange and account stay changeable,
        /// but picking another exchange clears the coin.
        /// </summary>
        public FrmCoinsReuleOPNormal(CoinsRuleInfo cri)
        {
            InitializeComponent();

            ID = cri.ID;
            this.ApiCode = cri.ApiCode;
            this.AccountID = cri.AccountID;
            // A stored type below 0 falls back to 1 inside BindTradeType.
            BindTradeType(cri.RuleType);
            this.Text = BaseProcess.LocalizeString("修改常规买入卖出");

            CoinsPriceInfo cpi = (new CoinsPrice()).GetItem(cri.ApiCode, cri.CoinsName, cri.EqualCoinName);//获取真正能用来交易的交易币
            if (cpi.ID > 0)
            {
                txtSymbol.Tag = cpi;
                txtSymbol.Text = cpi.Symbol;
            }
            txtBuyPrice.Text = cri.BuyPrice.ToString();
            txtBuyAmt.Text = cri.BuyAmt.ToString();
 
            // The type is locked while editing, but Save still turns any value other than 1 into
            // 2.
            cboRuleType.Enabled = false;
        }

        /// <summary>
        /// Runs after the constructor, so the ApiCode and AccountID presets are in place when the
        /// combos are filled.
        /// </summary>
        private void FrmCoinsReuleOPNormal_Load(object sender, EventArgs e)
        {
            BindApiCode();
        }
        /// <summary>
        /// Selects the list entry whose TypeValue equals DefaultValue; with no match, null is
        /// passed as the selected item. Example: -1 becomes 1, so the entry with value 1 is chosen.
        /// </summary>
        private void BindTradeType(int DefaultValue)
        {
            if (DefaultValue < 0)
                DefaultValue = 1;

            KeyvalueInfo[] ArrKv = BaseProcess.GetTradeTypeList();
            KeyvalueInfo DefaultItem = null;
            for (int i = 0; i < ArrKv.Length; i++)
            {
                if (ArrKv[i].TypeValue == DefaultValue)
                    DefaultItem = ArrKv[i];
            }
            BaseProcess.FillComboBox(this.cboRuleType, "TypeName", "TypeValue", ArrKv, null, DefaultItem);
        }


        /// <summary>
        /// Value 1 shows the buy captions and every other value shows the sell captions. The
        /// balance is then re-read because the type decides which coin's balance counts.
        /// </summary>
        private void cboRuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((KeyvalueInfo)cboRuleType.SelectedItem).TypeValue == 1)
            {
                lblPriceName.Text = BaseProcess.LocalizeString("买入出价：");
                lblAmtName.Text = BaseProcess.LocalizeString("买入数量：");
            }
            else
            {
                lblPriceName.Text = BaseProcess.LocalizeString("卖出出价：");
                lblAmtName.Text = BaseProcess.LocalizeString("卖出数量：");
            }
            UpdateBalance();
        }


    


        /// <summary>
        /// The first combo entry is a placeholder whose ApiCode is "". It stays selected unless an
        /// exchange from GetList("high") matches the ApiCode field.
        /// </summary>
        private void BindApiCode()
        {
            CoinsApiInfo[] ArrApi = (new CoinsApi()).GetList("high");
            CoinsApiInfo DefaultItem = new CoinsApiInfo();
            DefaultItem.ApiCode = "";
            DefaultItem.ApiName = BaseProcess.LocalizeString("选择交易所");
            CoinsApiInfo CurrentItem = null;
            for (int i = 0; i < ArrApi.Length; i++)
            {
                if (ArrApi[i].ApiCode == ApiCode)
                    CurrentItem = ArrApi[i];
            }
            if (CurrentItem == null)
                CurrentItem = DefaultItem;
            BaseProcess.FillComboBox(this.cboApiCode, "ApiName", "ApiCode", ArrApi, DefaultItem, CurrentItem);
            // Called directly so the account combo is filled for the exchange that was just
            // preselected.
            cboApiCode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// With the placeholder exchange, accounts stays null and no account lookup is made. An
        /// account whose ID equals AccountID is preselected; otherwise the placeholder with ID 0
        /// is, and Save rejects that.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string CurrentApiValue = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccount coinsaccount = new CoinsAccount();
            CoinsAccountInfo[] accounts = null;
            CoinsAccountInfo CurrentAccountItem = null;
            if (CurrentApiValue != "")
            {
                accounts = coinsaccount.GetList(CurrentApiValue);

                for (int i = 0; i < accounts.Length; i++)
                {
                    if (accounts[i].ID == AccountID)
                        CurrentAccountItem = accounts[i];
                }
            }
            CoinsAccountInfo DefaultItem = new CoinsAccountInfo();
            DefaultItem.ID = 0;
            DefaultItem.AccountName = BaseProcess.LocalizeString("选择账户");
            if (CurrentAccountItem == null)
                CurrentAccountItem = DefaultItem;

            BaseProcess.FillComboBox(this.cboAccount, "AccountName", "ID", accounts, DefaultItem, CurrentAccountItem);
            // The chosen coin belongs to the exchange it was picked on, so another exchange clears it.
            if (CurrentApiValue != ApiCode)
            {
                ApiCode = CurrentApiValue;
                txtSymbol.Tag = null;
                txtSymbol.Text = "";
            }
        }

        /// <summary>
        /// Requires a real exchange before opening the picker.
        /// </summary>
        private void btnSelectCoins_Click(object sender, EventArgs e)
        {
            CoinsApiInfo cai = (CoinsApiInfo)cboApiCode.SelectedItem;
            if (cai.ApiCode == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择交易所"));
                cboApiCode.Focus();
                return;
            }
            CoinsPriceInfo[] CheckedArr = null;
            if (txtSymbol.Text != null && txtSymbol.Text != "")
            {
                // The current text is passed back as the checked pair only when it splits on '/'
                // into exactly two parts. Example: "BTC/USDT" gives coin BTC and quote USDT; any
                // other shape passes null.
                string[] arr = txtSymbol.Text.Split('/');
                if (arr.Length == 2)
                {
                    CoinsPriceInfo ci = new CoinsPriceInfo();
                    ci.CoinName = arr[0];
                    ci.EqualCoinName = arr[1];
                    ci.Symbol = txtSymbol.Text;
                    CheckedArr = new CoinsPriceInfo[1];
                    CheckedArr[0] = ci;
                }
            }
            FrmSelectCoins frmselectcoins = new FrmSelectCoins(cai.ApiCode, false, "", CheckedArr, -1);
            if (frmselectcoins.ShowDialog() == DialogResult.OK)
            {
                CoinsPriceInfo[] retarr = frmselectcoins.Result;
                // An empty result shows a message and keeps the previous coin.
                if (retarr.Length == 0)
                {

                    BaseProcess.Msg(BaseProcess.LocalizeString("没有选择币种"));
                    return;
                }
                CoinsPriceInfo retci = retarr[0];

                // Tag is set before Text because the TextChanged handler starts a balance read
                // that takes the pair from Tag.
                txtSymbol.Tag = retci;
                txtSymbol.Text = retci.Symbol;
                UpdateBalance();
            }
        }



        /// <summary>
        /// Checks come in this order: registration, coin, exchange, account, price, amount,
        /// balance. Every failure shows a message and returns without saving.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if(!BaseProcess.IsCanUseSoft)
            {
                MessageBox.Show(BaseProcess.LocalizeString("您还没有注册软件，请先注册！"));
                return;
            }

            CoinsRuleInfo cri = new CoinsRuleInfo();
            cri.ID = ID;
            cri.ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;

            CoinsAccountInfo cai = (CoinsAccountInfo)cboAccount.SelectedItem;
            cri.AccountID = cai.ID;
            // Checked before the cast on the next line.
            if (txtSymbol.Tag == null)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择币种"));
                return;
            }
            CoinsPriceInfo ci = (CoinsPriceInfo)txtSymbol.Tag;
            cri.CoinsName = ci.CoinName;
            cri.EqualCoinName = ci.EqualCoinName;
            // This form always stores zero for these limit and percentage fields.
            cri.BuyTimeLimit = 0;
            cri.BuyPercentLimit = 0;
            cri.SellPercentLimit = 0;
            cri.BuyAmt = Utils.GetDecimal(txtBuyAmt.Text);
            cri.BuyPrice = Utils.GetDecimal(txtBuyPrice.Text); ;
            cri.ReinforceTimes = 0;
            cri.ExceptPercent = 0;
            cri.DropPercent = 0;
            cri.RuleType = ((KeyvalueInfo)cboRuleType.SelectedItem).TypeValue;
            // Type 1 is saved with Status 1. Any other type is saved as 2 with Status 3.
            if (cri.RuleType == 1)
                cri.Status = 1;
            else
            {
                //如果类型发生变化
                cri.RuleType = 2;
                cri.Status = 3;
            }
            #region 检查信息
            if (cri.ApiCode == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择交易所"));
                cboApiCode.Focus();
                return;
            }
            if (cri.AccountID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择账户"));
                cboAccount.Focus();
                return;
            }

            if (cri.BuyPrice <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写出价"));
                txtBuyPrice.Focus();
                return;
            }
            if (cri.BuyAmt <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写数量"));
                txtBuyAmt.Focus();
                return;
            }
            // CurrentBalance comes from the background read for the current selection and is 0 until that read
            // succeeds, so this check rejects any positive order while the balance is loading or
            // after the read fails.
            if (cri.RuleType == 1)
            {
                //balance = 要买入的币数量 * 单价
                if (cri.BuyAmt * cri.BuyPrice > CurrentBalance)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("可用余额不足，当前余额：{0}", CurrentBalance));
                    return;
                }
            }
            else
            {
                //balance = 要卖出的币数量，卖出的币
                if (cri.BuyAmt > CurrentBalance)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("可用余额不足，当前余额：{0}", CurrentBalance));
                    return;
                }
            }
            #endregion
            CoinsRule rule = new CoinsRule();
            // Setting DialogResult on the modal form closes it. A failed save closes it with
            // Cancel, not OK.
            if (cri.ID > 0)
            {
                if (rule.Update(cri))
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("保存成功"));
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("保存失败，发生了系统故障"));
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                if (rule.Add(cri))
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("保存成功"));

                    // The source high-frequency rule is reset only in sell-holdings mode and only
                    // after the new rule was added.
                    if (salecri.ID > 0)
                    {
                        rule.Reset(salecri.ID, cri.LoopStop);
                    }
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("保存失败，发生了系统故障"));
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// The designer also gives this button DialogResult Cancel and makes it the form's
        /// CancelButton, so Esc closes the form the same way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Also fires when a picked coin or an exchange change writes the text.
        /// </summary>
        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {
            UpdateBalance();
        }

        private void cboAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateBalance();
        }

        /// <summary>
        /// CurrentBalance is the free balance from the newest successful read, or 0.
        /// BalanceRequestNo rises with each UpdateBalance call, and replies carrying an older
        /// number are dropped.
        /// </summary>
        decimal CurrentBalance = 0;
        int BalanceRequestNo = 0;
        /// <summary>
        /// The balance goes to 0 before any read starts, so Save rejects positive orders until the
        /// new value arrives.
        /// </summary>
        private void UpdateBalance()
        {
            CurrentBalance = 0;
            BalanceRequestNo++;
            CoinsApiInfo Api = (CoinsApiInfo)cboApiCode.SelectedItem;
            CoinsAccountInfo Account = (CoinsAccountInfo)cboAccount.SelectedItem;
            KeyvalueInfo rule_type = (KeyvalueInfo)cboRuleType.SelectedItem;
            // If any combo has no selection, no read starts and the balance labels keep their old
            // text.
            if (Api != null && Account != null && rule_type != null)
            {
                CoinsPriceInfo cp = new CoinsPriceInfo();
                cp.CoinName = "";
                cp.EqualCoinName = "";
                // With no coin chosen, both names are "", and the worker then reports the
                // select-coin prompt.
                if (txtSymbol.Tag != null)
                    cp = (CoinsPriceInfo)(txtSymbol.Tag);
                // UpdateBalanceThr reads this array by position: exchange, account ID, coin, quote
                // coin, rule type, request number.
                string[] ParamArr = new string[] { Api.ApiCode, Account.ID.ToString(), cp.CoinName, cp.EqualCoinName,rule_type.TypeValue.ToString(), BalanceRequestNo.ToString()};
                Thread t = new Thread(UpdateBalanceThr);
                t.IsBackground = true;
                t.Start(ParamArr);
            }
        }
        /// <summary>
        /// Runs on a worker thread and touches the form only through UpdateBalanceNotice and
        /// ApplyBalance. It checks the exchange, then the coin, then the account before any balance
        /// lookup.
        /// </summary>
        private void UpdateBalanceThr(object obj)
        {
            string[] ParamArr = (string[])obj;
            string ApiCode = ParamArr[0];
            long AccountID = Utils.GetLong(ParamArr[1]);
            string CoinName = Utils.SafeString(ParamArr[2]);
            string EqualCoinName = Utils.SafeString(ParamArr[3]);
            string BalanceType = Utils.SafeString(ParamArr[4]);
            int RequestNo = int.Parse(ParamArr[5]);

            // Example with BTC/USDT: type 2 (sell) reads BTC, and any other type reads USDT.
            string GetBalanceSymbol = EqualCoinName;//如果是卖出，就要检查交易币余额，买入就不用检查
            if (BalanceType == "2")
            {
                GetBalanceSymbol = CoinName;
            }

            // These prompts go straight to UpdateBalanceNotice, so they do not check the request
            // number or change CurrentBalance.
            if (ApiCode == "")
            {
                UpdateBalanceNotice(BaseProcess.LocalizeString("{0}可用：{1}", GetBalanceSymbol, BaseProcess.LocalizeString("请选择交易所")),
                  BaseProcess.LocalizeString("{0}冻结：{1}", GetBalanceSymbol, BaseProcess.LocalizeString("请选择交易所")));
                return;
            }
            if (GetBalanceSymbol == "")
            {
                UpdateBalanceNotice(BaseProcess.LocalizeString("{0}可用：{1}", GetBalanceSymbol, BaseProcess.LocalizeString("请选择币种")),
                  BaseProcess.LocalizeString("{0}冻结：{1}", GetBalanceSymbol, BaseProcess.LocalizeString("请选择币种")));
                return;
            }
            if (AccountID <= 0)
            {
                UpdateBalanceNotice(BaseProcess.LocalizeString("{0}可用：{1}", GetBalanceSymbol, BaseProcess.LocalizeString("请选择账户")),
                  BaseProcess.LocalizeString("{0}冻结：{1}", GetBalanceSymbol, BaseProcess.LocalizeString("请选择账户")));
                return;
            }
            CoinsAccountInfo Account = (new CoinsAccount()).GetItem(AccountID);
            // If the account lookup returns ID 0, no label is updated.
            if (Account.ID > 0)
            {
                string ErrorMsg = "";
                CoinsBalanceInfo Balance = RuleUtils.GetBalance(Account, GetBalanceSymbol, ref ErrorMsg);
                if (ErrorMsg == "")
                {
                    // This is applied on the UI thread, and only if no newer read has started.
                    ApplyBalance(RequestNo, true, Balance.FreeBalance, BaseProcess.LocalizeString("{0}可用：{1}", GetBalanceSymbol, Balance.FreeBalance),
                      BaseProcess.LocalizeString("{0}冻结：{1}", GetBalanceSymbol, Balance.LockedBalance));
                }
                else
                {
                    // A failed read shows the error text in both labels and leaves CurrentBalance
                    // at 0.
                    ApplyBalance(RequestNo, false, 0, BaseProcess.LocalizeString("{0}可用：{1}", GetBalanceSymbol, ErrorMsg),
                        BaseProcess.LocalizeString("{0}冻结：{1}", GetBalanceSymbol, ErrorMsg));
                }
            }
        }
        /// <summary>
        /// Re-invokes itself on the UI thread, so BalanceRequestNo and CurrentBalance are only read
        /// and written there. Any exception is swallowed, such as one from Invoke after the form
        /// has closed.
        /// </summary>
        private void ApplyBalance(int RequestNo, bool HasBalance, decimal Balance, string FreeBalanceStr, string LockedBalanceStr)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate { ApplyBalance(RequestNo, HasBalance, Balance, FreeBalanceStr, LockedBalanceStr); });
                    return;
                }
                // A reply from an older request is dropped, so a slow read cannot overwrite the
                // balance for a newer selection.
                if (RequestNo != BalanceRequestNo)
                    return;
                if (HasBalance)
                    CurrentBalance = Balance;
                UpdateBalanceNotice(FreeBalanceStr, LockedBalanceStr);
            }
            catch
            {
            }
        }
        /// <summary>
        /// UpdateBalanceNotice passes its two arguments through this delegate when it is called
        /// from the worker thread.
        /// </summary>
        private delegate void UpdateBalanceNoticeCallBack(string FreeBalanceStr, string LockedBalanceStr);
        /// <summary>
        /// Writes the two balance labels, first moving to the UI thread when called from the
        /// worker. Exceptions are swallowed just as in ApplyBalance.
        /// </summary>
        private void UpdateBalanceNotice(string FreeBalanceStr, string LockedBalanceStr)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateBalanceNoticeCallBack c = new UpdateBalanceNoticeCallBack(UpdateBalanceNotice);
                    this.Invoke(
                        c, new object[] { FreeBalanceStr, LockedBalanceStr });
                }
                else
                {
                    lblFreeBalance.Text = FreeBalanceStr;
                    lblLockedBalance.Text = LockedBalanceStr;
                }
            }
            catch
            {
            }
        }

        private void txtBuyPrice_TextChanged(object sender, EventArgs e)
        {
            SumFee();
        }

        private void txtBuyAmt_TextChanged(object sender, EventArgs e)
        {
            SumFee();
        }

        /// <summary>
        /// Runs after each change to price or amount. It shows price times amount rounded to 8
        /// decimal places, matching the 8 digits the two boxes accept. Example: 0.5 × 20000 shows
        /// 10000.
        /// </summary>
        private void SumFee()
        {
            decimal BuyPrice = Utils.GetDecimal(txtBuyPrice.Text);
            decimal BuyAmt = Utils.GetDecimal(txtBuyAmt.Text);
            decimal SumValue = Utils.RoundDecimal(Utils.GetDecimal(BuyPrice * BuyAmt), 8);

            lblSumInfo.Text = BaseProcess.LocalizeString("合计：{0}", SumValue.ToString());
        }



    }
}
