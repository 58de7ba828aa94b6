/*
 * Shows one exchange order record in a fixed dialog, lets the user cancel that order on its
 * exchange, and shows the order's fill state once, about three seconds after the form loads. The
 * constructor copies the record passed in to the left-hand labels and enables or disables the
 * cancel button by the record's stored status. The cancel click reloads the record, checks its
 * status, rule type and account, asks for confirmation, then calls the CancelBill helper picked by
 * the record's ApiCode and writes status 3 to the local record on success. On load, a one-shot
 * System.Timers.Timer calls QueryBillStatus on a thread-pool thread. That method maps each
 * exchange's status string to the right-hand labels through UpdateReport, which moves the label
 * writes onto the UI thread.
 */
using System;
using System.Windows.Forms;
using ControlLibs;
using DataProcess;
using Entity;
using FuncUtility;

namespace IxriVex
{
    public partial class FrmBillCancel : BaseForm
    {
        /// <summary>
        /// Same signature as UpdateReport, so UpdateReport can wrap itself in this delegate and
        /// pass itself to Control.Invoke when it is called off the UI thread.
        /// </summary>
        private delegate void UpdateReportCallBack(string StatusName, string FilledAmt, string FilledPercent);

        /// <summary>
        /// The record this dialog works on. The constructor replaces the empty instance, and
        /// btnSubmitCancel_Click replaces it again with a fresh database read, so a status query
        /// after a cancel attempt uses the reloaded record.
        /// </summary>
        CoinsRecordInfo cri = new CoinsRecordInfo();

        /// <summary>
        /// No SynchronizingObject is set, so Elapsed runs on a thread-pool thread rather than the
        /// UI thread; this is why every label update from the query goes through UpdateReport.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer();

        public FrmBillCancel(CoinsRecordInfo _cri)
        {
            // Must run first: the label and button fields below are only created inside
            // InitializeComponent.
            InitializeComponent();
            cri = _cri;

            // Symbol and account name are joined with "@", e.g. Symbol "btcusdt" and account
            // "main" show as "btcusdt@main".
            lblPair.Text = cri.Symbol + "@" + cri.AccountName;
            lblApiName.Text = cri.ApiName;
            lblBillType.Text = cri.RuleTypeName;
            lblCoinAmt.Text = cri.TradeCoinAmt.ToString();
            lblCoinPrice.Text = cri.TradePrice.ToString();

            // Status 2 or 3 starts the button disabled. Status 3 is the value this form writes
            // after a successful cancel. The click handler checks the same two values again
            // against a reloaded record, so a status change after the dialog opened is still
            // caught.
            if (cri.Status == 2 || cri.Status == 3)
            {
                btnSubmitCancel.Enabled = false;
            }
            else
            {
                btnSubmitCancel.Enabled = true;
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes the dialog and returns
            // Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSubmitCancel_Click(object sender, EventArgs e)
        {
            CoinsRecord cr = new CoinsRecord();
            // Reloads by ID instead of trusting the record given to the constructor, so every
            // check below sees the current stored status. An ID of 0 or less means nothing was
            // found, and the handler returns without a message.
            cri = cr.GetItem(cri.ID);
            if (cri.ID <= 0)
            {
                return;
            }

            if (cri.Status == 2 || cri.Status == 3)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("委托状态已变化，当前状态：{0}；不可撤消", cri.StatusName));

                return;
            }

            // Rule types 3 and 4 are refused before the account lookup; the message says hedge
            // orders cannot be cancelled.
            if (cri.RuleType == 3 || cri.RuleType == 4)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("对冲订单不可撤消；不可撤消"));

                return;
            }

            CoinsAccount ca = new CoinsAccount();
            // The account supplies the API credentials each exchange helper needs; an ID of 0 or
            // less means the account row was not found.
            CoinsAccountInfo cai = ca.GetItem(cri.AccountID);
            if (cai.ID <= 0)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("账户不存在"));

                return;
            }

            string promp = BaseProcess.LocalizeString("确认撤消？");
            // Status 1 swaps in a stronger prompt warning that the order is partly filled and the
            // user must handle the affected assets by hand.
            if (cri.Status == 1)
            {
                promp = BaseProcess.LocalizeString("注意！当前委托为部分成交，您需要手动处理相应资产，确认撤消？");
            }

            if (BaseProcess.Confirm(promp))
            {
                // Disabled before the network call so a second click cannot send a second cancel.
                // It is not re-enabled, because every path below sets DialogResult, which closes
                // the dialog.
                btnSubmitCancel.Enabled = false;

                // Each ApiCode branch differs only in the helper called and the arguments it
                // takes. Success writes status 3 to the local record and returns OK, failure shows
                // the helper's log text and returns Cancel, and an unknown code also returns
                // Cancel.
                if (cri.ApiCode == "hb")
                {
                    string log = "";
                    if (HBUtils.CancelBill(cri.ApiBillID, cai.ApiKey, cai.ApiSecret, cai.PrivateKey, ref log))
                    {
                        // The local record is marked 3 only after the exchange call reports
                        // success, so a failed cancel leaves the stored status unchanged.
                        cr.SetStatus(cri.ID, 3);

                        BaseProcess.Msg(BaseProcess.LocalizeString("操作成功，您可稍后检索下单记录查询"));

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("操作失败；{0}", log));

                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                else if (cri.ApiCode == "hb2")
                {
                    string log = "";
                    if (HBUtils2.CancelBill(cri.ApiBillID, cai.ApiKey, cai.ApiSecret, cai.PrivateKey, ref log))
                    {
                        cr.SetStatus(cri.ID, 3);

                        BaseProcess.Msg(BaseProcess.LocalizeString("操作成功，您可稍后检索下单记录查询"));

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("操作失败；{0}", log));

                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                else if (cri.ApiCode == "lx")
                {
                    string log = "";
                    // This helper takes the two coin names and an empty string in its last
                    // credential slot instead of the account's private key.
                    if (LXUtils.CancelBill(cri.ApiBillID, cri.CoinsName, cri.EqualCoinName, cai.ApiKey, cai.ApiSecret, "", ref log))
                    {
                        cr.SetStatus(cri.ID, 3);

                        BaseProcess.Msg(BaseProcess.LocalizeString("操作成功，您可稍后检索下单记录查询"));

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("操作失败；{0}", log));

                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                else if (cri.ApiCode == "fc")
                {
                    string log = "";
                    if (FCUtils.CancelBill(cri.ApiBillID, cai.ApiKey, cai.ApiSecret, ref log))
                    {
                        cr.SetStatus(cri.ID, 3);

                        BaseProcess.Msg(BaseProcess.LocalizeString("操作成功，您可稍后检索下单记录查询"));

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("操作失败；{0}", log));

                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                else if (cri.ApiCode == "ba")
                {
                    string log = "";
                    // Cancelling passes the record's TradePair, while the status query for this
                    // code builds the symbol from CoinsName + EqualCoinName.
                    if (BAUtils.CancelBill(cri.TradePair, cri.ApiBillID, cai.ApiKey, cai.ApiSecret, ref log))
                    {
                        cr.SetStatus(cri.ID, 3);

                        BaseProcess.Msg(BaseProcess.LocalizeString("操作成功，您可稍后检索下单记录查询"));

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("操作失败；{0}", log));

                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                else if (cri.ApiCode == "zb")
                {
                    string log = "";
                    if (ZBUtils.CancelBill(cri.CoinsName, cri.EqualCoinName, cri.ApiBillID, cai.ApiKey, cai.ApiSecret, ref log))
                    {
                        cr.SetStatus(cri.ID, 3);

                        BaseProcess.Msg(BaseProcess.LocalizeString("操作成功，您可稍后检索下单记录查询"));

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("操作失败；{0}", log));

                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                else if (cri.ApiCode == "ok")
                {
                    string log = "";
                    // This helper takes the account's PublicKey as its third credential instead of
                    // a private key.
                    if (OKUtils.CancelBill(cri.CoinsName, cri.EqualCoinName, cri.ApiBillID, cai.ApiKey, cai.ApiSecret, cai.PublicKey, ref log))
                    {
                        cr.SetStatus(cri.ID, 3);

                        BaseProcess.Msg(BaseProcess.LocalizeString("操作成功，您可稍后检索下单记录查询"));

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("操作失败；{0}", log));

                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    // An ApiCode matching none of the branches above is reported and closes the
                    // dialog without any exchange call or status change.
                    BaseProcess.Msg(BaseProcess.LocalizeString("未知交易所"));

                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        #region 外部方法

        private void FrmBillCancel_Load(object sender, EventArgs e)
        {
            // With AutoReset false the timer raises Elapsed once, 3000 ms after being enabled.
            timer.AutoReset = false;
            timer.Enabled = true;
            timer.Interval = 3000; //3s
            timer.Elapsed += new System.Timers.ElapsedEventHandler(Timer_Elapsed);
        }

        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread. The exchange call blocks that thread, not the UI,
            // while the right-hand labels still show their loading text.
            QueryBillStatus();
            // The timer fires once (AutoReset off), so the labels show one snapshot and are not
            // refreshed while the dialog stays open.
            timer.Enabled = false;
        }

        private void QueryBillStatus()
        {
            // If the software cannot be used, all three status labels get the same localized
            // notice and no exchange call is made.
            if (BaseProcess.IsCanUseSoft == false)
            {
                //演示或未注册
                UpdateReport(BaseProcess.LocalizeString("演示版或未注册"),
                    BaseProcess.LocalizeString("演示版或未注册"),
                    BaseProcess.LocalizeString("演示版或未注册"));

                return;
            }

            // Every branch loads the account, calls that exchange's QueryBillStatus, and maps the
            // returned status string to four outcomes: full fill, partial fill, cancelled, and
            // pending. Anything else is shown as the raw RetData text in all three labels.
            if (cri.ApiCode == "hb")
            {
                CoinsAccount ca = new CoinsAccount();
                CoinsAccountInfo cai = ca.GetItem(cri.AccountID);
                string RetData = "";
                decimal getCoinQty = 0, getEqualCoinQty = 0;
                string status = HBUtils.QueryBillStatus(cri.ApiBillID, cai.ApiKey, cai.ApiSecret, cai.PrivateKey, ref RetData, ref getCoinQty, ref getEqualCoinQty);
                // A full fill reports the recorded TradeCoinAmt and a fixed "100%" instead of the
                // quantity returned by the exchange.
                if (status.ToLower() == "filled")
                {
                    UpdateReport(BaseProcess.LocalizeString("完全成交"), cri.TradeCoinAmt.ToString(), "100%");
                }
                else if (status.ToLower() == "partial-filled")
                {
                    // The percent is the filled quantity over the ordered amount, rounded by
                    // Utils.RoundDecimal with 4 as its second argument, then times 100. For
                    // example, 0.5 filled of 2 gives 0.25, shown as about 25%.
                    UpdateReport(BaseProcess.LocalizeString("部分成交"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToLower() == "canceled" || status.ToLower() == "partial-canceled")
                {
                    // A partly cancelled order is shown as cancelled too; its percent still comes
                    // from the quantity filled before the cancel.
                    UpdateReport(BaseProcess.LocalizeString("已取消"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToLower() == "submitted")
                {
                    // Pending orders show the fixed texts "0.00" and "0%" without using
                    // getCoinQty.
                    UpdateReport(BaseProcess.LocalizeString("委托中"), "0.00", "0%");
                }
                else
                {
                    UpdateReport(RetData, RetData, RetData);
                }
            }
            else if (cri.ApiCode == "hb2")
            {
                CoinsAccount ca = new CoinsAccount();
                CoinsAccountInfo cai = ca.GetItem(cri.AccountID);
                string RetData = "";
                decimal getCoinQty = 0, getEqualCoinQty = 0;
                string status = HBUtils2.QueryBillStatus(cri.ApiBillID, cai.ApiKey, cai.ApiSecret, cai.PrivateKey, ref RetData, ref getCoinQty, ref getEqualCoinQty);
                if (status.ToLower() == "filled")
                {
                    UpdateReport(BaseProcess.LocalizeString("完全成交"), cri.TradeCoinAmt.ToString(), "100%");
                }
                else if (status.ToLower() == "partial-filled")
                {
                    UpdateReport(BaseProcess.LocalizeString("部分成交"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToLower() == "canceled" || status.ToLower() == "partial-canceled")
                {
                    UpdateReport(BaseProcess.LocalizeString("已取消"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToLower() == "submitted")
                {
                    UpdateReport(BaseProcess.LocalizeString("委托中"), "0.00", "0%");
                }
                else
                {
                    UpdateReport(RetData, RetData, RetData);
                }
            }
            else if (cri.ApiCode == "lx")
            {
                CoinsAccount ca = new CoinsAccount();
                CoinsAccountInfo cai = ca.GetItem(cri.AccountID);
                string RetData = "";
                decimal getCoinQty = 0, getEqualCoinQty = 0;
                string status = LXUtils.QueryBillStatus(cri.ApiBillID, cri.CoinsName, cri.EqualCoinName, cai.ApiKey, cai.ApiSecret, cai.PrivateKey, ref RetData, ref getCoinQty, ref getEqualCoinQty);
                // This exchange reports numeric codes: "2" full fill, "1" partial, "-1" cancelled,
                // "0" pending. ToLower has no effect on these strings.
                if (status.ToLower() == "2")
                {
                    UpdateReport(BaseProcess.LocalizeString("完全成交"), cri.TradeCoinAmt.ToString(), "100%");
                }
                else if (status.ToLower() == "1")
                {
                    UpdateReport(BaseProcess.LocalizeString("部分成交"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToLower() == "-1")
                {
                    UpdateReport(BaseProcess.LocalizeString("已取消"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToLower() == "0")
                {
                    UpdateReport(BaseProcess.LocalizeString("委托中"), "0.00", "0%");
                }
                else
                {
                    UpdateReport(RetData, RetData, RetData);
                }
            }
            else if (cri.ApiCode == "fc")
            {
                CoinsAccount ca = new CoinsAccount();
                CoinsAccountInfo cai = ca.GetItem(cri.AccountID);
                string RetData = "";
                decimal getCoinQty = 0, getEqualCoinQty = 0;
                // This helper gets no private key and its status names use underscores
                // ("partial_filled", "partial_canceled") where the hb branches use hyphens.
                string status = FCUtils.QueryBillStatus(cri.ApiBillID, cai.ApiKey, cai.ApiSecret, ref RetData, ref getCoinQty, ref getEqualCoinQty);
                if (status.ToLower() == "filled")
                {
                    UpdateReport(BaseProcess.LocalizeString("完全成交"), cri.TradeCoinAmt.ToString(), "100%");
                }
                else if (status.ToLower() == "partial_filled")
                {
                    UpdateReport(BaseProcess.LocalizeString("部分成交"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToLower() == "canceled" || status.ToLower() == "partial_canceled")
                {
                    UpdateReport(BaseProcess.LocalizeString("已取消"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToLower() == "submitted")
                {
                    UpdateReport(BaseProcess.LocalizeString("委托中"), "0.00", "0%");
                }
                else
                {
                    UpdateReport(RetData, RetData, RetData);
                }
            }
            else if (cri.ApiCode == "ba")
            {
                CoinsAccount ca = new CoinsAccount();
                CoinsAccountInfo cai = ca.GetItem(cri.AccountID);
                string RetData = "";
                decimal getCoinQty = 0, getEqualCoinQty = 0;
                string status = BAUtils.QueryBillStatus(cri.CoinsName + cri.EqualCoinName, cri.ApiBillID, cai.ApiKey, cai.ApiSecret, ref RetData, ref getCoinQty, ref getEqualCoinQty);
                // Compared in upper case. REJECTED and EXPIRED are also shown as cancelled, and
                // NEW as pending.
                if (status.ToUpper() == "FILLED")
                {
                    UpdateReport(BaseProcess.LocalizeString("完全成交"), cri.TradeCoinAmt.ToString(), "100%");
                }
                else if (status.ToUpper() == "PARTIALLY_FILLED")
                {
                    UpdateReport(BaseProcess.LocalizeString("部分成交"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToUpper() == "CANCELED" || status.ToUpper() == "REJECTED" || status.ToUpper() == "EXPIRED")
                {
                    UpdateReport(BaseProcess.LocalizeString("已取消"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToUpper() == "NEW")
                {
                    UpdateReport(BaseProcess.LocalizeString("委托中"), "0.00", "0%");
                }
                else
                {
                    // Unlike the other branches, the unmatched case puts "error:" and the status
                    // string in front of RetData in the status label.
                    UpdateReport("error:" + status + RetData, RetData, RetData);
                }
            }
            else if (cri.ApiCode == "zb")
            {
                CoinsAccount ca = new CoinsAccount();
                CoinsAccountInfo cai = ca.GetItem(cri.AccountID);
                string RetData = "";
                decimal getCoinQty = 0, getEqualCoinQty = 0;
                string status = ZBUtils.QueryBillStatus(cri.CoinsName, cri.EqualCoinName, cri.ApiBillID, cai.ApiKey, cai.ApiSecret, ref RetData, ref getCoinQty, ref getEqualCoinQty);
                // Here "3" is the partial fill and "1" the cancelled code, unlike the lx and ok
                // branches where "1" means partial.
                if (status.ToUpper() == "2")
                {
                    UpdateReport(BaseProcess.LocalizeString("完全成交"), cri.TradeCoinAmt.ToString(), "100%");
                }
                else if (status.ToUpper() == "3")
                {
                    UpdateReport(BaseProcess.LocalizeString("部分成交"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToUpper() == "1")
                {
                    UpdateReport(BaseProcess.LocalizeString("已取消"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToUpper() == "0")
                {
                    UpdateReport(BaseProcess.LocalizeString("委托中"), "0.00", "0%");
                }
                else
                {
                    UpdateReport(RetData, RetData, RetData);
                }
            }
            else if (cri.ApiCode == "ok")
            {
                CoinsAccount ca = new CoinsAccount();
                CoinsAccountInfo cai = ca.GetItem(cri.AccountID);
                string RetData = "";
                decimal getCoinQty = 0, getEqualCoinQty = 0;
                string status = OKUtils.QueryBillStatus(cri.CoinsName, cri.EqualCoinName, cri.ApiBillID, cai.ApiKey, cai.ApiSecret, cai.PublicKey, ref RetData, ref getCoinQty, ref getEqualCoinQty);
                // Same numeric mapping as the lx branch; ToUpper leaves these digit strings
                // unchanged.
                if (status.ToUpper() == "2")
                {
                    UpdateReport(BaseProcess.LocalizeString("完全成交"), cri.TradeCoinAmt.ToString(), "100%");
                }
                else if (status.ToUpper() == "1")
                {
                    UpdateReport(BaseProcess.LocalizeString("部分成交"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToUpper() == "-1")
                {
                    UpdateReport(BaseProcess.LocalizeString("已取消"), getCoinQty.ToString(), (Utils.RoundDecimal(getCoinQty / cri.TradeCoinAmt, 4) * 100).ToString() + "%");
                }
                else if (status.ToUpper() == "0")
                {
                    UpdateReport(BaseProcess.LocalizeString("委托中"), "0.00", "0%");
                }
                else
                {
                    UpdateReport(RetData, RetData, RetData);
                }
            }
        }

        /// <summary>
        /// The one place the right-hand labels are written. It can be called from the timer thread
        /// or the UI thread.
        /// </summary>
        private void UpdateReport(string StatusName, string FilledAmt, string FilledPercent)
        {
            try
            {
                // When called from the timer thread, the call is sent through Invoke, which blocks
                // until the UI thread has run UpdateReport again with the same three values. That
                // second call takes the else branch.
                if (this.InvokeRequired == true)
                {
                    UpdateReportCallBack reCall = new UpdateReportCallBack(UpdateReport);
                    this.Invoke(reCall, new object[] { StatusName, FilledAmt, FilledPercent });
                }
                else
                {
                    // Only the three right-hand status labels are changed; the order details set
                    // in the constructor stay as they are.
                    lblBillStatus.Text = StatusName;
                    lblFilledAmt.Text = FilledAmt;
                    lblFilledPercent.Text = FilledPercent;
                }
            }
            catch { ;}

        }

        #endregion
    }
}
