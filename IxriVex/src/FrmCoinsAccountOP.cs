/*
 * Adds or edits one exchange account record. The user picks an exchange, enters a name, key,
 * secret and passphrase, and saves. The constructor used decides the mode: the editing constructor
 * copies the stored fields and ApiCode before binding the list, so the matching exchange is
 * preselected. Saving validates input on the UI thread, then passes a CoinsAccountInfo to a
 * background thread that checks eligibility and account limits and writes through CoinsAccount.
 * That thread sends results back to the form through Invoke-marshalled helpers. Changing the
 * exchange shows or hides the invite-code and registration-link controls.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ControlLibs;
using Entity;
using DataProcess;

namespace IxriVex
{
    public partial class FrmCoinsAccountOP : ControlLibs.BaseForm
    {
        /// <summary>
        /// Stays 0 when the add constructor is used; SaveApiThread treats ID &gt; 0 as an edit and
        /// anything else as a new account.
        /// </summary>
        long ID;
        /// <summary>
        /// Exchange code that BindApiList tries to preselect; the empty default selects the
        /// placeholder entry.
        /// </summary>
        String ApiCode = "";
        /// <summary>
        /// Delegate types let UpdateReport and UpdateCurrentDialog re-invoke themselves on the UI
        /// thread when called from the save thread.
        /// </summary>
        delegate void UpdateReportCallBack(string report);
        delegate void UpdateCurrentDialogCallBack(DialogResult dialog);
        /// <summary>
        /// Set true by SaveApiThread when it starts and false before it reports; btnSave_Click
        /// refuses to start another save while it is true.
        /// </summary>
        private bool IsSaving;
        public FrmCoinsAccountOP()
        {
            InitializeComponent();
            this.Text = BaseProcess.LocalizeString("添加账户");
            BindApiList();
            // Called directly with null arguments so the invite controls match the initial
            // selection without waiting for the user to change it.
            cboApiCode_SelectedIndexChanged(null, null);
            ((System.Windows.Forms.TextBox)this.txtApiSecret).PasswordChar = '\0';
        }

        public FrmCoinsAccountOP(CoinsAccountInfo cai)
        {
            InitializeComponent();
            this.Text = BaseProcess.LocalizeString("修改账户");
            this.ID = cai.ID;
            ((System.Windows.Forms.Control)this.txtAccountName).Text = cai.AccountName;
            ((System.Windows.Forms.Control)this.txtApiKey).Text = cai.ApiKey;
            ((System.Windows.Forms.Control)this.txtApiSecret).Text = cai.ApiSecret;
            ((System.Windows.Forms.Control)this.txtPubliceKey).Text = cai.PublicKey;
            // Must be assigned before BindApiList, which compares each exchange's code against
            // this value to choose the selected item.
            this.ApiCode = cai.ApiCode;
            BindApiList();
            cboApiCode_SelectedIndexChanged(null, null);
            ((System.Windows.Forms.TextBox)this.txtApiSecret).PasswordChar = '*';
        }

        private void FrmCoinsAccountOP_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads every CoinsApiInfo and adds a placeholder whose ApiCode is empty. It selects the
        /// entry whose code equals this.ApiCode; if several match, the last one wins, and if none
        /// match, the placeholder is selected.
        /// </summary>
        void BindApiList()
        {
            CoinsApi capi = new CoinsApi();
            CoinsApiInfo[] cs = capi.GetList("");
            CoinsApiInfo cdef = new CoinsApiInfo();
            cdef.ApiCode = "";
            cdef.ApiName = BaseProcess.LocalizeString("选择交易所");
            CoinsApiInfo cs_ = null;
            for (int i = 0; i < cs.Length; i++)
            {
                if (cs[i].ApiCode == this.ApiCode)
                {
                    cs_ = cs[i];
                }
            }
            if (cs_ == null)
            {
                cs_ = cdef;
            }
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", cs, cdef, cs_);
        }

        /// <summary>
        /// Guards run in order: a save already running, no server connection (ignored in the demo
        /// version), unregistered software, no exchange chosen, then empty fields. The first
        /// failing guard shows a message and returns.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsSaving)
            {
                MessageBox.Show(BaseProcess.LocalizeString("正在保存，请稍候..."));
                return;
            }
            if (!BaseProcess.IsDemoVersion && !BaseProcess.ServerConnected)
            {
                MessageBox.Show(BaseProcess.LocalizeString("暂时未连接到本平台服务器，请稍候..."));
                return;
            }
            if (!BaseProcess.IsCanUseSoft)
            {
                MessageBox.Show(BaseProcess.LocalizeString("您还没有注册软件，请先注册！"));
                return;
            }
            CoinsApiInfo cai = (CoinsApiInfo)this.cboApiCode.SelectedItem;
            // The placeholder from BindApiList has an empty ApiCode, so this rejects the "choose
            // exchange" entry.
            if (cai.ApiCode == "")
            {
                MessageBox.Show(BaseProcess.LocalizeString("请选择交易所"));
                return;
            }
            CoinsAccountInfo ca = new CoinsAccountInfo();
            ca.ID = this.ID;
            ca.ApiCode = cai.ApiCode;
            ca.AccountName = FuncUtility.Utils.SafeString(((System.Windows.Forms.Control)this.txtAccountName).Text);
            ca.ApiKey = FuncUtility.Utils.SafeString(((System.Windows.Forms.Control)this.txtApiKey).Text);
            ca.ApiSecret = FuncUtility.Utils.SafeString(((System.Windows.Forms.Control)this.txtApiSecret).Text);
            ca.PublicKey = ((System.Windows.Forms.Control)this.txtPubliceKey).Text;
            ca.PrivateKey = "";

            // Empty fields are checked in form order; the first empty one gets focus and the save
            // stops there.
            if (ca.AccountName == null || ca.AccountName == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写账户名称"));
                this.txtAccountName.Focus();
                return;
            }
            if (ca.ApiKey == null || ca.ApiKey == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写ApiKey"));
                this.txtApiKey.Focus();
                return;
            }
            if (ca.ApiSecret == null || ca.ApiSecret == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写ApiSecret"));
                this.txtApiSecret.Focus();
                return;
            }
            // A passphrase is required only for the "bgs" and "bgu" codes; for other exchanges it
            // may be empty.
            if (ca.ApiCode == "bgs" || ca.ApiCode == "bgu")
            {
                if (ca.PublicKey == null || ca.PublicKey == "")
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请填写Passphrase"));
                    this.txtPubliceKey.Focus();
                    return;
                }
            }
            // The save runs on a background thread so network and storage calls do not freeze the
            // form; IsBackground keeps it from holding the process open at exit.
            Thread thread = new Thread(SaveApiThread);
            thread.IsBackground = true;
            thread.Start(ca);
        }

        /// <summary>
        /// Collects the first failure message in reasons; an empty string at the end means success
        /// and closes the dialog with OK.
        /// </summary>
        void SaveApiThread(object obj)
        {
            this.IsSaving = true;

            CoinsAccountInfo ca = (CoinsAccountInfo)obj;
            CoinsAccount ca_ = new CoinsAccount();
            String reasons = "";
            // Eligibility is checked only outside the demo version and only for four codes; any
            // other code leaves canRebate true.
            if (!BaseProcess.IsDemoVersion)
            {
                bool canRebate = true;
                String info = "";
                if (ca.ApiCode == "ba")
                {
                    canRebate = BAUtils.IsCanRebate(ca, ref info);
                }
                if (ca.ApiCode == "bac")
                {
                    canRebate = BACUtils.IsCanRebate(ca, ref info);
                }
                if (ca.ApiCode == "bgs")
                {
                    canRebate = BGSUtils.IsCanRebate(ca, ref info);
                }
                if (ca.ApiCode == "bgu")
                {
                    canRebate = BGUUtils.IsCanRebate(ca, ref info);
                }
                if (!canRebate)
                {
                    // Supplies a default message when a check returns false without giving a
                    // reason.
                    if (info == "")
                    {
                        info = "当前账户不满足使用本软件的条件！";
                    }
                    reasons = info;
                }
            }
            if (ca.ID > 0)
            {
                CoinsAccountInfo ca_old = ca_.GetItem(ca.ID);
                // A missing stored record sets reasons, which later makes the Update call below be
                // skipped.
                if (ca_old.ID <= 0)
                {
                    reasons = BaseProcess.LocalizeString("修改失败，原始信息不存在");
                }
                //账户信息被修改过了，记录新的账户时间
                if (ca_old.ApiKey != ca.ApiKey || ca_old.ApiSecret != ca.ApiSecret)
                {
                    // The creation time is reset only when the key or secret changed; editing just
                    // the name or passphrase keeps the stored time.
                    ca.CreateTime = DateTime.Now;
                }
                else
                {
                    ca.CreateTime = ca_old.CreateTime;
                }
                // Because of short-circuiting, Update runs only if no earlier step has set a
                // reason.
                if (reasons == "" && !ca_.Update(ca))
                {
                    reasons = BaseProcess.LocalizeString("保存失败，发生了系统故障");
                }
            }
            else
            {

                if (!BaseProcess.IsDemoVersion)
                {
                    int count = ca_.CountApiAccount(ca.ApiCode);
                    SoftBindInfo sbi = BaseProcess.GetAccessToken();
                    // The limit is VIPLevel + 1 accounts per exchange code. For example, at VIP2
                    // the maximum is 3, so with 3 accounts already stored, 3 >= 3 rejects the new
                    // one.
                    int maxCount = sbi.VIPLevel + 1;
                    if (count >= maxCount)
                    {
                        reasons = BaseProcess.LocalizeString("您的会员等级：VIP{0}，最多绑定[{1}]个账户", sbi.VIPLevel, maxCount.ToString());
                    }
                }
                else
                {
                    // The demo version allows one account per exchange code.
                    if (ca_.CountApiAccount(ca.ApiCode) >= 1)
                    {
                        reasons = "一个交易所只允许绑定一个账户";
                    }
                }
                if (reasons == "" && !ca_.Add(ca))
                {
                    reasons = BaseProcess.LocalizeString("保存失败，发生了系统故障");
                }
            }

            // Cleared before reporting, so the user can correct input and save again after an
            // error.
            this.IsSaving = false;
            if (reasons != "")
            {
                // On failure the reason is shown in lblReport and in a message, and the form stays
                // open.
                UpdateReport(reasons);
                BaseProcess.Msg(reasons);
                return;
            }
            // Setting DialogResult to OK closes the form when it was shown with ShowDialog.
            UpdateCurrentDialog(DialogResult.OK);
        }

        /// <summary>
        /// Called from the save thread, this re-invokes itself through Invoke, which blocks until
        /// the UI thread runs it; the second call sets the label text.
        /// </summary>
        void UpdateReport(string str)
        {
            if (this.InvokeRequired)
            {
                UpdateReportCallBack cb = new UpdateReportCallBack(UpdateReport);
                base.Invoke(cb, new object[] { str });
                return;
            }
            ((System.Windows.Forms.Control)this.lblReport).Text = str;
        }

        /// <summary>
        /// Uses the same marshalling pattern as UpdateReport, because DialogResult must be set on
        /// the UI thread.
        /// </summary>
        void UpdateCurrentDialog(DialogResult dialog)
        {
            if (this.InvokeRequired)
            {
                UpdateCurrentDialogCallBack cb = new UpdateCurrentDialogCallBack(UpdateCurrentDialog);
                base.Invoke(cb, new object[] { dialog });
                return;
            }
            this.DialogResult = dialog;
        }

        /// <summary>
        /// Builds a temporary account with no ID or name and asks RuleUtils.GetCoinBalances for
        /// balances. A non-null array counts as success; null shows errInfo. The call runs on the
        /// UI thread, so the form waits for it.
        /// </summary>
        private void btnTestAccount_Click(object sender, EventArgs e)
        {
            CoinsApiInfo cai = (CoinsApiInfo)this.cboApiCode.SelectedItem;
            if (cai.ApiCode == "")
            {
                MessageBox.Show(BaseProcess.LocalizeString("请选择交易所"));
                return;
            }
            CoinsAccountInfo ca = new CoinsAccountInfo();
            ca.ApiCode = cai.ApiCode;
            ca.ApiKey = FuncUtility.Utils.SafeString(((System.Windows.Forms.Control)this.txtApiKey).Text);
            ca.ApiSecret = FuncUtility.Utils.SafeString(((System.Windows.Forms.Control)this.txtApiSecret).Text);
            ca.PublicKey = ((System.Windows.Forms.Control)this.txtPubliceKey).Text;
            ca.PrivateKey = "";
            String errInfo = "";
            CoinsBalanceInfo[] water=  RuleUtils.GetCoinBalances(ca, ref errInfo);
            if (water!=null)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("测试连接成功"));
            }
            else
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("错误：{0}", errInfo));
            }
        }

        /// <summary>
        /// There are three outcomes: the "ba"/"bac" group and the "bgu"/"bgs" group each show all
        /// six invite controls with their own titles and link; any other code, an empty code, or no
        /// selection hides all six.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboApiCode.SelectedItem != null)
            {
                CoinsApiInfo cai = (CoinsApiInfo)this.cboApiCode.SelectedItem;
                if (cai != null && cai.ApiCode != null && cai.ApiCode != "")
                {
                    if (cai.ApiCode == "ba" || cai.ApiCode == "bac")
                    {
                        lblInviteID.Visible = true;
                        lblInvokeCodeTitle.Visible = true;
                        lblInvokeLinkTitle.Visible = true;
                        txtRegLink.Visible = true;
                        btnCopyBaLink.Visible = true;
                        btnBaReg.Visible = true;
                        lblInvokeCodeTitle.Text = "币安邀请码：";
                        lblInvokeLinkTitle.Text = "币安注册链接：";
                        lblInviteID.Text = BaseProcess.BaInviteID;
                        // The link is the fixed base URL followed by the invite ID from
                        // BaseProcess.BaInviteID.
                        txtRegLink.Text = "https://www.binancezh.com/cn/register?ref=" + BaseProcess.BaInviteID;
                    }
                    else if (cai.ApiCode == "bgu" || cai.ApiCode == "bgs")
                    {
                        lblInviteID.Visible = true;
                        lblInvokeCodeTitle.Visible = true;
                        lblInvokeLinkTitle.Visible = true;
                        txtRegLink.Visible = true;
                        btnCopyBaLink.Visible = true;
                        btnBaReg.Visible = true;
                        lblInvokeCodeTitle.Text = "BitGet邀请码：";
                        lblInvokeLinkTitle.Text = "BitGet注册链接：";
                        lblInviteID.Text = "INVITE_CODE";
                        txtRegLink.Text = "https://www.bitget.ws/expressly?languageType=1&channelCode=CHANNEL_CODE&vipCode=INVITE_CODE";
                    }
                    else
                    {
                        lblInviteID.Visible = false;
                        lblInvokeCodeTitle.Visible = false;
                        lblInvokeLinkTitle.Visible = false;
                        txtRegLink.Visible = false;
                        btnCopyBaLink.Visible = false;
                        btnBaReg.Visible = false;
                    }
                }
                else
                {
                    lblInviteID.Visible = false;
                    lblInvokeCodeTitle.Visible = false;
                    lblInvokeLinkTitle.Visible = false;
                    txtRegLink.Visible = false;
                    btnCopyBaLink.Visible = false;
                    btnBaReg.Visible = false;
                }
            }
            else
            {
                lblInviteID.Visible = false;
                lblInvokeCodeTitle.Visible = false;
                lblInvokeLinkTitle.Visible = false;
                txtRegLink.Visible = false;
                btnCopyBaLink.Visible = false;
                btnBaReg.Visible = false;
            }
        }

        /// <summary>
        /// Copies only when the link box has text; an empty box does nothing and shows no message.
        /// </summary>
        private void btnCopyBaLink_Click(object sender, EventArgs e)
        {
            if (txtRegLink.Text != "")
            {
                Clipboard.SetDataObject(txtRegLink.Text);
                BaseProcess.Msg(BaseProcess.LocalizeString("复制成功"));
            }
        }

        /// <summary>
        /// Opens the link text with the system's default handler through Process.Start. A
        /// Win32Exception shows a message only for the one error code tested below, and other codes
        /// are ignored; any other exception shows its message.
        /// </summary>
        private void btnBaReg_Click(object sender, EventArgs e)
        {
            String RegLink = txtRegLink.Text;
            try
            {
                System.Diagnostics.Process.Start(RegLink);
            }
            catch (System.ComponentModel.Win32Exception win32Exp)
            {
                if (win32Exp.ErrorCode == -2147467259)
                {
                    System.Windows.Forms.MessageBox.Show(win32Exp.Message);
                }
            }
            catch (System.Exception otherExp)
            {
                System.Windows.Forms.MessageBox.Show(otherExp.Message);
            }
        }
    }
}
