/*
 * Lets the user attach a purchased trading strategy to one exchange account and set up its
 * contract records. On Load, BindApiCode fills the exchange list, which in turn fills the account
 * list. A one-shot timer then calls BindPloy, which fetches the purchased strategies over HTTP on
 * a worker thread into four dictionaries keyed by strategy ID, and pushes them to the UI through
 * the Invoke-based helpers. btnExecute_Click validates the inputs and packs them into an
 * eight-string array for ExecuteFollowPloy on another worker thread. That worker creates or
 * relinks a record for each chosen contract period and reports progress in lblNotice, while the
 * IsExecuting flag blocks re-entry and Cancel.
 */
using System;
using System.Data;
using System.Text;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

using Entity;
using FuncUtility;
using DataProcess;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;
using System.Web;
using ControlLibs;

namespace IxriVex
{
    public partial class FrmCoinsContractFollow : BaseForm
    {
        /// <summary>
        /// Keys are strategy IDs as strings and values are display names. Key "0" is the prompt or
        /// status row. BindPloyList rebuilds this on a worker thread, and the UI handlers read it.
        /// </summary>
        Dictionary<string, string> PloyListDict = new Dictionary<string, string>();

        /// <summary>
        /// PloyEqualCoinDist and PloyCoinDist are filled only for strategies that pass the ID and
        /// type filter, so key "0" never appears in them. cboPloy_SelectedIndexChanged relies on
        /// that to leave the labels alone for the prompt row.
        /// </summary>
        Dictionary<string, string> PloyEqualCoinDist = new Dictionary<string, string>();
        Dictionary<string, string> PloyCoinDist = new Dictionary<string, string>();

        /// <summary>
        /// Holds the strategy's template JSON, which ExecuteFollowPloy deserializes into a
        /// CoinsContractTemplateInfo.
        /// </summary>
        Dictionary<string, string> PloyJsonDist = new Dictionary<string, string>();

        /// <summary>
        /// These delegate types match the signatures of the helpers below, so a helper called off
        /// the UI thread can re-invoke itself through Control.Invoke.
        /// </summary>
        private delegate void ChangeReloadEnableStatusCallBack(bool enable);
        private delegate void CloseClientCallBack();
        private delegate void InitPloyDropListCallBack(Dictionary<string, string> list);
        private delegate void QueryingPloyListCallBack();
        private delegate void UpdateNoticeCallBack(string notice);

        public FrmCoinsContractFollow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the exchange and account lists load synchronously here; the network query for
        /// strategies is deferred to the timer.
        /// </summary>
        private void FrmCoinsContractFollow_Load(object sender, EventArgs e)
        {
            BindApiCode();

            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the first list load
            // runs about one second after Load and off the UI thread. The timer fires only once.
            timer.AutoReset = false;
            timer.Enabled = true;
            timer.Interval = 1000;
            timer.Elapsed += Timer_Elapsed;
        }

        /// <summary>
        /// Single-shot timer that triggers the first strategy load after the form is up.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer();

        /// <summary>
        /// Runs on a thread-pool thread, so BindPloy's checks and message boxes happen off the UI
        /// thread, and its UI changes go through the Invoke helpers.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            BindPloy();

            timer.Enabled = false;
        }

        #region 绑定区

        /// <summary>
        /// Fills cboApiCode with contract-type exchanges behind a placeholder entry. It then calls
        /// the exchange handler directly so the account list matches the initial selection.
        /// </summary>
        private void BindApiCode()
        {
            CoinsApiInfo[] apiInfoArr = new CoinsApi().GetList("contract");
            // The placeholder has an empty ApiCode. cboApiCode_SelectedIndexChanged skips the
            // account query for it, and btnExecute_Click treats it as no exchange chosen.
            CoinsApiInfo allCoinsApiInfo = new CoinsApiInfo()
            {
                ApiCode = "",
                ApiName = BaseProcess.LocalizeString("选择交易所")
            };

            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", apiInfoArr, allCoinsApiInfo, allCoinsApiInfo);

            cboApiCode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 绑定已购买策略列表
        /// </summary>
        private void BindPloy()
        {
            // BindPloy is reached both from the timer thread and from the Reload button.
            if (!BaseProcess.ServerConnected)
            {
                BaseProcess.Msg("还没有连接上软件服务器，请稍后再试");
                return;
            }

            SoftBindInfo softBindInfo = BaseProcess.GetAccessToken();

            // If the token or machine code is empty, the stored token is reset and the message
            // loop is ended through CloseClient.
            if (softBindInfo.TokenString == "" || softBindInfo.MachineCode == "")
            {
                BaseProcess.SaveAccessToken(new SoftBindInfo("", "", 0));

                BaseProcess.Msg(BaseProcess.LocalizeString("您还没有注册软件"));

                CloseClient();
                return;
            }

            // The reload button is disabled so a second load cannot start. BindPloyList re-enables
            // it at its end on every path, because each of its catch blocks falls through to that
            // call.
            ChangeReloadEnableStatus(false);

            // A background thread does not keep the process alive on exit. The token string is
            // passed as the start argument and cast back in BindPloyList.
            Thread thread = new Thread(BindPloyList);

            thread.IsBackground = true;
            thread.Start(softBindInfo.TokenString);
        }

        /// <summary>
        /// All four dictionaries are cleared together so they stay aligned by key.
        /// </summary>
        private void ClearDict()
        {
            PloyListDict.Clear();

            PloyEqualCoinDist.Clear();
            PloyCoinDist.Clear();

            PloyJsonDist.Clear();
        }

        /// <summary>
        /// Builds the query URL from the token and the current Unix time, then rebuilds the
        /// dictionaries from the JSON reply. Every failure ends with a single "0" row holding an
        /// error text instead of an exception.
        /// </summary>
        private void BindPloyList(object obj)
        {
            try
            {
                // A separate one-row dictionary is used so the "querying" placeholder shows in the
                // combo without entering PloyListDict.
                Dictionary<string, string> PloyListDict2 = new Dictionary<string, string>() {
                    {"0","正在查询中..." }
                };

                // The placeholder is shown before ClearDict runs. Its key "0" has no equal-coin
                // entry, so the selection handler changes no labels while the query runs.
                InitPloyDropList(PloyListDict2);

                ClearDict();

                string tokenString = (string)obj;

                long tm = Utils.Unix_TimeStamp(DateTime.UtcNow);

                string url = BaseProcess.BaseDomain;

                url += "/m/data/GetPloyFollowRecord.aspx";

                url += "?token=" + tokenString;
                url += "&time=" + tm;

                // A null or empty reply is treated the same as a network failure in the outer else
                // branch.
                string responseText = HttpWebRequestUtils.Request(url, "GET", "", Encoding.UTF8);
                
                if (responseText != null && responseText != "")
                {
                    try
                    {
                        // A malformed body, a missing "ret" or "list", or any entry lacking one of
                        // the read fields throws here or below. The inner catch then replaces the
                        // whole list with the failure row.
                        JObject jsonObj = JObject.Parse(responseText);

                        if (jsonObj["ret"].ToString() == "0")
                        {
                            // Key "0" is added first so the prompt is index 0, which
                            // InitPloyDropList selects.
                            PloyListDict.Add("0", "请选择已购策略跟随");

                            foreach (JToken jToken in jsonObj["list"].Children())
                            {
                                long ployID = Utils.GetLong(jToken["PloyID"].ToString());
                                string ployName = Utils.SafeString(jToken["PloyName"].ToString());

                                string equalCoinName = Utils.SafeString(jToken["EqualCoin"].ToString());
                                string coinName = Utils.SafeString(jToken["CoinList"].ToString());

                                string ployJson = Utils.SafeString(jToken["PloyJson"].ToString());

                                int ployType = Utils.GetInt(jToken["PloyType"].ToString());

                                // Only entries with a positive ID and PloyType 1 are kept; others
                                // are skipped silently. A repeated PloyID makes Dictionary.Add
                                // throw, so the whole list falls to the failure row.
                                if (ployID > 0 && ployType == 1)
                                {
                                    PloyListDict.Add(ployID.ToString(), ployName);

                                    PloyEqualCoinDist.Add(ployID.ToString(), equalCoinName);
                                    PloyCoinDist.Add(ployID.ToString(), coinName);

                                    PloyJsonDist.Add(ployID.ToString(), ployJson);
                                }
                            }

                            InitPloyDropList(PloyListDict);
                        }
                        else
                        {
                            // Clearing first drops any entries added before the error row replaces
                            // them.
                            ClearDict();

                            // The server's message text becomes the only item, under key "0", so
                            // btnExecute_Click rejects it as no strategy chosen.
                            PloyListDict.Add("0", "错误：" + jsonObj["message"].ToString());

                            InitPloyDropList(PloyListDict);
                        }
                    }
                    catch
                    {
                        ClearDict();

                        PloyListDict.Add("0", "查询已购策略失败，错误：网络故障");

                        InitPloyDropList(PloyListDict);
                    }
                }
                else
                {
                    ClearDict();

                    PloyListDict.Add("0", "查询已购策略失败，错误：网络故障");

                    InitPloyDropList(PloyListDict);
                }
            }
            catch
            {
                ClearDict();

                PloyListDict.Add("0", "查询已购策略失败，错误：网络故障");

                InitPloyDropList(PloyListDict);
            }

            ChangeReloadEnableStatus(true);
        }

        /// <summary>
        /// When called off the UI thread, Invoke blocks the worker until the same method has run on
        /// the UI thread. Items are KeyValuePair objects, so DisplayMember and ValueMember name its
        /// Value and Key properties. Any exception is swallowed.
        /// </summary>
        private void InitPloyDropList(Dictionary<string, string> list)
        {
            try
            {
                if (InvokeRequired)
                {
                    InitPloyDropListCallBack callBack = new InitPloyDropListCallBack(InitPloyDropList);

                    Invoke(callBack, new object[] { list });
                }
                else
                {
                    cboPloy.Items.Clear();

                    cboPloy.DisplayMember = "Value";
                    cboPloy.ValueMember = "Key";

                    foreach (KeyValuePair<string, string> kv in list)
                    {
                        cboPloy.Items.Add(kv);
                    }

                    // Setting index 0 raises cboPloy_SelectedIndexChanged, so the description
                    // labels update as soon as the list is shown.
                    if (list.Count > 0)
                    {
                        cboPloy.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Marshals the enable flag for btnReloadList onto the UI thread in the same way as
        /// InitPloyDropList.
        /// </summary>
        private void ChangeReloadEnableStatus(bool enable)
        {
            try
            {
                if (InvokeRequired)
                {
                    ChangeReloadEnableStatusCallBack callBack = new ChangeReloadEnableStatusCallBack(ChangeReloadEnableStatus);

                    Invoke(callBack, new object[] { enable });
                }
                else
                {
                    btnReloadList.Enabled = enable;
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 事件区

        /// <summary>
        /// Follows the same path as the initial timer load, including the connection and token
        /// checks.
        /// </summary>
        private void btnReloadList_Click(object sender, EventArgs e)
        {
            BindPloy();
        }

        /// <summary>
        /// Opens the user's followed-strategy page in the default browser. The token and a Unix
        /// timestamp are joined with "|" and RSA-encrypted with the public key, then sent
        /// URL-encoded alongside the relative target path and the timestamp.
        /// </summary>
        private void btnVeiwPloy_Click(object sender, EventArgs e)
        {
            if (BaseProcess.IsDemoVersion)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("当前为模拟演示版"));

                return;
            }

            if (!BaseProcess.IsRegisted)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("您尚未注册软件，无法查看"));

                return;
            }

            SoftBindInfo softBindInfo = BaseProcess.GetAccessToken();

            if (softBindInfo.TokenString == "" || softBindInfo.MachineCode == "")
            {
                BaseProcess.SaveAccessToken(new SoftBindInfo("", "", 0));

                BaseProcess.Msg(BaseProcess.LocalizeString("您还没有注册软件"));

                CloseClient();
                return;
            }

            string token = softBindInfo.TokenString;

            // Only one trailing "|" is removed. For example, "abc|" becomes "abc", and the content
            // becomes "abc|" plus the timestamp.
            if (token.EndsWith("|"))
            {
                token = token.Substring(0, token.Length - 1);
            }

            long ts = Utils.Unix_TimeStamp(DateTime.UtcNow);

            string content = token + "|" + ts;

            string data = RSAHelper.EncryptByPublicKey(content, BaseProcess.TALLETORPublicKey);

            string url = "../../RemoteControl/MyFollowPloyList.aspx";

            string ePara = "url=" + HttpUtility.UrlEncode(url, Encoding.UTF8) + "&ts=" + ts + "&data=" + HttpUtility.UrlEncode(data, Encoding.UTF8);

            // Process.Start with a URL hands it to the shell, which opens the default browser.
            System.Diagnostics.Process.Start(BaseProcess.BaseDomain + "/m/data/UserAuth.aspx?" + ePara);
        }



        /// <summary>
        /// Application.ExitThread ends the message loop of the thread it runs on, so calls from
        /// worker threads are first marshalled to the UI thread.
        /// </summary>
        private void CloseClient()
        {
            try
            {
                if (InvokeRequired)
                {
                    CloseClientCallBack callBack = new CloseClientCallBack(CloseClient);

                    Invoke(callBack);
                }
                else
                {
                    Application.ExitThread();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unboxes the selected KeyValuePair. Labels change only for a real strategy, meaning one
        /// with an equal-coin entry and a positive ID; otherwise they keep their previous text.
        /// </summary>
        private void cboPloy_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeyValuePair<string, string> kv = (KeyValuePair<string, string>)cboPloy.SelectedItem;

            long ployID = Utils.GetLong(kv.Key);

            if (PloyEqualCoinDist.ContainsKey(kv.Key))
            {
                string tss = PloyEqualCoinDist[kv.Key];

                if (ployID > 0)
                {
                    lblPloyDesc.Text = "适用计价币：" + tss + ";请确保您有相应余额";

                    // lblEqualCoin sits beside the amount box and shows the same equal-coin text
                    // next to it.
                    lblEqualCoin.Text = tss;
                }
            }
        }

        /// <summary>
        /// For the placeholder exchange, no account query runs and FillComboBox receives a null
        /// list. That leaves only the "choose account" item with ID 0, which btnExecute_Click
        /// rejects.
        /// </summary>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;

            CoinsAccount coinsAccount = new CoinsAccount();

            CoinsAccountInfo[] accountInfoSpot = null;
            CoinsAccountInfo allCoinsAccountInfoSpot = null;

            if (apiCode != "")
            {
                accountInfoSpot = coinsAccount.GetList(apiCode);
            }

            allCoinsAccountInfoSpot = new CoinsAccountInfo()
            {
                ID = 0,
                AccountName = BaseProcess.LocalizeString("选择账户")
            };

            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", accountInfoSpot, allCoinsAccountInfoSpot, allCoinsAccountInfoSpot);
        }

        /// <summary>
        /// Reuses lblNotice, which starts with the fixed hint, to show ExecuteFollowPloy's progress
        /// and errors.
        /// </summary>
        private void UpdateNotice(string notice)
        {
            try
            {
                if (InvokeRequired)
                {
                    UpdateNoticeCallBack callBack = new UpdateNoticeCallBack(UpdateNotice);

                    Invoke(callBack, new object[] { notice });
                }
                else
                {
                    lblNotice.Text = notice;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Set on the UI thread just before the worker starts. The worker clears it on both
        /// completion and exception, and while it is set, Execute and Cancel refuse to act.
        /// </summary>
        private bool IsExecuting = false;

        /// <summary>
        /// Checks run in order: not busy, then strategy, exchange, account, amount and at least one
        /// period. Each check returns after a message and focuses the offending control where there
        /// is one.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (IsExecuting)
            {
                BaseProcess.Msg("请在执行操作，请稍等...");
                return;
            }

            if (cboPloy.SelectedItem == null)
            {
                BaseProcess.Msg("请选择策略");
                return;
            }

            // The null check above must come first, because unboxing a null SelectedItem into
            // KeyValuePair would throw.
            KeyValuePair<string, string> kv = (KeyValuePair<string, string>)cboPloy.SelectedItem;

            long ployID = Utils.GetLong(kv.Key);

            if (ployID <= 0)
            {
                BaseProcess.Msg("请选择策略");
                return;
            }

            if (cboApiCode.SelectedItem == null)
            {
                BaseProcess.Msg("请选择交易所");
                cboApiCode.Focus();
                return;
            }

            if (cboAccount.SelectedItem == null)
            {
                BaseProcess.Msg("请选择账户");
                cboAccount.Focus();
                return;
            }

            string apiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;

            long accountID = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;

            if (apiCode == "")
            {
                BaseProcess.Msg("请选择交易所");
                cboApiCode.Focus();
                return;
            }

            if (accountID <= 0)
            {
                BaseProcess.Msg("请选择账户");
                cboAccount.Focus();
                return;
            }

            //首次委托数量
            decimal firstAmt = Utils.GetDecimal(txtBuyAmt.Text);

            // A zero or negative amount is rejected here. The amount is later divided by the
            // template's OpenAmt to scale the other amounts.
            if (firstAmt <= 0)
            {
                BaseProcess.Msg("请输入首次开仓数量");
                txtBuyAmt.Focus();
                return;
            }

            // Codes are appended in the fixed order CW, NW, CQ, NQ, PC, not in the on-screen
            // order. For example, checking CW and PC gives "CW,PC," and then "CW,PC".
            string timeCategory = "";

            if (chkTimeCW.Checked)
            {
                timeCategory += "CW,";
            }

            if (chkTimeNW.Checked)
            {
                timeCategory += "NW,";
            }

            if (chkTimeCQ.Checked)
            {
                timeCategory += "CQ,";
            }

            if (chkTimeNQ.Checked)
            {
                timeCategory += "NQ,";
            }

            if (chkTimePC.Checked)
            {
                timeCategory += "PC,";
            }

            if (timeCategory.EndsWith(","))
            {
                timeCategory = timeCategory.Substring(0, timeCategory.Length - 1);
            }

            if (timeCategory == "")
            {
                BaseProcess.Msg("请勾选合约周期");
                return;
            }

            try
            {
                // If the list was reloaded and no longer holds this ID, the indexer throws
                // KeyNotFoundException. The catch below shows it, and IsExecuting stays false
                // because it is set only after the three lookups.
                string equalCoinName = PloyEqualCoinDist[ployID + ""];
                string coinName = PloyCoinDist[ployID + ""];

                string ployJson = PloyJsonDist[ployID + ""];

                IsExecuting = true;

                // ExecuteFollowPloy reads these eight strings by position, so the order here must
                // match its indexes. The eighth element, the strategy's CoinList value, is read
                // there as amtType and decides which open types are set up.
                string[] para = new string[] { equalCoinName, timeCategory, ployJson, apiCode, accountID.ToString(), firstAmt.ToString(), ployID.ToString(), coinName };

                Thread thread = new Thread(ExecuteFollowPloy);

                thread.IsBackground = true;

                thread.Start(para);
            }
            catch (Exception ex)
            {
                BaseProcess.Msg("错误：" + ex.Message);

                IsExecuting = false;
            }
        }

        /// <summary>
        /// 应用跟随策略
        /// </summary>
        private void ExecuteFollowPloy(object obj)
        {
            try
            {
                string[] para = (string[])obj;

                // Any other length skips all work, but the completion notice below is still shown.
                if (para.Length == 8)
                {
                    string eqcName = para[0];
                    string tc = para[1];
                    string pjn = para[2];

                    string apiCode = para[3];
                    long accountID = Utils.GetLong(para[4]);
                    decimal firstAmt = Utils.GetDecimal(para[5]);

                    long ployID = Utils.GetLong(para[6]);
                    string amtType = para[7];

                    //模板Json
                    JavaScriptSerializer jss = new JavaScriptSerializer();

                    // The limit is raised so a long template JSON is not rejected by
                    // JavaScriptSerializer's default maximum length.
                    jss.MaxJsonLength = int.MaxValue;

                    CoinsContractTemplateInfo best = (CoinsContractTemplateInfo)jss.Deserialize(pjn, typeof(CoinsContractTemplateInfo));

                    int lvType = best.LeverageType;

                    string[] symbList = tc.Split(',');

                    CoinsPrice coinsPrice = new CoinsPrice();

                    CoinsContract coinsContract = new CoinsContract();

                    int symbStatus = 0;

                    UpdateNotice("提示：" + "开始设置跟随策略");

                    // A template with LeverageType 0 or less creates nothing, yet the run still
                    // reports completion.
                    if (lvType > 0)
                    {
                        for (int i = 0; i < symbList.Length; i += 1)
                        {
                            string symbName = symbList[i].Trim().ToUpper();

                            // The price key is the equal coin joined to the period code and
                            // upper-cased. For example, equal coin "abc" and period "CW" give
                            // "ABCCW".
                            CoinsPriceInfo cpInfo = coinsPrice.GetItem(apiCode, (eqcName + symbName).ToUpper());

                            // Periods with no price record are skipped and not counted. With three
                            // periods and one missing, the last progress notice reads 2/3.
                            if (cpInfo.ID > 0)
                            {
                                // An amtType of "0" or "" sets up both OpenType 0 and OpenType 1.
                                // "1" sets up only type 0 and "2" only type 1; any other value
                                // sets up neither but still counts the period.
                                if (amtType == "0" || amtType == "" || amtType == "1")
                                {
                                    // An existing record for this account, pair and open type only
                                    // has its strategy ID replaced. No template values or scaling
                                    // are applied to it.
                                    if (coinsContract.IsExisted(apiCode, accountID, eqcName, symbName, 0))
                                    {
                                        coinsContract.SetPloyID(apiCode, accountID, eqcName, symbName, 0, ployID);
                                    }
                                    else
                                    {
                                        // The template is scaled to the user's amount. For
                                        // example, template OpenAmt 2 and firstAmt 5 give times
                                        // 2.5, so a MaxReinforceAmount of 40 becomes 100. A
                                        // template OpenAmt of 0 throws DivideByZeroException; the
                                        // outer catch reports it, and records added for earlier
                                        // periods remain.
                                        decimal times = firstAmt / best.OpenAmt;

                                        CoinsContractInfo coinsContractInfo = new CoinsContractInfo();

                                        coinsContractInfo.ApiCode = apiCode;
                                        coinsContractInfo.AccountID = accountID;

                                        // CoinsName takes the strategy's equal-coin value and
                                        // EqualCoinName takes the period code. IsExisted and
                                        // SetPloyID receive the two in that same order.
                                        coinsContractInfo.CoinsName = eqcName.ToUpper();
                                        coinsContractInfo.EqualCoinName = symbName.ToUpper();

                                        // OpenType 0 here and 1 in the second branch; the same
                                        // value is passed as the last argument to IsExisted and
                                        // SetPloyID.
                                        coinsContractInfo.OpenType = 0;
                                        coinsContractInfo.LeverageType = lvType;

                                        coinsContractInfo.OpenDirect = best.OpenDirect;

                                        coinsContractInfo.OpenTimeLimit = best.OpenTimeLimit;
                                        coinsContractInfo.OpenPercentLimit = best.OpenPercentLimit;
                                        coinsContractInfo.OpenPercentBack = best.OpenPercentBack;

                                        coinsContractInfo.ClosePercentLimit = best.ClosePercentLimit;
                                        coinsContractInfo.ClosePercentBack = best.ClosePercentBack;

                                        coinsContractInfo.OpenAmt = firstAmt;
                                        // MaxReinforceAmount, DropAmt, PreClosePositionAmt and
                                        // ChangeLeverageLoss are scaled by times. The other
                                        // template values are copied unchanged.
                                        coinsContractInfo.MaxReinforceAmount = best.MaxReinforceAmount * times;

                                        coinsContractInfo.ReinforceFeeType = best.ReinforceFeeType;
                                        coinsContractInfo.ReinforceRate = best.ReinforceRate;

                                        coinsContractInfo.ReinforcePercent = best.ReinforcePercent;
                                        coinsContractInfo.ReinforcePercentBack = best.ReinforcePercentBack;

                                        coinsContractInfo.ReinforceType = best.ReinforceType;

                                        coinsContractInfo.KlineType = best.KlineType;

                                        coinsContractInfo.DropPercent = best.DropPercent;
                                        coinsContractInfo.AmendPercentBack = best.AmendPercentBack;

                                        coinsContractInfo.CancelExpireLen = best.CancelExpireLen;

                                        coinsContractInfo.DropAmt = best.DropAmt * times;

                                        coinsContractInfo.StopOpen = best.StopOpen;
                                        coinsContractInfo.PreClosePositionAmt = best.PreClosePositionAmt * times;

                                        coinsContractInfo.ChangeLeverageLoss = best.ChangeLeverageLoss * times;

                                        coinsContractInfo.EnablePreOpen = best.EnablePreOpen;
                                        coinsContractInfo.PreOpenPriceDiff = best.PreOpenPriceDiff;

                                        coinsContractInfo.EnablePreClose = best.EnablePreClose;
                                        coinsContractInfo.PreClosePriceDiff = best.PreClosePriceDiff;

                                        coinsContractInfo.LoopStop = best.LoopStop;
                                        coinsContractInfo.ReinforceConfigJson = best.ReinforceConfigJson;

                                        coinsContractInfo.PloyID = ployID.ToString();

                                        coinsContractInfo.StopOpenTimeAfterLoss = best.StopOpenTimeAfterLoss;
                                        coinsContractInfo.MarketOrderEnabled = best.MarketOrderEnabled;

                                        coinsContractInfo.OrderPriceFloat = best.OrderPriceFloat;

                                        coinsContractInfo.OpenGridPosition = best.OpenGridPosition;

                                        coinsContractInfo.RevTrendAmtRate = best.RevTrendAmtRate;

                                        // New records are added with Status 1.
                                        coinsContractInfo.Status = 1;

                                        // Each record is added as soon as it is built, so a later
                                        // failure does not undo earlier ones.
                                        coinsContract.Add(coinsContractInfo);
                                    }
                                }

                                if (amtType == "0" || amtType == "" || amtType == "2")
                                {
                                    if (coinsContract.IsExisted(apiCode, accountID, eqcName, symbName, 1))
                                    {
                                        coinsContract.SetPloyID(apiCode, accountID, eqcName, symbName, 1, ployID);
                                    }
                                    else
                                    {
                                        // Same scaling as in the OpenType 0 branch, recomputed for
                                        // this record.
                                        decimal times = firstAmt / best.OpenAmt;

                                        CoinsContractInfo coinsContractInfo = new CoinsContractInfo();

                                        coinsContractInfo.ApiCode = apiCode;
                                        coinsContractInfo.AccountID = accountID;

                                        coinsContractInfo.CoinsName = eqcName.ToUpper();
                                        coinsContractInfo.EqualCoinName = symbName.ToUpper();

                                        coinsContractInfo.OpenType = 1;
                                        coinsContractInfo.LeverageType = lvType;

                                        coinsContractInfo.OpenDirect = best.OpenDirect;

                                        coinsContractInfo.OpenTimeLimit = best.OpenTimeLimit;
                                        coinsContractInfo.OpenPercentLimit = best.OpenPercentLimit;
                                        coinsContractInfo.OpenPercentBack = best.OpenPercentBack;

                                        coinsContractInfo.ClosePercentLimit = best.ClosePercentLimit;
                                        coinsContractInfo.ClosePercentBack = best.ClosePercentBack;

                                        coinsContractInfo.OpenAmt = firstAmt;
                                        // The same four amounts are scaled by times as in the
                                        // long branch.
                                        coinsContractInfo.MaxReinforceAmount = best.MaxReinforceAmount * times;

                                        coinsContractInfo.ReinforceFeeType = best.ReinforceFeeType;
                                        coinsContractInfo.ReinforceRate = best.ReinforceRate;

                                        coinsContractInfo.ReinforcePercent = best.ReinforcePercent;
                                        coinsContractInfo.ReinforcePercentBack = best.ReinforcePercentBack;

                                        coinsContractInfo.ReinforceType = best.ReinforceType;

                                        coinsContractInfo.KlineType = best.KlineType;

                                        coinsContractInfo.DropPercent = best.DropPercent;
                                        coinsContractInfo.AmendPercentBack = best.AmendPercentBack;

                                        coinsContractInfo.CancelExpireLen = best.CancelExpireLen;

                                        coinsContractInfo.DropAmt = best.DropAmt * times;

                                        coinsContractInfo.StopOpen = best.StopOpen;
                                        coinsContractInfo.PreClosePositionAmt = best.PreClosePositionAmt * times;

                                        coinsContractInfo.ChangeLeverageLoss = best.ChangeLeverageLoss * times;

                                        coinsContractInfo.EnablePreOpen = best.EnablePreOpen;
                                        coinsContractInfo.PreOpenPriceDiff = best.PreOpenPriceDiff;

                                        coinsContractInfo.EnablePreClose = best.EnablePreClose;
                                        coinsContractInfo.PreClosePriceDiff = best.PreClosePriceDiff;

                                        coinsContractInfo.LoopStop = best.LoopStop;
                                        coinsContractInfo.ReinforceConfigJson = best.ReinforceConfigJson;

                                        coinsContractInfo.PloyID = ployID.ToString();

                                        // Status is set earlier here than in the first branch. The
                                        // order has no effect, because Add runs only after every
                                        // field is set.
                                        coinsContractInfo.Status = 1;

                                        coinsContractInfo.StopOpenTimeAfterLoss = best.StopOpenTimeAfterLoss;
                                        coinsContractInfo.MarketOrderEnabled = best.MarketOrderEnabled;

                                        coinsContractInfo.OrderPriceFloat = best.OrderPriceFloat;

                                        coinsContractInfo.OpenGridPosition = best.OpenGridPosition;

                                        coinsContractInfo.RevTrendAmtRate = best.RevTrendAmtRate;

                                        coinsContract.Add(coinsContractInfo);
                                    }
                                }

                                // Counted once per period with a price record, whichever open
                                // types were handled.
                                symbStatus += 1;

                                UpdateNotice("提示：" + "设置进度【" + symbStatus + "/" + symbList.Length + "】");
                            }
                        }
                    }
                }

                // Reached on every path without an exception, including when nothing was created.
                UpdateNotice("提示：" + "跟随策略配置完成");

                IsExecuting = false;
            }
            catch (Exception ex)
            {
                // The exception text replaces the progress notice, and the flag is reset so the
                // user can retry.
                UpdateNotice("错误：" + ex.Message);

                IsExecuting = false;
            }
        }

        /// <summary>
        /// Setting DialogResult closes the form when it was opened with ShowDialog. Cancel is
        /// refused while a worker is still creating records.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (IsExecuting)
            {
                BaseProcess.Msg("请在执行操作，请稍等...");
                return;
            }

            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
