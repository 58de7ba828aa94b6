/*
 * Uploads one past day's trade records for a chosen quote coin to a remote score handler, and
 * keeps an auto-upload flag file. On load, the date defaults to yesterday, the checkbox follows
 * whether autouploadscore.dat exists, and the coin list is filled. Upload checks the edition, the
 * registration, the coin and the date, then fetches that day's records and serializes them to
 * JSON. It takes the phone number from the access token, signs the fields with MD5, posts them
 * through HttpPost and reads ret and msg from the JSON reply. The history link opens a ranking
 * page for the member ID taken from the same token.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Entity;
using FuncUtility;
using DataProcess;
using ControlLibs;
using ControlLibs.ComboBoxEx;
using ControlLibs.DataGridViewEx;
using ControlLibs.DateTimePickerEx;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using ControlLibs.LabelEx;
using System.Drawing.Imaging;
using System.Security.Permissions;

using System.Security.Authentication;
using System.Diagnostics;

namespace IxriVex
{
    public partial class FrmUploadScore : BaseForm
    {
        public FrmUploadScore()
        {
            InitializeComponent();
        }

        private void FrmUploadScore_Load(object sender, EventArgs e)
        {
            DateTime moday = System.DateTime.Now.AddDays(-1);
            // Midnight of yesterday, because upload rejects today and any later day.
            this.dtpScoreDate.Value = new System.DateTime(moday.Year, moday.Month, moday.Day, 0, 0, 0);

            if (File.Exists(Utils.GetMapPath("autouploadscore.dat")) == true)
            {
                // Changing Checked raises CheckedChanged, so when the file exists this also
                // rewrites it with a time two days before now.
                this.chkUploadAuto.Checked = true;
            }
            else
            {
                this.chkUploadAuto.Checked = false;
            }

            BindEqualCoins();
        }

        private void BindEqualCoins()
        {
            // Cleared first so that binding again does not duplicate entries.
            this.cboEqualCoinName.Items.Clear();
            string[] clist = new CoinsPrice().GetEqualLists();
            for (int i = 0; i < clist.Length; i++)
            {
                cboEqualCoinName.Items.Add(clist[i]);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (BaseProcess.IsDemoVersion == true)
            {
                BaseProcess.Msg("模拟演示版不可上传战绩！");
                return;
            }
            if (BaseProcess.IsRegisted == false)
            {
                BaseProcess.Msg("您还没有注册软件！");
                return;
            }
            // The combo box is a DropDownList, so its Text stays empty until an item is picked.
            if (this.cboEqualCoinName.Text == null || this.cboEqualCoinName.Text == "")
            {
                BaseProcess.Msg("请选择计价币！");
                return;
            }

            string equalCoinName = this.cboEqualCoinName.Text;
            DateTime scoreDate = this.dtpScoreDate.Value;
            // The time of day is dropped, so a pick at 15:40 on day D becomes D 00:00 and the
            // query below spans D to D+1.
            scoreDate = new DateTime(scoreDate.Year, scoreDate.Month, scoreDate.Day, 0, 0, 0);

            DateTime now = DateTime.Now;
            DateTime today = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            // Only strictly past days pass: yesterday is allowed, today is refused.
            if (scoreDate >= today)
            {
                BaseProcess.Msg("请选择正确的历史日期上传！");
                return;
            }

            CoinsRecordInfo[] records = new CoinsRecord().GetList(equalCoinName, scoreDate, scoreDate.AddDays(1));
            if (records.Length == 0)
            {
                BaseProcess.Msg("没有检索到任何满足条件的数据！");
                return;
            }

            // Wraps the array under a records key; the same string is URL-encoded in the body and
            // used raw in the signature.
            string data = "{\"records\":" + Newtonsoft.Json.JsonConvert.SerializeObject(records) + "}";
            string scoreDateStr = scoreDate.ToString("yyyy-MM-dd");
            // Unix time taken from UTC; it is sent as UploadTime and is also part of the signed
            // text.
            long timeStamp = Utils.Unix_TimeStamp(DateTime.UtcNow);
            SoftBindInfo sbi = BaseProcess.GetAccessToken();    //获得AccessToken
            if (sbi.TokenString == null || sbi.TokenString == "")
            {
                BaseProcess.Msg("软件授权信息异常！");
                return;
            }
            // The token is '|'-separated; index 1 holds the phone number used here, and index 0
            // holds the member ID used by the history link.
            string[] tokens = sbi.TokenString.Split('|');
            if (tokens.Length < 2)
            {
                BaseProcess.Msg("软件授权信息异常！");
                return;
            }
            string phone = tokens[1];

            // ScoreDate and UploadTime are not URL-encoded because they contain only digits and
            // dashes.
            string postDataArgus = "MobilePhone=" + HttpUtility.UrlEncode(phone) + "&EqualCoinName=" + HttpUtility.UrlEncode(equalCoinName) + "&ScoreDate=" + scoreDateStr + "&UploadTime=" + timeStamp + "&ScoreData=" + HttpUtility.UrlEncode(data);
            // MD5 over the raw, unencoded values in form order, joined by '&' with a constant
            // suffix; the signed text therefore differs from the encoded body.
            string check = Utils.MD5(phone + "&" + equalCoinName + "&" + scoreDateStr + "&" + timeStamp + "&" + data + "&" + "SIGN_KEY_PLACEHOLDER");
            postDataArgus += "&Sign=" + check;

            try
            {
                string retStr = HttpPost(postDataArgus);
                if (retStr != null && postDataArgus.Length > 5)
                {
                    // A reply that is not JSON throws here and ends in the catch below.
                    JObject returnObj = JObject.Parse(retStr);
                    if (returnObj["ret"] != null)
                    {
                        // A ret of "0" means success and closes the dialog with OK; any other
                        // value shows the server's msg.
                        if (returnObj["ret"].ToString() == "0")
                        {
                            BaseProcess.Msg("上传成功");
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            BaseProcess.Msg(returnObj["msg"].ToString());
                        }
                    }
                    else
                    {
                        BaseProcess.Msg("解析上传结果失败");
                    }
                }
                else
                {
                    BaseProcess.Msg("发送失败，发生网络故障！");
                }
            }
            catch
            {
                // Every exception, including a JSON parse error, is reported with the same
                // network-fault message.
                BaseProcess.Msg("发送失败，发生了网络故障！");
            }
        }

        /// <summary>
        /// HTTPPOST请求，UTF8模式
        /// </summary>
        /// <param name="orignData"></param>
        /// <returns></returns>
        public static string HttpPost(string orignData)
        {
            System.Net.WebRequest webRequest = System.Net.WebRequest.Create(BaseProcess.BaseDomain + "m/data/ScoreUploadHandler.ashx");
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencode";
            // The body is sent as UTF-8 bytes, and ContentLength must be the byte count set before
            // the request stream is opened.
            byte[] bytes = System.Text.UTF8Encoding.UTF8.GetBytes(orignData);
            webRequest.ContentLength = bytes.Length;
            System.IO.Stream os = webRequest.GetRequestStream();
            os.Write(bytes, 0, bytes.Length);
            // The request stream is closed before GetResponse so that the body is complete.
            os.Close();

            System.Net.WebResponse webResponse = webRequest.GetResponse();
            if (webResponse == null)
                return null;
            // The whole reply body is read and trimmed of surrounding whitespace before parsing.
            return (new System.IO.StreamReader(webResponse.GetResponseStream()).ReadToEnd().Trim());
        }

        private void chkUploadAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkUploadAuto.Checked == true)
            {
                DateTime now = DateTime.Now;
                // Stores the time two days before now as text; the load handler only checks
                // whether the file exists.
                DateTime beginDate = now.AddDays(-2);
                BaseProcess.WriteStringToFile(Utils.GetMapPath("autouploadscore.dat"), beginDate.ToString());
            }
            else
            {
                string filename = Utils.GetMapPath("autouploadscore.dat");
                // Deletes the file only if it is present, so unchecking with no file does nothing.
                if (File.Exists(filename) == true)
                    File.Delete(filename);
            }

        }

        private void lblViewHistory_Click(object sender, EventArgs e)
        {
            SoftBindInfo sbi = BaseProcess.GetAccessToken();    //获得AccessToken
            if (sbi.TokenString == null || sbi.TokenString == "")
            {
                BaseProcess.Msg("软件授权信息异常！");
                return;
            }
            string[] tokens = sbi.TokenString.Split('|');
            if (tokens.Length < 2)
            {
                BaseProcess.Msg("软件授权信息异常！");
                return;
            }
            string memberID = tokens[0];

            // Opens the ranking page for the member in the shell's default handler for the URL.
            Process.Start(BaseProcess.BaseDomain + "rank/RankingListDetails.aspx?MemberID=" + memberID);
        }
    }
}
