/*
 * Loads the user's purchased trend strategies from the software server, lets the user pick one
 * together with an exchange, an account and a buy amount, and then creates or retargets one trend
 * job per coin the strategy lists. Network loading and job creation each run on a background
 * thread started with a single object argument. Those threads reach the controls only through the
 * InvokeRequired/Invoke helpers, which run each update synchronously on the UI thread. The four
 * dictionaries filled by the strategy-list load are the state that the selection handler and the
 * execute button read afterwards. The IsExecuting flag blocks both the execute and cancel buttons
 * until job creation finishes.
 */
using FuncUtility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace IxriVex {
    public partial class FrmCoinTrendFollow : ControlLibs.BaseForm {
        /// <summary>
        /// Display list for cboPloy, keyed by PloyID as a string, plus a placeholder under key "0"
        /// that is always added first after a clear.
        /// </summary>
        private Dictionary<String, String> PloyListDict = new Dictionary<string, string>();
        /// <summary>
        /// This dictionary and the two below share PloyListDict's keys but never hold the "0"
        /// placeholder, so a key lookup here tells a real strategy from the placeholder.
        /// </summary>
        private Dictionary<String, String> PloyEqualCoinDist = new Dictionary<string, string>();
        private Dictionary<String, String> PloyCoinDist = new Dictionary<string, string>();
        private Dictionary<String, String> PloyJsonDist = new Dictionary<string, string>();

        /// <summary>
        /// Set on the UI thread just before the worker starts and cleared by ExecuteFollowPloy on
        /// every exit path, including its catch.
        /// </summary>
        private bool IsExecuting = false;

        private System.Timers.Timer timer = new System.Timers.Timer();

        public FrmCoinTrendFollow() {
            InitializeComponent();
        }

        private void FrmCoinTrendFollow_Load(object sender, EventArgs e) {
            // Exchanges are bound synchronously here, while the purchased-strategy list waits for
            // the timer, so the form can appear before any network call is made.
            BindApiCode();

            // System.Timers.Timer fires on a thread-pool thread about one second after Load.
            // It fires only once, so the purchased list loads once automatically; later loads come
            // from the reload button.
            timer.AutoReset = false;
            timer.Enabled = true;
            timer.Interval = 1000;
            timer.Elapsed += Timer_Elapsed;
        }
        /// <summary>
        /// 绑定交易所
        /// </summary>
        private void BindApiCode() {
            var list = new DataProcess.CoinsApi().GetList("high");
            // Placeholder exchange with an empty ApiCode; cboApiCode_SelectedIndexChanged and
            // btnExecute_Click both treat an empty code as "nothing chosen".
            Entity.CoinsApiInfo defaultValue = new Entity.CoinsApiInfo() {
                ApiCode = "",
                ApiName = DataProcess.BaseProcess.LocalizeString("选择交易所"),
            };
            Entity.CoinsApiInfo value = defaultValue;
            DataProcess.BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", list, defaultValue, value);
            // Called directly so that the account box is filled for whichever exchange is selected
            // once filling ends, which at first is the placeholder.
            cboApiCode_SelectedIndexChanged(null, null);
        }

        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            // BindPloy does only quick checks on this pool thread and starts its own thread for
            // the HTTP request.
            BindPloy();
            timer.Enabled = false;
        }

        private void BindPloy() {
            //判断是否连接
            if (!DataProcess.BaseProcess.ServerConnected) {
                DataProcess.BaseProcess.Msg("还没有连接上软件服务器，请稍后再试");
                return;
            }
            // A missing token or machine code means the software is not registered: the saved
            // binding is reset to empty values and the UI message loop is ended.
            var info1 = DataProcess.BaseProcess.GetAccessToken();
            if (info1.TokenString == "" || info1.MachineCode == "") {
                DataProcess.BaseProcess.SaveAccessToken(new Entity.SoftBindInfo("", "", 0));
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("您还没有注册软件"));

                CloseClient();
                return;
            }
            //提示
            ChangeReloadEnableStatus(false);

            //查询ploy list
            System.Threading.Thread bindPloyListThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(BindPloyList)) {
                IsBackground = true
            };
            // The reload button stays disabled from here until BindPloyList ends, so a second
            // click cannot start a parallel load into the same dictionaries.
            bindPloyListThread.Start(info1.TokenString);
        }

        /// <summary>
        /// Keeps the four dictionaries in step; every path that refills PloyListDict clears all
        /// four first.
        /// </summary>
        private void ClearDict() {
            PloyListDict.Clear();
            PloyEqualCoinDist.Clear();
            PloyCoinDist.Clear();
            PloyJsonDist.Clear();
        }

        /// <summary>
        /// Runs on a background thread with the token string as its argument. Every outcome leaves
        /// exactly one display list in cboPloy: the placeholder plus the matching strategies on
        /// success, or a single "0" entry carrying an error text otherwise.
        /// </summary>
        private void BindPloyList(object obj) {
            try {
                Dictionary<string, string> list = new Dictionary<string, string>();
                list.Add("0", "正在查询中...");

                // Redraws the combo box from the dictionary's current contents before the clear
                // below empties it for this load.
                InitPloyDropList(PloyListDict);
                ClearDict();

                string tokenString = (string)obj;

                //查询
                string url = DataProcess.BaseProcess.BaseDomain + "/m/data/GetPloyFollowRecord.aspx?token=" + tokenString + "&time=" + FuncUtility.Utils.Unix_TimeStamp(DateTime.UtcNow);
                // The token and a Unix timestamp go in the query string; a null or empty reply is
                // handled as a network failure below.
                string r = DataProcess.HttpWebRequestUtils.Request(url, "GET", "", Encoding.UTF8);
                if (r != null && r != "") {
                    try {
                        JObject jResult = JObject.Parse(r);
                        // Only ret "0" counts as success; any other value shows the server's
                        // message field as the sole entry.
                        if (jResult["ret"].ToString() == "0") {
                            PloyListDict.Add("0", "请选择已购策略跟随");
                            foreach (var c1 in jResult["list"].Children()) {
                                long PloyID = FuncUtility.Utils.GetLong(c1["PloyID"].ToString());
                                string PloyName = FuncUtility.Utils.SafeString(c1["PloyName"].ToString());
                                string EqualCoin = FuncUtility.Utils.SafeString(c1["EqualCoin"].ToString());
                                string CoinList = FuncUtility.Utils.SafeString(c1["CoinList"].ToString());
                                string PloyJson = FuncUtility.Utils.SafeString(c1["PloyJson"].ToString());
                                int PloyType = FuncUtility.Utils.GetInt(c1["PloyType"].ToString());
                                // Entries without a positive PloyID or with a PloyType other than
                                // 2 are skipped. For example, a list with IDs 5 (type 2) and 6
                                // (type 1) shows only strategy 5.
                                if (PloyID > 0 && PloyType == 2) {
                                    // A PloyID repeated in the reply makes Add throw; the catch
                                    // below then replaces the whole list with the network-failure
                                    // entry.
                                    PloyListDict.Add(PloyID.ToString(), PloyName);
                                    PloyEqualCoinDist.Add(PloyID.ToString(), EqualCoin);
                                    PloyCoinDist.Add(PloyID.ToString(), CoinList);
                                    PloyJsonDist.Add(PloyID.ToString(), PloyJson);
                                }
                            }
                            // The combo box is refilled only after the loop, so a parse error
                            // part-way through never leaves a half-filled list on screen.
                            InitPloyDropList(PloyListDict);
                        }
                        else {
                            ClearDict();

                            PloyListDict.Add("0", "错误：" + jResult["message"].ToString());
                            InitPloyDropList(PloyListDict);
                        }
                    }
                    catch {
                        // Reached when the reply is not valid JSON or lacks a field such as ret,
                        // list or message.
                        ClearDict();

                        PloyListDict.Add("0", "查询已购策略失败，错误：网络故障");
                        InitPloyDropList(PloyListDict);
                    }
                }
                else {
                    ClearDict();

                    PloyListDict.Add("0", "查询已购策略失败，错误：网络故障");
                    InitPloyDropList(PloyListDict);
                }
            }
            catch(Exception) {
                // Catches failures outside the JSON parsing, for example in the request or in
                // building the URL.
                ClearDict();

                PloyListDict.Add("0", "查询已购策略失败，错误：网络故障");
                InitPloyDropList(PloyListDict);
            }

            // Runs after every branch, since each catch handles its own error, so the reload
            // button always comes back.
            ChangeReloadEnableStatus(true);
        }
        private delegate void QueryingPloyListCallBack();
        /// <summary>
        /// 填充列表
        /// </summary>
        private void InitPloyDropList(Dictionary<String, String> list) {
            // When called from a worker thread it re-invokes itself on the UI thread with Invoke,
            // which blocks the caller until the combo box is refilled, so the worker cannot change
            // the dictionary while it is being enumerated.
            try {
                //显示
                if (this.InvokeRequired) {
                    InitPloyDropListCallBack infpn = new InitPloyDropListCallBack(InitPloyDropList);
                    this.Invoke(infpn, new object[] { list });
                }
                else {
                    cboPloy.Items.Clear();

                    // Items are boxed KeyValuePair values, so Value is shown and
                    // cboPloy_SelectedIndexChanged and btnExecute_Click unbox SelectedItem back to
                    // a KeyValuePair.
                    cboPloy.DisplayMember = "Value";
                    cboPloy.ValueMember = "Key";
                    foreach (var c1 in list) {
                        cboPloy.Items.Add(c1);
                    }

                    if (list.Count > 0) {
                        // Selecting index 0 picks the first entry enumerated, which is the "0"
                        // placeholder or error entry, and raises cboPloy_SelectedIndexChanged on
                        // the UI thread.
                        cboPloy.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception) {

            }
        }
        private delegate void InitPloyDropListCallBack(Dictionary<String, String> list);
        /// <summary>
        /// 改变重新加载按钮的状态
        /// </summary>
        /// <param name="enable"></param>
        private void ChangeReloadEnableStatus(bool enable) {
            // Same marshalling pattern as InitPloyDropList; exceptions, for example from a form
            // that is already closed, are swallowed.
            try {
                //显示
                if (this.InvokeRequired) {
                    ChangeReloadEnableStatusCallBack infpn = new ChangeReloadEnableStatusCallBack(ChangeReloadEnableStatus);
                    this.Invoke(infpn, new object[] { enable });
                }
                else {
                    btnReloadList.Enabled = enable;
                }
            }
            catch {

            }
        }
        private delegate void ChangeReloadEnableStatusCallBack(bool enable);


        #region 事件
        private void btnReloadList_Click(object sender, EventArgs e) {
            BindPloy();
        }

        /// <summary>
        /// Opens the user's followed-strategy page in the default browser after the demo,
        /// registration and token checks pass.
        /// </summary>
        private void btnVeiwPloy_Click(object sender, EventArgs e) {
            if (DataProcess.BaseProcess.IsDemoVersion) {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("当前为模拟演示版"));
                return;
            }

            //判断是否连接
            if (!DataProcess.BaseProcess.IsRegisted) {
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("您尚未注册软件，无法查看"));
                return;
            }

            var info1 = DataProcess.BaseProcess.GetAccessToken();
            if (info1.TokenString == "" || info1.MachineCode == "") {
                DataProcess.BaseProcess.SaveAccessToken(new Entity.SoftBindInfo("", "", 0));
                DataProcess.BaseProcess.Msg(DataProcess.BaseProcess.LocalizeString("您还没有注册软件"));

                CloseClient();
                return;
            }
            string token = info1.TokenString;
            // Only one trailing "|" is removed, for example "abc|" becomes "abc", so the payload
            // below has exactly one separator before the timestamp.
            if (token.EndsWith("|")) {
                token = token.Substring(0, token.Length - 1);
            }

            long unix_time = FuncUtility.Utils.Unix_TimeStamp(DateTime.UtcNow);
            // The plaintext is "token|seconds", and the same seconds value also goes out
            // unencrypted as ts, so the server can compare the two.
            string data = FuncUtility.RSAHelper.EncryptByPublicKey(token + "|" + unix_time, DataProcess.BaseProcess.TALLETORPublicKey);
            // Both the target page path and the Base64-like ciphertext are URL-encoded so that
            // characters such as "/", "+" and "=" survive the query string.
            string querystring = "url=" + System.Web.HttpUtility.UrlEncode("../../RemoteControl/MyFollowPloyList.aspx", System.Text.Encoding.UTF8) + "&ts=" + unix_time + "&data=" + System.Web.HttpUtility.UrlEncode(data, System.Text.Encoding.UTF8);
            System.Diagnostics.Process.Start(DataProcess.BaseProcess.BaseDomain + "/m/data/UserAuth.aspx?" + querystring);
        }

        /// <summary>
        /// Application.ExitThread ends the message loop of the UI thread, closing its forms; from a
        /// worker thread the call is first marshalled over.
        /// </summary>
        private void CloseClient() {
            try {
                if (this.InvokeRequired) {
                    CloseClientCallBack infpn = new CloseClientCallBack(CloseClient);
                    this.Invoke(infpn, new object[] { });
                }
                else {
                    Application.ExitThread();
                }
            }
            catch {

            }
        }
        private delegate void CloseClientCallBack();

        private void cboPloy_SelectedIndexChanged(object sender, EventArgs e) {
            var item = (KeyValuePair<String, String>)cboPloy.SelectedItem;
            long PloyID = FuncUtility.Utils.GetLong(item.Key);
            // The placeholder "0" is never in PloyEqualCoinDist, so selecting it leaves both
            // labels showing the previous strategy's text.
            if (PloyEqualCoinDist.ContainsKey(item.Key)) {
                String EqualCoin = PloyEqualCoinDist[item.Key];
                if (PloyID > 0) {
                    lblPloyDesc.Text = "适用计价币：" + EqualCoin + ";请确保您有相应余额";
                    lblEqualCoin.Text = EqualCoin;
                }

            }
        }
        //选交易所
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e) {
            // Runs for the placeholder too; its empty ApiCode leaves the account list null below.
            string ApiCode = ((Entity.CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;

            var account = new DataProcess.CoinsAccount();
            Entity.CoinsAccountInfo[] list = null;
            Entity.CoinsAccountInfo value = null;
            if (ApiCode != "") {
                list = account.GetList(ApiCode);
            }

            Entity.CoinsAccountInfo defaultValue = new Entity.CoinsAccountInfo() {
                ID = 0,
                AccountName = DataProcess.BaseProcess.LocalizeString("选择账户"),
            };
            // value is never assigned before this check, so the account box always starts on the
            // "select account" placeholder with ID 0.
            if (value == null) {
                value = defaultValue;
            }

            DataProcess.BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", list, defaultValue, value);
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            // Cancelling is refused while the worker runs, because closing the form would not stop
            // the job-creation thread.
            if (IsExecuting) {
                DataProcess.BaseProcess.Msg("请在执行操作，请稍等...");
                return;
            }
            // Setting DialogResult on a form shown modally closes it.
            DialogResult = DialogResult.Cancel;
        }

        private void btnExecute_Click(object sender, EventArgs e) {
            // Checks run in display order, each focusing the failing control. Placeholder choices
            // (PloyID 0, empty ApiCode, account ID 0) are rejected just like an empty selection.
            if (IsExecuting) {
                DataProcess.BaseProcess.Msg("请在执行操作，请稍等...");
                return;
            }

            if (cboPloy.SelectedItem == null) {
                DataProcess.BaseProcess.Msg("请选择策略");
                return;
            }
            var item = (KeyValuePair<String, String>)cboPloy.SelectedItem;
            long PloyID = FuncUtility.Utils.GetLong(item.Key);
            if (PloyID <= 0) {
                DataProcess.BaseProcess.Msg("请选择策略");
                return;
            }
            if (cboApiCode.SelectedItem == null) {
                DataProcess.BaseProcess.Msg("请选择交易所");
                cboApiCode.Focus();
                return;
            }
            if (cboAccount.SelectedItem == null) {
                DataProcess.BaseProcess.Msg("请选择账户");
                cboAccount.Focus();
                return;
            }
            string ApiCode = ((Entity.CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            long AccountID = ((Entity.CoinsAccountInfo)cboAccount.SelectedItem).ID;
            if (ApiCode == "") {
                DataProcess.BaseProcess.Msg("请选择交易所");
                cboApiCode.Focus();
                return;
            }
            if (AccountID <= 0) {
                DataProcess.BaseProcess.Msg("请选择账户");
                cboAccount.Focus();
                return;
            }
            // Text that does not parse to a positive amount is rejected; only the amount typed
            // here becomes each new job's BuyAmt.
            decimal BuyAmt = FuncUtility.Utils.GetDecimal(txtBuyAmt.Text);
            if (BuyAmt <= 0) {
                DataProcess.BaseProcess.Msg("请输入买入金额");
                txtBuyAmt.Focus();
                return;
            }

            try {
                // These lookups throw KeyNotFoundException if the lists were reloaded without this
                // ID; the catch below shows the message and leaves IsExecuting false.
                String EqualCoin = PloyEqualCoinDist[PloyID.ToString()];

                String CoinList = PloyCoinDist[PloyID.ToString()];

                String PloyJson = PloyJsonDist[PloyID.ToString()];
                
                // Set before the thread starts so that a second click cannot slip in between.
                IsExecuting = true;

                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ExecuteFollowPloy)) {
                    IsBackground = true
                };
                // The order here is a contract with ExecuteFollowPloy, which reads the same seven
                // slots by index; numbers travel as strings and are parsed back there.
                string[] param = new string[] {
                    EqualCoin,
                    CoinList,
                    PloyJson,
                    ApiCode,
                    AccountID+"",
                    BuyAmt+"",
                    PloyID+"",
                };
                thread.Start(param);
            }
            catch (Exception ex) {
                DataProcess.BaseProcess.Msg("错误：" + ex.Message);
                IsExecuting = false;
            }
        }

        /// <summary>
        /// Applies one strategy template to every coin in the strategy's list on this worker
        /// thread. Exceptions are not rolled back: jobs added or retargeted before an error stay,
        /// and the notice only reports the failure.
        /// </summary>
        private void ExecuteFollowPloy(object obj) {
            try {
                var lst = (string[])obj;
                // A wrong-sized array skips all work but still reports completion below.
                if (lst.Length == 7) {
                    //计价币
                    string EqualCoin = lst[0];
                    //币种
                    string CoinList = lst[1];
                    //模板
                    string PloyJson = lst[2];
                    //交易所
                    string ApiCode = lst[3];
                    //帐户
                    long AccountID = FuncUtility.Utils.GetLong(lst[4]);
                    //买入金额
                    decimal BuyAmt = FuncUtility.Utils.GetDecimal(lst[5]);
                    //策略ID
                    long PloyID = FuncUtility.Utils.GetLong(lst[6]);

                    //解析模板
                    var JsonHelper = new System.Web.Script.Serialization.JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
                    // MaxJsonLength is raised to Int32.MaxValue so that a large template is not
                    // refused by the serializer's default length limit.
                    Entity.CoinsTrendTemplateInfo tpl = (Entity.CoinsTrendTemplateInfo)JsonHelper.Deserialize(PloyJson, typeof(Entity.CoinsTrendTemplateInfo));

                    //解析币种
                    string[] arrCoinList = CoinList.Split(',');

                    //正在操作
                    DataProcess.CoinsPrice coinsDal = new DataProcess.CoinsPrice();
                    DataProcess.CoinsTrend jobDal = new DataProcess.CoinsTrend();
                    int numerOfConfig = 0;
                    UpdateNotice("提示：开始设置跟随策略");
                    // Each entry is trimmed and upper-cased, so "btc, eth" with EqualCoin "USDT"
                    // looks up "BTCUSDT" and "ETHUSDT". An empty CoinList still yields one empty
                    // entry, which looks up EqualCoin alone.
                    for (int index = 0; index < arrCoinList.Length; index++) {
                        String Coins = arrCoinList[index].Trim().ToUpper();
                        //判断是否存在这个交易对
                        var priceEntity = coinsDal.GetItem(ApiCode, (Coins + EqualCoin).ToUpper());
                        // A pair the exchange has no price record for (ID not positive) is skipped
                        // silently, without a progress update.
                        if (priceEntity.ID > 0) {
                            // An existing job for the same exchange, account and pair is only
                            // switched to this PloyID; its other settings and its BuyAmt are left
                            // unchanged.
                            if (jobDal.IsExisted(ApiCode, AccountID, Coins, EqualCoin)) {
                                //设置PloyID
                                if (jobDal.SetPloyID(ApiCode, AccountID, Coins, EqualCoin, PloyID)) {
                                    numerOfConfig++;
                                }
                            }
                            else {
                                //添加
                                Entity.CoinsTrendInfo model = new Entity.CoinsTrendInfo();
                                //规则参数
                                model.ApiCode = ApiCode;//string
                                model.AccountID = AccountID; //long
                                model.CoinsName = Coins.ToUpper(); //string
                                model.EqualCoinName = EqualCoin.ToUpper(); //string
                                // BuyAmt comes from the form, while every rule parameter below is
                                // copied from the strategy template.
                                model.BuyAmt = BuyAmt;
                                model.SellPercentLimit = tpl.SellPercentLimit; //decimal

                                model.ReinforceRate = tpl.ReinforceRate; //decimal
                                model.ReinforcePercent = tpl.ReinforcePercent; //decimal
                                model.ReinforcePercentBack = tpl.ReinforcePercentBack; //decimal
                                model.ReinforceTimes = tpl.ReinforceTimes; //int
                                model.DropPercent = tpl.DropPercent; //decimal

                                model.DepthType = tpl.DepthType; //int
                                model.CheckAmt = tpl.CheckAmt; //int
                                model.ReinforceType = tpl.ReinforceType; //int
                                model.ReinforceSale = tpl.ReinforceSale; //int
                                model.KlineType = tpl.KlineType; //int

                                model.CancelExpireLen = tpl.CancelExpireLen; //int
                                model.CancelPartialType = tpl.CancelPartialType; //int
                                model.ReinforceFeeType = tpl.ReinforceFeeType; //int
                                model.ReinforceConfigJson = tpl.ReinforceConfigJson;

                                model.SellPercentBack = tpl.SellPercentBack; //decimal
                                model.SellPercentEnabled = tpl.SellPercentEnabled;// int;

                                model.BuyIndicators = tpl.BuyIndicators;
                                model.SellIndicators = tpl.SellIndicators;
                                model.BuyIndicatorAmt = tpl.BuyIndicatorAmt;
                                model.SellIndicatorAmt = tpl.SellIndicatorAmt;

                                model.MarketOrderEnabled = tpl.MarketOrderEnabled;

                                model.PloyID = PloyID+"";
                                // New jobs are stored with Status 1 and the PloyID as a string.
                                model.Status = 1;

                                if (jobDal.Add(model)) {
                                    numerOfConfig++;
                                }
                            }
                            // The count covers only successful adds or updates, while the total is
                            // the full coin list. For example, with three coins, one unknown pair
                            // and one failed add, the notice reads 【1/3】.
                            UpdateNotice("提示：设置进度【" + numerOfConfig + "/" + arrCoinList.Length + "】");
                        }
                    }
                }

                UpdateNotice("提示：跟随策略配置完成");
                IsExecuting = false;
            }
            catch {
                // Any exception, from deserializing, a lookup or a store call, ends the loop at
                // that coin.
                UpdateNotice("提示：跟随策略配置时发生错误");
                IsExecuting = false;
            }
        }

        /// <summary>
        /// Notices from the worker thread reach lblNotice through a synchronous Invoke, so they
        /// appear in the order they are sent.
        /// </summary>
        private void UpdateNotice(String notice) {
            try {
                if (this.InvokeRequired) {
                    UpdateNoticeCallBack unCallBack = new UpdateNoticeCallBack(UpdateNotice);
                    this.Invoke(unCallBack, new object[] { notice });
                }
                else {
                    lblNotice.Text = notice;
                }
            }
            catch {

            }
        }
        private delegate void UpdateNoticeCallBack(String notice);

        #endregion
    }
}
