/*
 * Lets the user pick a purchased strategy, an exchange, an account and a buy amount, then writes
 * one trading rule per coin of that strategy for that account. On load, the exchange list is
 * filled at once and a one-shot timer starts a background fetch of the purchased strategies from
 * the server. That fetch fills four dictionaries keyed by strategy ID and rebuilds the strategy
 * drop-down. The execute button checks the inputs and reads those dictionaries. It hands the
 * values as a string array to a worker thread that adds or updates the rules and reports progress
 * in the notice label. Every cross-thread UI change goes through an InvokeRequired/Invoke helper.
 */
using System;
using System.Windows.Forms;
using Entity;
using DataProcess;
using ControlLibs;
using FuncUtility;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Diagnostics;
using System.Threading;

namespace IxriVex
{
    public partial class FrmCoinRuleFollow : BaseForm
    {
        /// <summary>
        /// Set on the UI thread just before the worker starts, and cleared by the worker when it
        /// finishes or fails. While set, both execute and cancel refuse to act.
        /// </summary>
        private bool IsExecuting = false;
        /// <summary>
        /// Strategy ID string to display name, including the "0" prompt or error entry. The worker
        /// thread rebuilds it, and it becomes the strategy drop-down's item list.
        /// </summary>
        private Dictionary<string, string> PloyListDict = new Dictionary<string, string>();
        /// <summary>
        /// The next three maps use the same ID keys as PloyListDict but have no "0" entry. They
        /// hold the quote coin, the comma-separated coin list and the template JSON that the
        /// execute path reads.
        /// </summary>
        private Dictionary<string, string> PloyEqualCoinDist = new Dictionary<string, string>();
        private Dictionary<string, string> PloyCoinDist = new Dictionary<string, string>();
        private Dictionary<string, string> PloyJsonDist = new Dictionary<string, string>();
        /// <summary>
        /// One-shot timer that delays the first strategy fetch until after the form has loaded.
        /// </summary>
        private System.Timers.Timer timer = new System.Timers.Timer();

        public FrmCoinRuleFollow()
        {
            InitializeComponent();
        }

        private void FrmCoinRuleFollow_Load(object sender, EventArgs e)
        {
            // Runs before the timer starts, so the exchange and account combos are ready while the
            // strategy list is still loading.
            BindApiCode();
            // With AutoReset false and a 1000 ms interval, Timer_Elapsed fires once, about a
            // second after load.
            timer.AutoReset = false;
            timer.Enabled = true;
            timer.Interval = 1000;
            timer.Elapsed += Timer_Elapsed;
        }

        // 绑定交易所
        private void BindApiCode()
        {
            // Only exchanges of the "high" kind are listed. A default entry with an empty ApiCode
            // heads the list, and the execute path rejects that entry.
            CoinsApi apiProc = new CoinsApi();
            CoinsApiInfo[] apiList = apiProc.GetList("high"); //查询 高频 交易所
            CoinsApiInfo defaultApi = new CoinsApiInfo()
            {
                ApiCode = "",
                ApiName = BaseProcess.LocalizeString("选择交易所")
            };
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", apiList, defaultApi, defaultApi);
            // Called directly so the account combo is filled for whichever exchange is selected at
            // first, without waiting for a selection change.
            cboApiCode_SelectedIndexChanged(null, null);
        }

        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs only once because the timer does not reset itself. Later fetches come only from
            // the reload button.
            BindPloy();
            timer.Enabled = false;
        }

        //绑定已购策略
        private void BindPloy()
        {
            // Both checks run on the calling thread before any network work starts.
            if (!BaseProcess.ServerConnected)
            {
                BaseProcess.Msg("还没有连接上软件服务器，请稍后再试");
                return;
            }

            SoftBindInfo softBindInfo = BaseProcess.GetAccessToken();
            // An empty token or machine code clears the saved token, shows a message and ends the
            // application's message loop through CloseClient. After that, no fetch is started.
            if (softBindInfo.TokenString == "" || softBindInfo.MachineCode == "")
            {
                BaseProcess.SaveAccessToken(new SoftBindInfo("", "", 0));
                BaseProcess.Msg(BaseProcess.LocalizeString("您还没有注册软件"));
                CloseClient();
                return;
            }

            // The reload button stays disabled until BindPloyList re-enables it at its end. This
            // stops a second fetch from overlapping the first.
            ChangeReloadEnableStatus(false);
            //开启线程查询
            Thread thread = new Thread(BindPloyList);
            thread.IsBackground = true;
            // The token goes in as the thread argument, so the worker does not read the access
            // token again.
            thread.Start(softBindInfo.TokenString);
        }

        private void ClearDict()
        {
            PloyListDict.Clear();
            PloyEqualCoinDist.Clear();
            PloyCoinDist.Clear();
            PloyJsonDist.Clear();
        }
        /// <summary>
        /// Runs on a background thread. It first shows a single "querying" placeholder, then
        /// rebuilds all four maps from the server response. Every failure path leaves exactly one
        /// "0" entry carrying an error text. Because no path returns early, the reload button is
        /// always re-enabled at the end.
        /// </summary>
        private void BindPloyList(Object obj)
        {
            try
            {
                Dictionary<string, string> list = new Dictionary<string, string>();
                list.Add("0", "正在查询中...");
                InitPloyDropList(list);
                // The maps are cleared only after the placeholder list is shown. The combo then
                // holds the placeholder rather than the old map contents.
                ClearDict();

                string strToken = (string)obj;
                string domain = BaseProcess.BaseDomain;
                // The query carries the token and the current Unix timestamp taken from UTC time.
                string strParam = "token=" + strToken + "&time=" + Utils.Unix_TimeStamp(DateTime.UtcNow);
                string url = domain + "/m/data/GetPloyFollowRecord.aspx?" + strParam;
                String response = HttpWebRequestUtils.Request(url, "GET", "", Encoding.UTF8);
                if (response != null && response != "")
                {
                    try
                    {
                        JObject json = JObject.Parse(response);
                        // A "ret" value of "0" means success. Any other value shows the server's
                        // "message" text as the only entry.
                        if (json["ret"].ToString() == "0")
                        {
                            // The "0" key acts as the prompt item. Because its ID is 0, the
                            // selection handler and the execute path both ignore it.
                            PloyListDict.Add("0", "请选择已购策略跟随");
                            foreach (JToken jToken in json["list"].Children())
                            {
                                long ployId = Utils.GetLong(jToken["PloyID"].ToString());
                                string ployName = Utils.SafeString(jToken["PloyName"].ToString());
                                string equalCoin = Utils.SafeString(jToken["EqualCoin"].ToString());
                                string coinList = Utils.SafeString(jToken["CoinList"].ToString());
                                string ployJson = Utils.SafeString(jToken["PloyJson"].ToString());
                                int ployType = Utils.GetInt(jToken["PloyType"].ToString());
                                // Only entries with a positive ID and PloyType 0 are kept. For
                                // example, an entry with PloyID 12 and PloyType 1 is skipped. A
                                // repeated PloyID makes Add throw, and the inner catch then
                                // replaces the list with the network-failure entry.
                                if (ployId > 0 && ployType == 0)
                                {
                                    PloyListDict.Add(ployId.ToString(), ployName);
                                    PloyEqualCoinDist.Add(ployId.ToString(), equalCoin);
                                    PloyCoinDist.Add(ployId.ToString(), coinList);
                                    PloyJsonDist.Add(ployId.ToString(), ployJson);
                                }
                            }
                            // The combo is filled from PloyListDict itself, so its items are the
                            // same key/value pairs the execute path casts back.
                            InitPloyDropList(PloyListDict);
                        }
                        else
                        {
                            ClearDict();
                            PloyListDict.Add("0", "错误：" + json["message"].ToString());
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

        private delegate void InitPloyDropListCallBack(Dictionary<string, string> list);
        /// <summary>
        /// Rebuilds cboPloy from the given map as KeyValuePair items, with Value shown and Key as
        /// the value, and selects the first item. When called off the UI thread, it re-invokes
        /// itself there. Exceptions are swallowed.
        /// </summary>
        private void InitPloyDropList(Dictionary<string, string> list)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    InitPloyDropListCallBack theDelegate = new InitPloyDropListCallBack(InitPloyDropList);
                    this.Invoke(theDelegate, new object[] { list });
                }
                else
                {
                    cboPloy.Items.Clear();
                    cboPloy.DisplayMember = "Value";
                    cboPloy.ValueMember = "Key";
                    foreach (KeyValuePair<string, string> item in list)
                    {
                        cboPloy.Items.Add(item);
                    }
                    // An empty map leaves nothing selected.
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
        private delegate void ChangeReloadEnableStatusCallBack(bool enable);
        /// <summary>
        /// Same pattern as InitPloyDropList, for the reload button's Enabled state.
        /// </summary>
        private void ChangeReloadEnableStatus(bool enable)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ChangeReloadEnableStatusCallBack theDelegate = new ChangeReloadEnableStatusCallBack(ChangeReloadEnableStatus);
                    this.Invoke(theDelegate, new object[] { enable });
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

        private void btnReloadList_Click(object sender, EventArgs e)
        {
            // Runs the same checks and background fetch as the initial timer tick.
            BindPloy();
        }

        private void btnVeiwPloy_Click(object sender, EventArgs e)
        {
            // Demo mode and unregistered installs stop here, before any token is read.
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

            string Token = softBindInfo.TokenString;
            // Removes one trailing '|' before appending "|" and the timestamp, so the plain text
            // has a single separator, for example "abc|1700000000".
            if (Token.EndsWith("|"))
            {
                Token = Token.Substring(0, Token.Length - 1);
            }

            long ts = Utils.Unix_TimeStamp(System.DateTime.UtcNow);
            // The token and timestamp are encrypted with the public key in
            // BaseProcess.TALLETORPublicKey. The result is URL-encoded along with the target path.
            string data = RSAHelper.EncryptByPublicKey(Token + "|" + ts, BaseProcess.TALLETORPublicKey);
            string urlPath = "../../RemoteControl/MyFollowPloyList.aspx";
            string sendData = "url=" + System.Web.HttpUtility.UrlEncode(urlPath, System.Text.Encoding.UTF8)
                + "&ts=" + ts + "&data=" + System.Web.HttpUtility.UrlEncode(data, System.Text.Encoding.UTF8);
            // Process.Start on an http URL opens it in the default browser, so the page opens
            // outside this form.
            Process.Start(BaseProcess.BaseDomain + "/m/data/UserAuth.aspx?" + sendData);
        }

        private delegate void CloseClientCallBack();
        /// <summary>
        /// Ends the message loop of the current UI thread, marshalling to that thread first if
        /// needed.
        /// </summary>
        private void CloseClient()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    CloseClientCallBack theDelegate = new CloseClientCallBack(CloseClient);
                    this.Invoke(theDelegate);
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
        // 选择了策略
        private void cboPloy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are always KeyValuePair<string,string> as built by InitPloyDropList.
            KeyValuePair<string, string> o = (KeyValuePair<string, string>)cboPloy.SelectedItem;
            long PloyID = Utils.GetLong(o.Key);

            // Only IDs from a successful fetch are in PloyEqualCoinDist, so the prompt and error
            // entries leave the labels unchanged.
            if (PloyEqualCoinDist.ContainsKey(o.Key))
            {
                string equalCoin = PloyEqualCoinDist[o.Key];
                if (PloyID > 0)
                {

                    lblPloyDesc.Text = "适用计价币：" + equalCoin + ";请确保您有相应余额";
                    // Shows the quote coin next to the amount box, meaning the buy amount is in
                    // that coin.
                    lblEqualCoin.Text = equalCoin;
                }
            }
        }

        // 选择了交易所
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            //获取当前交易所
            CoinsApiInfo defaultApi = (CoinsApiInfo)cboApiCode.SelectedItem;
            // The default entry has an empty ApiCode, so no account query is made for it.
            string apiCode = defaultApi.ApiCode;

            //查询当前交易所账户
            CoinsAccount _account = new CoinsAccount();
            CoinsAccountInfo[] list;
            if (apiCode != "")
            {
                list = _account.GetList(apiCode);
            }
            else
            {
                list = null;
            }
            CoinsAccountInfo defaultAccount = new CoinsAccountInfo()
            {
                ID = 0,
                AccountName = BaseProcess.LocalizeString("选择账户")
            };
            // The account combo always gets a default entry with ID 0, which the execute path
            // rejects as "no account".
            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", list, defaultAccount, defaultAccount);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (IsExecuting)
            {
                BaseProcess.Msg("请在执行操作，请稍等...");
                return;
            }
            // On a form shown with ShowDialog, setting DialogResult closes the form and returns
            // Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        // 执行策略跟随
        private void btnExecute_Click(object sender, EventArgs e)
        {

            if (IsExecuting)
            {
                BaseProcess.Msg("请在执行操作，请稍等...");
                return;
            }

            // The null checks guard the casts below. The later checks reject the default entries,
            // whose values are ID 0 or an empty ApiCode.
            if (cboPloy.SelectedItem == null)
            {
                BaseProcess.Msg("请选择策略");
                return;
            }

            KeyValuePair<string, string> o = (KeyValuePair<string, string>)cboPloy.SelectedItem;
            long PloyID = Utils.GetLong(o.Key);
            if (PloyID <= 0)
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

            //获取当前交易所
            CoinsApiInfo defaultApi = (CoinsApiInfo)cboApiCode.SelectedItem;
            //获取账户
            CoinsAccountInfo defaultAccount = (CoinsAccountInfo)cboAccount.SelectedItem;
            string apiCode = defaultApi.ApiCode;
            long accountId = defaultAccount.ID;

            if (apiCode == "")
            {
                BaseProcess.Msg("请选择交易所");
                cboApiCode.Focus();
                return;
            }

            if (accountId <= 0)
            {
                BaseProcess.Msg("请选择账户");
                cboAccount.Focus();
                return;
            }

            // The amount is parsed from the text, and zero or negative amounts are refused.
            decimal buyAmt = Utils.GetDecimal(txtBuyAmt.Text);
            if (buyAmt <= 0)
            {
                BaseProcess.Msg("请输入买入金额");
                txtBuyAmt.Focus();
                return;
            }

            try
            {
                // The keys are built the same way as in BindPloyList, from the ID's string form.
                // An ID missing from the maps throws KeyNotFoundException, which the catch reports
                // before IsExecuting is set.
                string equalCoin = PloyEqualCoinDist[PloyID + ""];
                string coinList = PloyCoinDist[PloyID + ""];
                string ployJson = PloyJsonDist[PloyID + ""];
                // Set only after all three lookups succeed, so a failed lookup leaves the form
                // idle.
                IsExecuting = true;

                // The order is fixed: ExecuteFollowPloy reads positions 0 to 6 in this same order,
                // and any other length makes it skip all work.
                var obj = new string[] { equalCoin, coinList, ployJson, apiCode, accountId.ToString(), buyAmt.ToString(), PloyID.ToString() };
                //开启线程执行
                Thread thread = new Thread(ExecuteFollowPloy);
                thread.IsBackground = true;
                thread.Start(obj);

            }
            catch (Exception ex)
            {
                BaseProcess.Msg("错误：" + ex.Message);
                IsExecuting = false;
            }

        }


        //开启线程执行跟随
        private void ExecuteFollowPloy(Object obj)
        {
            try
            {
                string[] Pa = (string[])obj;
                if (Pa.Length == 7)
                {
                    string equalCoin = Pa[0];
                    string strCoinList = Pa[1];
                    string strPloyJson = Pa[2];
                    string apiCode = Pa[3];
                    long accountId = Utils.GetLong(Pa[4]);
                    decimal buyAmt = Utils.GetDecimal(Pa[5]);
                    long ployID = Utils.GetLong(Pa[6]);

                    JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                    // The maximum length is raised because template JSON may exceed the default
                    // limit.
                    jsonSerializer.MaxJsonLength = Int32.MaxValue;
                    CoinsRuleTemplateInfo ruleTemplateInfo = (CoinsRuleTemplateInfo)jsonSerializer.Deserialize(strPloyJson, typeof(CoinsRuleTemplateInfo));


                    // Commas split the coin list, and each name is trimmed and uppercased below.
                    // For example, " btc,eth" becomes BTC and ETH.
                    string[] coinList = strCoinList.Split(new char[] { ',' });
                    //查询是否已经存在交易深度的买入币种

                    CoinsPrice pricePro = new CoinsPrice();
                    CoinsRule _rule = new CoinsRule();
                    int successCount = 0;

                    UpdateNotice("提示：开始设置跟随策略");
                    for (int i = 0; i < coinList.Length; i++)
                    {
                        string coinName = coinList[i].Trim().ToUpper();
                        // The market symbol is the coin followed by the quote coin, all
                        // uppercased. For example, BTC with usdt gives BTCUSDT. Coins whose price
                        // record has an ID of 0 or less are skipped without any change.
                        CoinsPriceInfo price = pricePro.GetItem(apiCode, (coinName + equalCoin).ToUpper());
                        if (price.ID > 0)
                        {
                            // A rule that already exists for this exchange, account, coin and
                            // quote coin keeps its settings. Only its strategy ID is changed.
                            if (_rule.IsExisted(apiCode, accountId, coinName, equalCoin))
                            {
                                //更新
                                if (_rule.SetPloyID(apiCode, accountId, coinName, equalCoin, ployID))
                                {
                                    successCount++;
                                }
                            }
                            else
                            {
                                // New rules copy every template field. They add the user's buy
                                // amount, RuleType 0, Status 1 and the strategy ID as a string.
                                CoinsRuleInfo item = new CoinsRuleInfo()
                                {
                                    ApiCode = apiCode,
                                    AccountID = accountId,
                                    CoinsName = coinName.ToUpper(),
                                    EqualCoinName = equalCoin.ToUpper(),
                                    RuleType = 0,
                                    BuyTimeLimit = ruleTemplateInfo.BuyTimeLimit,
                                    BuyPercentLimit = ruleTemplateInfo.BuyPercentLimit,
                                    SellPercentLimit = ruleTemplateInfo.SellPercentLimit,
                                    BuyAmt = buyAmt,
                                    ReinforceTimes = ruleTemplateInfo.ReinforceTimes,
                                    ExceptPercent = ruleTemplateInfo.ExceptPercent,
                                    DropPercent = ruleTemplateInfo.DropPercent,
                                    PullTime = ruleTemplateInfo.PullTime,
                                    PullUpRate = ruleTemplateInfo.PullUpRate,
                                    PullStopLen = ruleTemplateInfo.PullStopLen,
                                    PullAddBuyRate = ruleTemplateInfo.PullAddBuyRate,
                                    ReinforceRate = ruleTemplateInfo.ReinforceRate,
                                    BuyPercentBack = ruleTemplateInfo.BuyPercentBack,
                                    SellPercentBack = ruleTemplateInfo.SellPercentBack,
                                    ReinforcePercent = ruleTemplateInfo.ReinforcePercent,
                                    ReinforcePercentBack = ruleTemplateInfo.ReinforcePercentBack,
                                    DepthType = ruleTemplateInfo.DepthType,
                                    CheckAmt = ruleTemplateInfo.CheckAmt,
                                    LoopStop = ruleTemplateInfo.LoopStop,
                                    ReinforceSale = ruleTemplateInfo.ReinforceSale,
                                    ReinforceType = ruleTemplateInfo.ReinforceType,
                                    CancelExpireLen = ruleTemplateInfo.CancelExpireLen,
                                    CancelExpireLenUnit = ruleTemplateInfo.CancelExpireLenUnit,
                                    CancelPartialType = ruleTemplateInfo.CancelPartialType,
                                    ReinforceFeeType = ruleTemplateInfo.ReinforceFeeType,
                                    ReinforceConfigJson = ruleTemplateInfo.ReinforceConfigJson,
                                    PullType = ruleTemplateInfo.PullType,
                                    AmendPercentBack = ruleTemplateInfo.AmendPercentBack,
                                    CloseGridPosition = ruleTemplateInfo.CloseGridPosition,
                                    EnableEQPriceCheck = ruleTemplateInfo.EnableEQPriceCheck,
                                    PloyID = ployID.ToString(),
                                    Status = 1
                                };

                                if (_rule.Add(item))
                                {
                                    successCount++;
                                }
                            }
                            // The total is the full coin count, including skipped coins. For
                            // example, with three coins and one unpriced, the last notice reads
                            // 2/3.
                            UpdateNotice("提示：设置进度【" + successCount + "/" + coinList.Length + "】");
                        }
                    }
                }
                // Also reached when the array length is not 7, in which case nothing was written.
                UpdateNotice("提示：跟随策略配置完成");
                IsExecuting = false;
            }
            catch
            {
                UpdateNotice("提示：跟随策略配置时发生错误");
                IsExecuting = false;
            }

        }
        private delegate void UpdateNoticeCallBack(string notice);
        /// <summary>
        /// Sets the red notice label, marshalling to the UI thread when the worker calls it.
        /// Exceptions are swallowed.
        /// </summary>
        private void UpdateNotice(string notice)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateNoticeCallBack theDelegate = new UpdateNoticeCallBack(UpdateNotice);
                    this.Invoke(theDelegate, new object[] { notice });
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
    }
}
