/*
 * Collects a recipient account, a transfer amount and a verification code, and posts a point
 * transfer for the bound sender account to the server. On load, the sender account is read from
 * the second '|'-separated field of the access token, and the balance shown comes from
 * BaseProcess.TALLETORPoint. The code button sends a code to the sender's own account and starts a
 * background thread that counts down 90 seconds, passing each tick to the UI thread. Confirm
 * checks its inputs in order, asks the user to confirm, then posts the transfer. On "ret" equal to
 * "0" it writes the returned balance to both BaseProcess.TALLETORPoint and NewPointBalance and
 * closes with DialogResult.OK.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json.Linq;
using FuncUtility;
using DataProcess;
using LocalizeUtils;

namespace IxriVex
{
    public partial class FrmTransferPoint : ControlLibs.BaseForm
    {
        /// <summary>
        /// Stays 0 unless a transfer succeeded, so callers should read it only after the dialog
        /// returns OK.
        /// </summary>
        public decimal NewPointBalance
        {
            get
            {
                return _NewPointBalance;
            }
        }
        private decimal _NewPointBalance = 0;
        public FrmTransferPoint()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Filled by the Load handler and stays empty if the token is missing or malformed; it
        /// decides where the code is sent and blocks transfers to oneself.
        /// </summary>
        private string SendLoginAccount = "";
        private void FrmTransferPoint_Load(object sender, EventArgs e)
        {
            if (!BaseProcess.IsCanUseSoft)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("软件未注册"));
                Application.ExitThread();
                return;
            }
            Entity.SoftBindInfo sbi = BaseProcess.GetAccessToken();
            if (sbi.TokenString != "" && sbi.MachineCode != "")
            {
                // The token needs at least two '|'-separated fields, and index 1 is taken as the
                // account, so "a|13800000000" gives "13800000000".
                string[] TokenItem = sbi.TokenString.Split('|');
                if (TokenItem.Length < 2)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("绑定信息异常"));
                    Application.ExitThread();
                }
                else
                {
                    SendLoginAccount = TokenItem[1];
                }
            }
            else
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("绑定信息异常"));
                Application.ExitThread();
            }
            // The balance is read from the shared value at load time, not queried from the server.
            lblPointBalance.Text = BaseProcess.TALLETORPoint + "点";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.Cancel;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string RecLoginAccount = "";
            string RecLoginAccountEmail = "";
            // A "@" anywhere in the text picks the email check; any other text is checked as a
            // mobile number.
            if (txtRecLoginAccount.Text.IndexOf("@") != -1)
            {
                RecLoginAccount = "";
                RecLoginAccountEmail = txtRecLoginAccount.Text;
                if (!FuncUtility.Utils.IsValidEmail(RecLoginAccountEmail))
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请填写正确格式的接收人邮箱地址"));
                    txtRecLoginAccount.Focus();
                    return;
                }
            }
            else
            {
                RecLoginAccount = txtRecLoginAccount.Text;
                RecLoginAccountEmail = "";
                if (!FuncUtility.Utils.IsValidMobile(RecLoginAccount))
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请填写正确格式的接收人手机号码"));
                    txtRecLoginAccount.Focus();
                    return;
                }
            }
            if (RecLoginAccount == "" && RecLoginAccountEmail == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写邮箱或手机号码"));
                txtRecLoginAccount.Focus();
                return;
            }
            if (txtSmsCode.Text == null || txtSmsCode.Text == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写您收到的验证码"));
                txtSmsCode.Focus();
                return;
            }
            // Amounts below 20000 are rejected, matching the hint label; the 2% fee that label
            // mentions is not computed here.
            decimal TranferAmt = FuncUtility.Utils.GetDecimal(txtTranferAmt.Text);
            if (TranferAmt < 20000)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("转让点卡数量最少20000点"));
                txtTranferAmt.Focus();
                return;
            }
            // Whichever of mobile or email was entered becomes the recipient that is shown and
            // sent. The self-transfer test is an exact string comparison with the sender account.
            string ShowRecLoginAccount = RecLoginAccount;
            if (RecLoginAccount == "")
            {
                ShowRecLoginAccount = RecLoginAccountEmail;
            }
            if (ShowRecLoginAccount == SendLoginAccount)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("不能转让给自己"));
                txtRecLoginAccount.Focus();
                return;
            }
            if (BaseProcess.Confirm("请确认！\n\n接 收 人：" + ShowRecLoginAccount + "\n\n转让数量：" + TranferAmt + "点"))
            {
                // The button stays disabled after success because the dialog closes, and each
                // failure path enables it again.
                btnConfirm.Enabled = false;
                string url = BaseProcess.BaseDomain + "m/data/TALLETORPointTransfer.aspx";
                string data = "RecLoginAccount=" + ShowRecLoginAccount + "&SendLoginAccount=" + SendLoginAccount + "&SmsCode=" + txtSmsCode.Text + "&TranferAmt=" + TranferAmt + "&lng=" + LangUtils.GetCurrentLng();
                // The request runs on the UI thread, so the form does not respond until it
                // returns.
                string responseStr = HttpWebRequestUtils.Request(url, "post", data, Encoding.UTF8);
                if (responseStr != null && responseStr != "")
                {
                    // The reply is JSON whose "ret" value is "0" on success, with "Balance"
                    // holding the new balance; any other value shows the server's "msg" text.
                    JObject p1 = JObject.Parse(responseStr);
                    if (p1["ret"].ToString() == "0")
                    {
                        decimal NewPointBalance = FuncUtility.Utils.GetDecimal(p1["Balance"].ToString());
                        BaseProcess.TALLETORPoint = NewPointBalance;
                        _NewPointBalance = NewPointBalance;
                        BaseProcess.Msg("转让成功！\n\n接 收 人：" + ShowRecLoginAccount + "\n\n转让数量：" + TranferAmt);
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        btnConfirm.Enabled = true;
                        BaseProcess.Msg(p1["msg"].ToString());
                    }
                }
                else
                {
                    btnConfirm.Enabled = true;
                    BaseProcess.Msg(BaseProcess.LocalizeString("网络故障，请稍后再试"));
                }
            }
        }

        private void btnSendSmsCode_Click(object sender, EventArgs e)
        {
            SendSms();
        }

        private void SendSms()
        {
            string MobilePhone = "";
            string Email = "";
            // The code always goes to the sender's own account, never to the recipient typed in
            // the box.
            if (SendLoginAccount.IndexOf("@") != -1)
            {
                MobilePhone = "";
                Email = SendLoginAccount;
            }
            else
            {
                MobilePhone = SendLoginAccount;
                Email = "";
            }
            // Reached only when SendLoginAccount is empty, that is, when the Load handler could
            // not read the token.
            if (Email == "" && MobilePhone == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写邮箱或手机号码"));
                txtRecLoginAccount.Focus();
                return;
            }
            btnSendSmsCode.Enabled = false;
            string err = "";
            if (SendSms(MobilePhone, Email, "login", ref err))
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("验证码发送成功，敬请查收"));
                txtSmsCode.Focus();
                // It runs as a background thread so the countdown does not keep the process alive
                // after the form closes.
                Thread mythread = new Thread(new ThreadStart(UpdateSMSTimeOutThread));
                mythread.IsBackground = true;
                mythread.Start();
            }
            else
            {
                BaseProcess.Msg(err);
                btnSendSmsCode.Enabled = true;
            }
        }

        private void UpdateSMSTimeOutThread()
        {
            // Each pass decrements and then sleeps one second before updating, so the first label
            // shows 89 after one second, and the call with 0 after 90 seconds enables the button
            // again.
            int time = 90;
            while (time > 0)
            {
                time--;
                Thread.Sleep(1 * 1000);
                UpdateSMSTimeOut(time);
            }
        }
        delegate void UpdateSMSTimeOutCallBack(int time);
        private void UpdateSMSTimeOut(int time)
        {
            // Errors are swallowed, for example when the form has been disposed while the
            // countdown thread is still running.
            try
            {
                // When called from the countdown thread, Invoke runs this same method again on the
                // UI thread and waits for it to finish.
                if (InvokeRequired)
                {
                    UpdateSMSTimeOutCallBack d = new UpdateSMSTimeOutCallBack(UpdateSMSTimeOut);
                    Invoke(d, new object[] { time });
                }
                else
                {
                    if (time > 0)
                    {
                        btnSendSmsCode.Enabled = false;
                        // The remaining seconds are passed as {0} to the localized format string.
                        btnSendSmsCode.Text = BaseProcess.LocalizeString("重发({0}秒后)", new object[] { time.ToString() });
                    }
                    else
                    {
                        btnSendSmsCode.Enabled = true;
                        btnSendSmsCode.Text = BaseProcess.LocalizeString("获取验证码");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends a GET with type, phone, Email and lng in the query string and returns true only
        /// when "ret" is "0". Otherwise errorMsg receives the server's "msg" text, or a localized
        /// network-failure text if the response is empty.
        /// </summary>
        private bool SendSms(string MobilePhone, string Email, string Action, ref string errorMsg)
        {
            string responseStr = HttpWebRequestUtils.Request(BaseProcess.BaseDomain + "m/data/SendSmsCode.aspx?type=" + Action + "&phone=" + MobilePhone + "&Email=" + Email + "&lng=" + LangUtils.GetCurrentLng(), "get", "", Encoding.UTF8);
            if (responseStr != null && responseStr != "")
            {
                JObject p1 = JObject.Parse(responseStr);
                if (p1["ret"].ToString() == "0")
                {
                    errorMsg = "";
                    return true;
                }
                else
                {
                    errorMsg = p1["msg"].ToString();
                    return false;
                }
            }
            else
            {
                errorMsg = BaseProcess.LocalizeString("网络故障");
                return false;
            }
        }
    }
}
