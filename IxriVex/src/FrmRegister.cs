/*
 * Verifies a phone number or email with a code the server sends, then saves the returned token
 * together with this machine's code and VIP level. Both buttons validate the account first and
 * call Request, which turns the server's JSON reply into either a JObject or an error message. A
 * successful confirm closes the dialog with OK. Any failure shows a message and leaves the dialog
 * open.
 */
using System;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Entity;
using DataProcess;
using FuncUtility;
using LocalizeUtils;

namespace IxriVex
{
    /// <summary>
    /// 用手机号码或邮箱及验证码在服务器登录/注册(UserAuth); 成功时保存服务器签发的、绑定本机机器码的令牌
    /// </summary>
    public partial class FrmRegister : ControlLibs.BaseForm
    {
        public FrmRegister(string LoginAccount)
        {
            InitializeComponent();
            txtLoginAccount.Text = LoginAccount;
        }

        /// <summary>
        /// Accepts the account if it passes either the email check or the mobile check. On failure
        /// it shows the message and refocuses the field, so callers only need to return.
        /// </summary>
        private bool CheckLoginAccount(string account)
        {
            if (!Utils.IsValidEmail(account) && !Utils.IsValidMobile(account))
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写正确格式的邮箱或手机号码"));
                txtLoginAccount.Focus();
                return false;
            }
            return true;
        }

        private void btnSendSmsCode_Click(object sender, EventArgs e)
        {
            string account = txtLoginAccount.Text.Trim();
            if (!CheckLoginAccount(account))
            {
                return;
            }
            // 含"@"的账户按邮箱发送, 否则按手机号码发送
            string phone = account.IndexOf("@") != -1 ? "" : account;
            string email = account.IndexOf("@") != -1 ? account : "";
            string errorMsg = "";
            // Disabled before the request. On success it stays off until tmrSmsCode ticks; on
            // failure it is re-enabled at once.
            btnSendSmsCode.Enabled = false;
            if (Request(BaseProcess.BaseDomain + "m/data/SendSmsCode.aspx?type=login&phone=" + HttpUtility.UrlEncode(phone) + "&Email=" + HttpUtility.UrlEncode(email) + "&lng=" + LangUtils.GetCurrentLng(), "get", "", ref errorMsg) != null)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("验证码发送成功，敬请查收"));
                txtSmsCode.Focus();
                // 90秒后才可重发
                tmrSmsCode.Start();
            }
            else
            {
                BaseProcess.Msg(errorMsg);
                btnSendSmsCode.Enabled = true;
            }
        }

        /// <summary>
        /// Stopping here makes the timer a one-shot delay that waits for the next successful send.
        /// </summary>
        private void tmrSmsCode_Tick(object sender, EventArgs e)
        {
            tmrSmsCode.Stop();
            btnSendSmsCode.Enabled = true;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string account = txtLoginAccount.Text.Trim();
            string smsCode = txtSmsCode.Text.Trim();
            if (!CheckLoginAccount(account))
            {
                return;
            }
            if (smsCode == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请填写您收到的验证码"));
                txtSmsCode.Focus();
                return;
            }
            // The same machine code is sent to the server and saved with the token, keeping the
            // two paired.
            string machineCode = MachineCode.GetMachineCodeStringV2();
            string data = "LoginAccount=" + HttpUtility.UrlEncode(account) + "&SmsCode=" + HttpUtility.UrlEncode(smsCode)
                + "&MachineCode=" + HttpUtility.UrlEncode(machineCode) + "&Version=" + Config.GetConfigVersion()
                + "&soft=free" + "&lng=" + LangUtils.GetCurrentLng();
            string errorMsg = "";
            // Disabled only while the request runs, so a failed attempt can be retried.
            btnConfirm.Enabled = false;
            JObject ret = Request(BaseProcess.BaseDomain + "m/data/UserAuth.aspx", "post", data, ref errorMsg);
            btnConfirm.Enabled = true;
            if (ret == null)
            {
                BaseProcess.Msg(errorMsg);
                return;
            }
            // A successful reply that carries no token still counts as a failure.
            string token = ret["token"] == null ? "" : ret["token"].ToString();
            if (token == "")
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("绑定信息异常"));
                return;
            }
            int vipLevel = ret["VIPLevel"] == null ? 0 : Utils.GetInt(ret["VIPLevel"].ToString());
            BaseProcess.SaveAccessToken(new SoftBindInfo(machineCode, token, vipLevel));
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 请求服务器; 返回ret为"0"的应答, 否则返回null, errorMsg为服务器的msg或网络故障提示
        /// </summary>
        private JObject Request(string url, string method, string data, ref string errorMsg)
        {
            string responseStr = HttpWebRequestUtils.Request(url, method, data, Encoding.UTF8);
            // Set before parsing, so empty, unparsable or unsuccessful replies report the network
            // text unless the server supplies a msg. It is cleared only when ret is "0".
            errorMsg = BaseProcess.LocalizeString("网络故障，请稍后再试");
            if (responseStr == null || responseStr == "")
            {
                return null;
            }
            JObject p1;
            try
            {
                p1 = JObject.Parse(responseStr);
            }
            catch (JsonException)
            {
                return null;
            }
            // ret is compared as text, so both a numeric 0 and the string "0" pass.
            if (p1["ret"] != null && p1["ret"].ToString() == "0")
            {
                errorMsg = "";
                return p1;
            }
            if (p1["msg"] != null)
            {
                errorMsg = p1["msg"].ToString();
            }
            return null;
        }
    }
}
