/*
 * Runs an embedded HTTP server on HttpListener. Requests without an action get a read-only HTML
 * profit page. Requests with an action go to a signed JSON API that manages exchange accounts,
 * trading rules, rule templates, balances and reports. Init binds one prefix, starts the listener
 * and launches GetHttpRequest on a background thread, which blocks on GetContext and hands each
 * request to its own new thread. API calls must carry ts and sign query values whose RSA-decrypted
 * text matches the action, the timestamp and the MD5 of the body; the JSON body is then dispatched
 * by a chain of action string comparisons. Every path sets respContent, which is written out as
 * UTF-8 at the end of the worker thread.
 */
using System;
using System.Text;
using System.Net;
using System.Web;
using System.Web.Script.Serialization;
using DataProcess;
using FuncUtility;
using Entity;
using System.Threading;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;

namespace IxriVex
{
    /// <summary>
    /// HTTP通讯实例类
    /// </summary>
    public class HttpProvider
    {
        /// <summary>
        /// The one listener shared by Init and GetHttpRequest. It is assigned only in Init, so
        /// GetHttpRequest relies on Init having created and started it first; calling Init twice
        /// replaces the reference while the earlier loop thread keeps using whatever it reads on
        /// its next GetContext call.
        /// </summary>
        static HttpListener httpRequest;

        /// <summary>
        /// Set to true when the accept loop thread begins and to false when Init fails. It is
        /// public so other code can read whether the server came up. Nothing in the shown code sets
        /// it back to false once the loop is running.
        /// </summary>
        public static bool WebServerRunning = false;

        /// <summary>
        /// 初始化端口等信息
        /// </summary>
        /// <param name="ip">绑定的IP地址</param>
        /// <param name="port">绑定的端口号</param>
        public static void Init(string ip, int port)
        {
            // Any failure while building the prefix or starting the listener, such as the address
            // being in use or not permitted, is caught here. It is logged through
            // BaseProcess.DebugLog and leaves WebServerRunning false; no exception reaches the
            // caller, so callers must read the flag to learn the outcome.
            try
            {
                
                httpRequest = new HttpListener();
                httpRequest.Prefixes.Add("http://" + ip + ":" + port + "/");
                httpRequest.Start();

                // The accept loop runs on its own thread because GetContext blocks. IsBackground
                // lets the process exit without waiting for this loop, which never returns by
                // itself.
                Thread newthread = new Thread(new ThreadStart(GetHttpRequest));
                newthread.IsBackground = true;
                newthread.Start();
                
            }
            catch (Exception ex)
            {
                WebServerRunning = false;
                BaseProcess.DebugLog("Start WebServer Error:" + ex.Message);
            }
        }

        /// <summary>
        /// 开启线程，监听http请求
        /// </summary>
        public static void GetHttpRequest()
        {
            // The flag is raised here, on the loop thread, not in Init, so for a short time after
            // Init returns it may still read false even though the listener has started.
            WebServerRunning = true;

            // The loop has no exit condition. An exception thrown by GetContext itself sits
            // outside the try below and ends this thread, after which no more requests are
            // accepted.
            while (true)
            {
                // Blocks until a request arrives. The context is then handed to a fresh worker
                // thread, so a slow handler does not hold up accepting the next request.
                HttpListenerContext requestContext = httpRequest.GetContext();
                try
                {
                    // Each request runs on its own newly created thread, so handlers can run at
                    // the same time and call the same data classes concurrently; no locking is
                    // done in this file.
                    Thread newThread = new Thread(new ParameterizedThreadStart((reecontext) => {
                        HttpListenerContext context = (HttpListenerContext)reecontext;

                        // An action read from the query string is URL-decoded once more. An empty
                        // or missing action selects the HTML page branch; any other value enters
                        // the signed API branch. ts is parsed with Utils.GetInt, and sign is kept
                        // as sent, for the signature check.
                        string action = HttpUtility.UrlDecode(Utils.SafeString(context.Request.QueryString["action"]));
                        long ts = Utils.GetInt(context.Request.QueryString["ts"]);
                        string sign = Utils.SafeString(context.Request.QueryString["sign"]);

                        // The status is 200 for every outcome the handler reaches; success or
                        // failure is reported only through the "ret" code inside the body. The
                        // CORS header lets pages from any origin read the replies.
                        context.Response.StatusCode = 200;
                        context.Response.Headers.Add("Access-Control-Allow-Origin", "*");
                        context.Response.ContentType = "application/json";
                        
                        requestContext.Response.ContentEncoding = Encoding.UTF8;

                        // Default reply. It stays in place when a signed request names an action
                        // that matches none of the branches below, because each branch only
                        // overwrites respContent when its name matches.
                        string respContent = "{\"ret\":100,\"error\":\"unknown action\"}";

                        // Outer guard. Any exception escaping the page code or the API code,
                        // including a failure while decrypting the signature, becomes a ret 102
                        // JSON reply instead of ending the worker thread.
                        try
                        {

                        // No action: build the HTML profit summary. This branch needs no signature
                        // and no request body.
                        if (action == null || action == "")
                        {
                            // linkName and linkUrl are filled by GetODMString through ref
                            // parameters, alongside the returned synccode; any that come back
                            // empty are given defaults further down before being placed in the
                            // page.
                            string linkName = "";
                            string linkUrl = "";
                            ///生成统一授权URL代码
                            string synccode = BaseProcess.GetODMString(ref linkName, ref linkUrl);

                            // The access token string is '|'-separated. Only when it has at least
                            // five fields are field 0 (used as uid) and field 1 (the account
                            // string) taken; otherwise both stay empty, which later leaves the
                            // link without a uid and the title without a name.
                            string[] aTokenArr = BaseProcess.GetAccessToken().TokenString.Split(new char[] { '|' });
                            string AccountStr = "";
                            string uid = "";
                            if (aTokenArr.Length >= 5)
                            {
                                uid = aTokenArr[0];
                                AccountStr = aTokenArr[1];

                            }
                            
                            // Masks the account string for display. Only accounts longer than 8
                            // characters are shown: the first four and last four characters are
                            // kept and every character between them becomes '*'. Example:
                            // "abcdefghij" (10 characters) becomes "abcd**ghij". Accounts of 8
                            // characters or fewer leave AccountView empty, so the page title shows
                            // no account name at all.
                            string AccountView = "";

                            if (AccountStr.Length > 8)
                            {
                                for (int i = 0; i < AccountStr.Length; i++)
                                {
                                    if (i < 4)
                                    {
                                        AccountView += AccountStr[i].ToString();
                                    }
                                    else if (i >= AccountStr.Length - 4)
                                    {
                                        AccountView += AccountStr[i].ToString();
                                    }
                                    else
                                    {
                                        AccountView += "*";
                                    }
                                }
                            }


                            if (linkUrl == "") { linkUrl = "http://portal.example/"; }
                            if (uid != "")
                            {
                                if (linkUrl.EndsWith("/"))
                                {
                                    linkUrl += "?uid=" + uid;
                                }
                                else
                                {
                                    linkUrl += "/?uid=" + uid;
                                }
                            }
                            if (synccode == "") { synccode = "TALLETOR"; }
                            if (linkName == "") { linkName = "销售客服：salesdesk01或salesdesk02"; }

                            // Overrides the JSON content type set earlier, since this branch
                            // returns a web page.
                            context.Response.ContentType = "text/html";
                            // Each public report item becomes one table row with four cells in the
                            // same order as the header columns: settlement coin, date, profit and
                            // bill count. Values are joined into the markup as they are, with no
                            // HTML encoding.
                            ProfitsReportItemInfo[] list = HttpDataService.GetPublicProfitReport();
                            string ProfitDatas = "";
                            for (int i = 0; i < list.Length; i++)
                            {
                                ProfitDatas += "<tr>";
                                ProfitDatas += "<td>" + list[i].EqualCoinName + "</td>";
                                ProfitDatas += "<td>" + list[i].DateString + "</td>";
                                ProfitDatas += "<td>" + list[i].ProfitsAmt + "</td>";
                                ProfitDatas += "<td>" + list[i].BillCount + "</td>";
                                ProfitDatas += "</tr>";
                            }

                            // Fixed page template with {{...}} placeholders filled in below.
                            // {{AccountName}} appears in both the title and the heading, so the
                            // masked account is shown twice.
                            respContent = "<!DOCTYPE html><html lang=\"zh - CN\"><head>" +
                                    "<title>{{AccountName}}收益查询</title>" +
                                    "	<meta charset=\"UTF-8\"/>" +
                                    "	<meta http-equiv=\"X-UA-Compatible\" content=\"IE=Edge\"/>" +
                                    "	<meta name=\"viewport\" content=\"width=device-width,minimum-scale=1,user-scalable=no,maximum-scale=1,initial-scale=1\" />" +
                                    "	<meta name=\"apple-mobile-web-app-capable\" content=\"yes\" />" +
                                    "	<meta name=\"apple-mobile-web-app-status-bar-style\" content=\"black\" />" +
                                    "	<meta name=\"format-detection\" content=\"telephone=no\" />" +
                                    "	<style type=\"text/css\">" +
                                    "		body {" +
                                    "			font-size:12px;" +
                                    "			margin:0 auto !important;" +
                                    "			max-width:640px;min-width:320px;" +
                                    "			background: #fff !important;" +
                                    "			overflow-x: hidden;" +
                                    "			padding:5px;" +
                                    "		}" +
                                    "		.main {" +
                                    "			border:1px solid #ccc;" +
                                    "		}" +
                                    "		.ptitle {" +
                                    "			width:100%;" +
                                    "			height:50px;" +
                                    "			line-height:50px;" +
                                    "			text-align:center;" +
                                    "			border-bottom:1px dashed #ccc;" +
                                    "		}" +
                                    "		.pgrid {" +
                                    "			width:100%;" +
                                    "			height:auto;" +
                                    "		}" +
                                    "		.pgrid table {" +
                                    "			width:100%;" +
                                    "			text-align:center;" +
                                    "		}" +
                                    "		.pgrid table th {" +
                                    "			border-bottom:1px dashed #ccc;" +
                                    "			height:20px;" +
                                    "		}" +
                                    "		.pgrid table td {" +
                                    "			border-bottom:1px dashed #ccc;" +
                                    "			height:20px;" +
                                    "		}" +
                                    "		.pfoot {" +
                                    "			width:100%;" +
                                    "			height:40px;" +
                                    "			line-height:20px;" +
                                    "			text-align:center;" +
                                    "		}" +
                                    "	</style></head><body>" +
                                    " 	<div class=\"main\">" +
                                    "		<div class=\"ptitle\">{{AccountName}}近一周收益</div>" +
                                    "		<div class=\"pgrid\">" +
                                    "			<table>" +
                                    "				<thead>" +
                                    "					<th>结算币</th> " +
                                    "					<th>日期</th> " +
                                    "					<th>利润</th> " +
                                    "					<th>出单数</th> " +
                                    "				</thead>" +
                                    "				<tbody>" +
                                    "					{{ProfitData}}" +
                                    "				</tbody>" +
                                    "			</table>" +
                                    "		</div>" +
                                    "		<div class=\"pfoot\">" +
                                    "			收益数据来自：<a href=\"{{SiteURL}}\">{{SiteName}}</a>" +
                                    "			<br/>" +
                                    "			{{SalesPerson}}" +
                                    "		</div>" +
                                    "	</div>" +
                                    "</body></html>";

                            // Replace substitutes every occurrence of each placeholder. If a
                            // substituted value itself contains a later placeholder's text, that
                            // text is replaced too, because the replacements run in this order on
                            // the growing string.
                            respContent = respContent
                                .Replace("{{AccountName}}", AccountView)
                                .Replace("{{ProfitData}}", ProfitDatas)
                                .Replace("{{SiteURL}}", linkUrl)
                                .Replace("{{SiteName}}", synccode)
                                .Replace("{{SalesPerson}}", linkName);

                        }
                        else
                        {
                            // API branch. The whole body is read into memory first, because the
                            // same text is both hashed for the signature check and later parsed as
                            // JSON.
                            byte[] buffer;

                            using (MemoryStream bodyStream = new MemoryStream())
                            {
                                // The input stream is copied and then closed; the body can be read
                                // only once, so everything after this works from buffer.
                                Stream xstream = context.Request.InputStream;
                                xstream.CopyTo(bodyStream);
                                xstream.Close();
                                xstream.Dispose();
                                buffer = bodyStream.ToArray();
                            }
                
                            // The body is decoded as UTF-8 whatever charset the request declares.
                            // Its MD5 is part of the signed text, so a client must hash exactly
                            // the same body it sends.
                            string reqcont = Encoding.UTF8.GetString(buffer, 0, buffer.Length);
                            string md5code = Utils.MD5(reqcont);

                            // Configuration is read fresh on each request, so changes to the keys
                            // take effect on the next call without restarting the listener.
                            BaseConfigInfo configInfo = new BaseConfig().GetItem();

                            // With no PubliceKey configured, every API call is refused with ret
                            // 101; the HTML page branch is unaffected by this setting.
                            if (configInfo.PubliceKey != null && configInfo.PubliceKey != "")
                            {
                                // The text the signature must decrypt to, e.g. action "profit", ts
                                // 1234 and body MD5 m give "action=profit&ts=1234&md5=m". ts is
                                // written as the parsed number, so a ts that fails to parse takes
                                // part in the check as that parsed value.
                                string signOrigin = "action=" + action + "&ts=" + ts + "&md5=" + md5code;

                                // The sign query value is decrypted with the configured PrivateKey
                                // and must equal signOrigin character for character. A sign that
                                // cannot be decrypted throws, and the outer guard turns that into
                                // ret 102.
                                string signRemote = RSAHelper.DecryptByPrivateKey(sign, configInfo.PrivateKey);

                                // A sign older or newer than five minutes by this PC's clock is refused, so a captured request cannot be replayed later
                                if (signOrigin == signRemote && Math.Abs(Utils.Unix_TimeStamp(DateTime.UtcNow) - ts) <= 300)
                                {
                                    JObject parameters = null;
                                    try
                                    {
                                        // Every signed action, including those that read no
                                        // parameters, needs a body that parses as a JSON object;
                                        // anything else throws here and the inner catch answers
                                        // ret 102.
                                        parameters = JObject.Parse(reqcont);
                                    
                                        // The action checks are separate if statements rather than
                                        // an else-if chain; since the names are all distinct, at
                                        // most one branch matches and sets respContent.
                                        if (action == "test")
                                        {
                                            // test checks the caller's MemberID against field 0 of
                                            // the local token. Codes: 103 when MemberID is
                                            // missing, 104 when there is no token or machine code
                                            // or the token has fewer than two fields, 105 on
                                            // mismatch, 0 on success.
                                            if (parameters["MemberID"] != null)
                                            {
                                                SoftBindInfo bindInfo = BaseProcess.GetAccessToken();
                                                if (bindInfo.TokenString != "" && bindInfo.MachineCode != "")
                                                {
                                                    string[] tokens = bindInfo.TokenString.Split(new char[] { '|' });
                                                    if (tokens.Length >= 2)
                                                    {
                                                        // Exact, case-sensitive comparison of the token text
                                                        // with field 0; a numeric JSON MemberID compares by
                                                        // its digits.
                                                        if (parameters["MemberID"].ToString() == tokens[0])
                                                        {
                                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"success\"}";
                                                        }
                                                        else
                                                        {
                                                            respContent = "{\"ret\":105,\"error\":\"member id not correct\"}";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        respContent = "{\"ret\":104,\"error\":\"bad accesstoken(client)\"}";
                                                    }
                                                }
                                                else
                                                {
                                                    respContent = "{\"ret\":104,\"error\":\"unregistered user\"}";
                                                }
                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":103,\"error\":\"invalid data\"}";
                                            }
                                        }

                                        if (action == "profit")
                                        {
                                            // profit returns the full profit report together with
                                            // VersionCode, the configuration version as a number.
                                            ProfitReportInfo[] report = HttpDataService.GetProfitReport();

                                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                                            // MaxJsonLength is raised to int.MaxValue so large
                                            // lists are not rejected by the serializer's default
                                            // length limit. Every branch builds its own
                                            // serializer, so each one repeats this setting.
                                            serializer.MaxJsonLength = int.MaxValue;

                                            // The configuration version goes through Utils.GetInt
                                            // and is inserted into the reply as a bare JSON
                                            // number, not a string.
                                            int verCode = Utils.GetInt(DataProcess.Config.GetConfigVersion());
                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"success\",\"data\":" + serializer.Serialize(report) + ",\"VersionCode\":" + verCode + "}";

                                        }
                                        if (action == "coins_list")
                                        {
                                            // coins_list, api_list, hft_list and tpl_list each
                                            // return a whole table as "data"; the empty, zero and
                                            // false arguments passed to GetList are the only
                                            // filters used.
                                            CoinsPriceInfo[] list = new CoinsPrice().GetList();
                                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                                            serializer.MaxJsonLength = int.MaxValue;
                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"success\",\"data\":" + serializer.Serialize(list) + "}";

                                        }
                                        if (action == "api_list")
                                        {
                                            CoinsApiInfo[] list = new CoinsApi().GetList("");
                                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                                            serializer.MaxJsonLength = int.MaxValue;
                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"success\",\"data\":" + serializer.Serialize(list) + "}";
                                        }
                                        if (action == "hft_list")
                                        {
                                            CoinsRuleInfo[] list = new CoinsRule().GetList("", 0,false,"");
                                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                                            serializer.MaxJsonLength = int.MaxValue;
                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"success\",\"data\":" + serializer.Serialize(list) + "}";
                                        }
                                        if (action == "tpl_list")
                                        {
                                            CoinsRuleTemplateInfo[] list = new CoinsRuleTemplate().GetList("");
                                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                                            serializer.MaxJsonLength = int.MaxValue;
                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"success\",\"data\":" + serializer.Serialize(list) + "}";
                                        }
                                        // hft_switchtpl needs both RuleIDS and TemplateID; 401
                                        // when either is missing. TemplateID is parsed as a long,
                                        // and RuleIDS is passed on as its raw JSON text. On
                                        // failure, the message returned by the service through ref
                                        // msg goes back in a ret 402 error.
                                        if (action == "hft_switchtpl")
                                        {
                                            if (parameters["RuleIDS"] != null && parameters["TemplateID"] != null)
                                            {
                                                string msg = "";
                                                if (HttpDataService.SwitchHFTByTemplateID(
                                                    Utils.GetLong(parameters["TemplateID"].ToString()),
                                                    parameters["RuleIDS"].ToString(),
                                                    ref msg
                                                    ))
                                                {
                                                    respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"success\"}";
                                                }
                                                else
                                                {
                                                    respContent = "{\"ret\":402,\"error\":\"" + msg + "\"}";
                                                }
                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":401,\"error\":\"rule ids or templateid is numm\"}";
                                            }
                                        }
                                        // hft_add applies one Rule object as the template for
                                        // every "BASE/QUOTE" entry in Symbols, creating one rule
                                        // per pair; 403 when either key is missing.
                                        if (action == "hft_add")
                                        {
                                            if (parameters["Rule"] != null && parameters["Symbols"] != null)
                                            {
                                                JavaScriptSerializer serializer = new JavaScriptSerializer();
                                                serializer.MaxJsonLength = int.MaxValue;
                                                CoinsRule rule = new CoinsRule();
                                                int successCount = 0;
                                                int existedCount = 0;
                                                CoinsRuleInfo ruleTemplate = (CoinsRuleInfo)serializer.Deserialize(parameters["Rule"].ToString(), typeof(CoinsRuleInfo));
                                                string[] coinsList = null;

                                                ArrayList symbols = new ArrayList();
                                                // Symbols is iterated as a JSON array and each
                                                // element's text is collected, then copied into a
                                                // string array for the loop below.
                                                foreach (JToken token in parameters["Symbols"])
                                                {
                                                    symbols.Add(token.ToString());
                                                }

                                                coinsList = (string[])symbols.ToArray(typeof(string));

                                                foreach (string coinsNames in coinsList)
                                                {
                                                    // Only entries that split into exactly two parts on
                                                    // '/' are used; "btc/usdt" gives CoinsName "BTC" and
                                                    // EqualCoinName "USDT". Entries like "BTC" or
                                                    // "A/B/C" are skipped and counted in neither total.
                                                    string[] Coins = coinsNames.Split(new char[] { '/' });
                                                    if (Coins.Length == 2)
                                                    {
                                                        CoinsRuleInfo coinsrule = ruleTemplate;
                                                        coinsrule.CoinsName = Coins[0].ToUpper();
                                                        coinsrule.EqualCoinName = Coins[1].ToUpper();

                                                        // A pair counts as a duplicate when a rule with the
                                                        // same ApiCode, AccountID, CoinsName and
                                                        // EqualCoinName already exists. Duplicates increase
                                                        // existedCount; an Add that returns false increases
                                                        // neither count.
                                                        if (!rule.IsExisted(coinsrule.ApiCode, coinsrule.AccountID, coinsrule.CoinsName, coinsrule.EqualCoinName))
                                                        {
                                                            if (rule.Add(coinsrule))
                                                            {
                                                                successCount += 1;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            existedCount += 1;
                                                        }
                                                    }
                                                }
                                                // The message is built from the two counts as {0}
                                                // and {1}, e.g. 3 added and 1 duplicate. The reply
                                                // is ret 0 even when nothing was added.
                                                string msg = BaseProcess.LocalizeString("成功添加{0}支，忽略重复币{1}支", new object[] { successCount, existedCount });
                                                respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"" + msg + "\"}";
                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":403,\"error\":\"invalid para\"}";
                                            }

                                        }
                                        // hft_edit applies the submitted rule settings to the
                                        // stored rule with the given ID. The coin names, ApiCode
                                        // and AccountID are copied back from the stored record, so
                                        // an edit cannot move a rule to another pair, exchange or
                                        // account. 403 when Rule or ID is missing.
                                        if (action == "hft_edit")
                                        {
                                            if (parameters["Rule"] != null && parameters["ID"] != null)
                                            {
                                                JavaScriptSerializer serializer = new JavaScriptSerializer();
                                                serializer.MaxJsonLength = int.MaxValue;
                                                CoinsRuleInfo ruleTemplate = (CoinsRuleInfo)serializer.Deserialize(parameters["Rule"].ToString(), typeof(CoinsRuleInfo));
                                                long ruleID = Utils.GetLong(parameters["ID"].ToString());

                                                ruleTemplate.ID = ruleID;

                                                CoinsRule rule = new CoinsRule();

                                                CoinsRuleInfo coinsRuleInfo = rule.GetItem(ruleID);
                                                // GetItem's result counts as found only when its ID
                                                // is positive: 405 when not found, 404 when Update
                                                // then returns false.
                                                if (coinsRuleInfo.ID > 0)
                                                {
                                                    ruleTemplate.CoinsName = coinsRuleInfo.CoinsName;
                                                    ruleTemplate.ApiCode = coinsRuleInfo.ApiCode;
                                                    ruleTemplate.EqualCoinName = coinsRuleInfo.EqualCoinName;
                                                    ruleTemplate.AccountID = coinsRuleInfo.AccountID;

                                                    if (rule.Update(ruleTemplate))
                                                    {
                                                        respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"修改成功\"}";
                                                    }
                                                    else
                                                    {

                                                        respContent = "{\"ret\":404,\"error\":\"edit failed, record not found\"}";
                                                    }
                                                }
                                                else
                                                {
                                                    respContent = "{\"ret\":405,\"error\":\"record not found\"}";
                                                }

                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":403,\"error\":\"invalid para\"}";
                                            }

                                        }
                                        // hft_delete takes IDS as one comma-separated string. If
                                        // the IDS key is absent, parameters["IDS"] is null and
                                        // calling ToString on it throws, so the reply is ret 102
                                        // from the inner catch; the same holds for hft_run,
                                        // hft_init and hft_pause.
                                        if (action == "hft_delete")
                                        {
                                            string[] IDS = Utils.SafeString(parameters["IDS"].ToString()).Split(new char[] { ',' });
                                            int retCount = 0;
                                            CoinsRule rule = new CoinsRule();

                                            for (int i = 0; i < IDS.Length; i++)
                                            {
                                                // Entries whose parsed value is not positive are
                                                // skipped, so only positive ids are looked up.
                                                long ruleid = Utils.GetLong(IDS[i]);
                                                if (ruleid > 0)
                                                {
                                                    CoinsRuleInfo coinsRuleInfo = rule.GetItem(ruleid);
                                                    // The && short-circuits, so Delete runs only for
                                                    // rules in Status 0. Example: IDS "4,9" where rule 4
                                                    // has Status 0 and rule 9 has Status 1 deletes only
                                                    // rule 4 and reports a count of 1.
                                                    if (coinsRuleInfo.Status == 0 && rule.Delete(coinsRuleInfo.ID))
                                                    {
                                                        retCount += 1;
                                                    }
                                                }
                                            }
                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"成功删除[" + retCount + "]条，仅限未开始状态\"}";
                                        }
                                        // hft_run moves each listed rule from Status 0 to Status
                                        // 1; rules in any other status are left as they are and
                                        // not counted.
                                        if (action == "hft_run")
                                        {
                                            string[] IDS = Utils.SafeString(parameters["IDS"].ToString()).Split(new char[] { ',' });
                                            int retCount = 0;
                                            CoinsRule rule = new CoinsRule();

                                            for (int i = 0; i < IDS.Length; i++)
                                            {
                                                long ruleid = Utils.GetLong(IDS[i]);
                                                if (ruleid > 0)
                                                {
                                                    CoinsRuleInfo coinsRuleInfo = rule.GetItem(ruleid);
                                                    if (coinsRuleInfo.Status == 0 && rule.SetStatus(coinsRuleInfo.ID, 1))
                                                    {
                                                        retCount += 1;
                                                    }
                                                }
                                            }
                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"成功执行[" + retCount + "]条，仅限未开始状态\"}";
                                        }
                                        // hft_init resets each listed rule that exists. LoopStop 0
                                        // selects ResetAll and any other value selects
                                        // ResetAllNotLoop. Unlike delete, run and pause, the only
                                        // check is that the record exists; its status is not
                                        // tested.
                                        if (action == "hft_init")
                                        {
                                            string[] IDS = Utils.SafeString(parameters["IDS"].ToString()).Split(new char[] { ',' });
                                            int retCount = 0;
                                            CoinsRule rule = new CoinsRule();

                                            for (int i = 0; i < IDS.Length; i++)
                                            {
                                                long ruleid = Utils.GetLong(IDS[i]);
                                                if (ruleid > 0)
                                                {
                                                    CoinsRuleInfo coinsRuleInfo = rule.GetItem(ruleid);
                                                    if (coinsRuleInfo.ID > 0)
                                                    {
                                                        bool initRet = false;

                                                        if (coinsRuleInfo.LoopStop == 0)
                                                        {
                                                            initRet = rule.ResetAll(coinsRuleInfo.ID);

                                                        }
                                                        else
                                                        {
                                                            initRet = rule.ResetAllNotLoop(coinsRuleInfo.ID);
                                                        }
                                                        if (initRet)
                                                        {
                                                            retCount += 1;
                                                        }
                                                    }
                                                }
                                            }
                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"成功初始化[" + retCount + "]条，仅限未开始状态\"}";
                                        }

                                        // hft_pause moves each listed rule from Status 1 back to
                                        // Status 0; only rules currently in Status 1 are changed
                                        // and counted.
                                        if (action == "hft_pause")
                                        {
                                            string[] IDS = Utils.SafeString(parameters["IDS"].ToString()).Split(new char[] { ',' });
                                            int retCount = 0;
                                            CoinsRule rule = new CoinsRule();

                                            for (int i = 0; i < IDS.Length; i++)
                                            {
                                                long ruleid = Utils.GetLong(IDS[i]);
                                                if (ruleid > 0)
                                                {
                                                    CoinsRuleInfo coinsRuleInfo = rule.GetItem(ruleid);
                                                    if (coinsRuleInfo.Status == 1 && rule.SetStatus(coinsRuleInfo.ID, 0))
                                                    {
                                                        retCount += 1;
                                                    }
                                                }
                                            }
                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"成功暂停[" + retCount + "]条，仅限待买入状态\"}";
                                        }
                                        // account_list blanks ApiSecret on every item in the
                                        // returned array before serializing, so this reply does
                                        // not carry the secrets.
                                        if (action == "account_list")
                                        {
                                            CoinsAccountInfo[] list = new CoinsAccount().GetList();
                                            for (int i = 0; i < list.Length; i++)
                                            {
                                                list[i].ApiSecret = "";
                                            }
                                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                                            serializer.MaxJsonLength = int.MaxValue;
                                            respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"success\",\"data\":" + serializer.Serialize(list) + "}";

                                        }
                                        // account_add. The checks run in order and each one
                                        // overwrites msgerr, so only the last failing check's
                                        // message is returned; e.g. missing both ApiCode and
                                        // ApiSecret reports the ApiSecret message. A missing
                                        // "Account" key makes ToString throw, giving ret 102.
                                        if (action == "account_add")
                                        {
                                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                                            serializer.MaxJsonLength = int.MaxValue;
                                            CoinsAccountInfo account = (CoinsAccountInfo)serializer.Deserialize(parameters["Account"].ToString(), typeof(CoinsAccountInfo));

                                            string msgerr = "";
                                            if (account.ApiCode == null || account.ApiCode == "") { msgerr = "请选择交易所"; }
                                            if (account.AccountName == null || account.AccountName == "") { msgerr = "请填写账户名称"; }
                                            if (account.ApiKey == null || account.ApiKey == "") { msgerr = "请填写ApiKey"; }
                                            if (account.ApiSecret == null || account.ApiSecret == "") { msgerr = "请填写ApiSecret"; }

                                            account.CreateTime = DateTime.Now;


                                            CoinsAccount cA = new CoinsAccount();

                                            // The limit per exchange is VIPLevel + 1: VIP 0 allows
                                            // one account per ApiCode and VIP 2 allows three. When
                                            // the count already equals or exceeds it, this message
                                            // replaces any earlier validation message.
                                            int accountCount = cA.CountApiAccount(account.ApiCode);

                                            SoftBindInfo bindInfo = BaseProcess.GetAccessToken();
                                            int accountMax = bindInfo.VIPLevel + 1;
                                            if (accountCount >= accountMax)
                                            {
                                                msgerr = "会员等级：VIP" + bindInfo.VIPLevel+"，最多在当前交易所绑定[" + accountMax.ToString() + "]个账户";
                                            }

                                            // The account is added only when no message was set.
                                            // On success the full account list is returned under
                                            // "list"; 501 when Add returns false, 500 with the
                                            // message otherwise.
                                            if (msgerr == "")
                                            {
                                                if (cA.Add(account))
                                                {
                                                    CoinsAccountInfo[] list = cA.GetList();
                                                    respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"操作成功\",\"list\":" + serializer.Serialize(list) + "}";
                                                }
                                                else
                                                {
                                                    respContent = "{\"ret\":501,\"error\":\"系统故障，绑定API失败\"}";
                                                }
                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":500,\"error\":\"" + msgerr + "\"}";
                                            }

                                        }
                                        // account_update runs the same checks except ApiSecret. An
                                        // empty ApiSecret means keep the stored secret: it is
                                        // copied from the existing record with the same ID when
                                        // that record exists.
                                        if (action == "account_update")
                                        {
                                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                                            serializer.MaxJsonLength = int.MaxValue;
                                            CoinsAccountInfo account = (CoinsAccountInfo)serializer.Deserialize(parameters["Account"].ToString(), typeof(CoinsAccountInfo));

                                            string msgerr = "";
                                            if (account.ApiCode == null || account.ApiCode == "") { msgerr = "请选择交易所"; }
                                            if (account.AccountName == null || account.AccountName == "") { msgerr = "请填写账户名称"; }
                                            if (account.ApiKey == null || account.ApiKey == "") { msgerr = "请填写ApiKey"; }

                                            // CreateTime is also set to the current time on
                                            // update, so it reflects the time of the latest save.
                                            account.CreateTime = DateTime.Now;
                                            CoinsAccount cA = new CoinsAccount();
                                            if (msgerr == "")
                                            {
                                                if (account.ApiSecret == null || account.ApiSecret == "")
                                                {
                                                    CoinsAccountInfo oldc = cA.GetItem(account.ID);
                                                    if (oldc.ID > 0)
                                                    {
                                                        account.ApiSecret = oldc.ApiSecret;
                                                    }
                                                }

                                                if (cA.Update(account))
                                                {
                                                    CoinsAccountInfo[] list = cA.GetList();
                                                    respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"操作成功\",\"list\":" + serializer.Serialize(list) + "}";
                                                }
                                                else
                                                {
                                                    respContent = "{\"ret\":501,\"error\":\"系统故障，绑定API失败\"}";
                                                }
                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":500,\"error\":\"" + msgerr + "\"}";
                                            }

                                        }
                                        // account_delete is refused with ret 500 while any rule
                                        // still belongs to the account. A failed Delete answers
                                        // ret 0 with a non-empty error text, so clients must check
                                        // error as well as ret to detect it.
                                        if (action == "account_delete")
                                        {
                                            long accountid = Utils.GetLong(parameters["ID"].ToString());

                                            CoinsAccount cA = new CoinsAccount();
                                            if (cA.HasRule(accountid))
                                            {
                                                respContent = "{\"ret\":500,\"error\":\"当前账户下有交易规则\"}";
                                            }
                                            else
                                            {
                                                if (cA.Delete(accountid))
                                                {
                                                    CoinsAccountInfo[] list = cA.GetList();
                                                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                                                    serializer.MaxJsonLength = int.MaxValue;

                                                    respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"删除成功\",\"list\":" + serializer.Serialize(list) + "}";

                                                }
                                                else
                                                {
                                                    respContent = "{\"ret\":0,\"error\":\"删除失败，发生系统故障\"}";
                                                }
                                            }

                                        }

                                        // thft_add saves a new rule template and returns the whole
                                        // template list: 601 when Rule is missing, 602 when Add
                                        // returns false.
                                        if (action == "thft_add")
                                        {
                                            if (parameters["Rule"] != null)
                                            {
                                                JavaScriptSerializer serializer = new JavaScriptSerializer();
                                                serializer.MaxJsonLength = int.MaxValue;
                                                CoinsRuleTemplate rule = new CoinsRuleTemplate();

                                                CoinsRuleTemplateInfo ruleTemplate = (CoinsRuleTemplateInfo)serializer.Deserialize(parameters["Rule"].ToString(), typeof(CoinsRuleTemplateInfo));

                                                if (rule.Add(ruleTemplate))
                                                {
                                                    CoinsRuleTemplateInfo[] list = rule.GetList("");
                                                    respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"操作成功\",\"list\":" + serializer.Serialize(list) + "}";
                                                }
                                                else
                                                {
                                                    respContent = "{\"ret\":602,\"error\":\"操作系统，发生了系统故障\"}";
                                                }
                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":601,\"error\":\"invalid para\"}";
                                            }

                                        }
                                        // thft_edit requires Rule and ID. The ID from the request
                                        // overrides any ID inside the deserialized template, so
                                        // the record named by ID is the one updated.
                                        if (action == "thft_edit")
                                        {
                                            if (parameters["Rule"] != null && parameters["ID"] != null)
                                            {
                                                JavaScriptSerializer serializer = new JavaScriptSerializer();
                                                serializer.MaxJsonLength = int.MaxValue;
                                                CoinsRuleTemplate rule = new CoinsRuleTemplate();

                                                CoinsRuleTemplateInfo ruleTemplate = (CoinsRuleTemplateInfo)serializer.Deserialize(parameters["Rule"].ToString(), typeof(CoinsRuleTemplateInfo));
                                                ruleTemplate.ID = Utils.GetLong(parameters["ID"].ToString());

                                                if (rule.Update(ruleTemplate))
                                                {
                                                    CoinsRuleTemplateInfo[] list = rule.GetList("");
                                                    respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"操作成功\",\"list\":" + serializer.Serialize(list) + "}";
                                                }
                                                else
                                                {
                                                    respContent = "{\"ret\":602,\"error\":\"操作系统，发生了系统故障\"}";
                                                }
                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":601,\"error\":\"invalid para\"}";
                                            }

                                        }
                                        // thft_delete removes the template with the given ID and,
                                        // on success, returns the remaining template list; 601
                                        // when ID is missing, 602 when Delete returns false.
                                        if (action == "thft_delete")
                                        {
                                            if (parameters["ID"] != null)
                                            {
                                                long ruleid = Utils.GetLong(parameters["ID"].ToString());

                                                CoinsRuleTemplate rule = new CoinsRuleTemplate();


                                                if (rule.Delete(ruleid))
                                                {
                                                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                                                    serializer.MaxJsonLength = int.MaxValue;

                                                    CoinsRuleTemplateInfo[] list = rule.GetList("");
                                                    respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"操作成功\",\"list\":" + serializer.Serialize(list) + "}";
                                                }
                                                else
                                                {
                                                    respContent = "{\"ret\":602,\"error\":\"操作系统，发生了系统故障\"}";
                                                }
                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":601,\"error\":\"invalid para\"}";
                                            }

                                        }

                                        // query_balance requires ApiCode, AccountID and SearchKey,
                                        // but the exchange is taken from the stored account's
                                        // ApiCode, so the ApiCode sent only needs to be present.
                                        // 702 when the account does not exist.
                                        if (action == "query_balance")
                                        {
                                            if (parameters["ApiCode"] != null && parameters["AccountID"] != null && parameters["SearchKey"] != null)
                                            {

                                                long accountID = Utils.GetLong(parameters["AccountID"].ToString());
                                                string searchKey = Utils.SafeString(parameters["SearchKey"].ToString());

                                                CoinsAccount rule = new CoinsAccount();
                                                CoinsAccountInfo accountInfo = rule.GetItem(accountID);
                                                if (accountInfo.ID > 0)
                                                {
                                                    string apiCode = accountInfo.ApiCode;
                                                    string message = "查询失败";

                                                    CoinsBalanceInfo[] balanceList = null;
                                                    CoinsPriceInfo[] priceList = null;

                                                    // Chooses the exchange helper by ApiCode. The first
                                                    // six codes also fetch a price list; the later codes
                                                    // fetch balances only and leave priceList null,
                                                    // which is passed on as is to RuleUtils. An unknown
                                                    // code leaves balanceList null and sets message,
                                                    // giving ret 703.
                                                    if (apiCode == "hb")
                                                    {
                                                        balanceList = HBUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                        priceList = HBUtils.GetSymbols();
                                                    }
                                                    else if (apiCode == "lx")
                                                    {
                                                        balanceList = LXUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                        priceList = LXUtils.GetSymbols();
                                                    }
                                                    else if (apiCode == "fc")
                                                    {
                                                        balanceList = FCUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                        priceList = FCUtils.GetSymbols();
                                                    }
                                                    else if (apiCode == "ba")
                                                    {
                                                        balanceList = BAUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                        priceList = BAUtils.GetSymbols();
                                                    }
                                                    else if (apiCode == "zb")
                                                    {
                                                        balanceList = ZBUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                        priceList = ZBUtils.GetSymbols();
                                                    }
                                                    else if (apiCode == "ok")
                                                    {
                                                        balanceList = OKUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                        priceList = OKUtils.GetSymbols();
                                                    }
                                                    else if (apiCode == "okc")
                                                    {
                                                        balanceList = OKCUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                    }
                                                    else if (apiCode == "oku")
                                                    {
                                                        balanceList = OKUUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                    }
                                                    else if (apiCode == "oks")
                                                    {
                                                        balanceList = OKSUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                    }
                                                    else if (apiCode == "bgs")
                                                    {
                                                        balanceList = BGSUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                    }
                                                    else if (apiCode == "okp")
                                                    {
                                                        balanceList = OKPUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                    }
                                                    else if (apiCode == "bgu")
                                                    {
                                                        balanceList = BGUUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                    }
                                                    else if (apiCode == "hbc")
                                                    {
                                                        balanceList = HBCUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                    }
                                                    else if (apiCode == "hbs")
                                                    {
                                                        balanceList = HBSUtils.GetBalanceListForAmonnt(searchKey, accountInfo, ref message);
                                                    }
                                                    else
                                                    {
                                                        message = "未知交易所";
                                                    }
                                                    // A null balance list means the helper failed; its
                                                    // message, returned through ref, is sent back in a
                                                    // ret 703 error.
                                                    if (balanceList != null)
                                                    {
                                                        decimal totalusdt = 0;
                                                        decimal totalfiat = 0;
                                                        decimal availfiat = 0;

                                                        for (int i = 0; i < balanceList.Length; i++)
                                                        {
                                                            // For each coin, free plus locked balance is valued
                                                            // in USDT through the price list and rounded to 4
                                                            // places. That USDT value is then divided by the
                                                            // ETH/USDT and BTC/USDT prices when they are
                                                            // positive, otherwise 0. Example: 200 USDT with an
                                                            // ETH price of 2000 gives 0.1 ETH.
                                                            balanceList[i].USDTBalance = Utils.RoundDecimal(RuleUtils.GetUSDTBalance(balanceList[i].CoinName.ToUpper(), (balanceList[i].FreeBalance + balanceList[i].LockedBalance), priceList), 4);
                                                            decimal ethusdtprice = RuleUtils.GetETHUSDTPrice(priceList);
                                                            decimal btcusdtprice = RuleUtils.GetBTCUSDTPrice(priceList);
                                                             
                                                            if (ethusdtprice > 0)
                                                            {
                                                                balanceList[i].ETHBalance = Utils.RoundDecimal(balanceList[i].USDTBalance / ethusdtprice,4);
                                                            }
                                                            else
                                                            {
                                                                balanceList[i].ETHBalance = 0;
                                                            }
                                                            if (btcusdtprice > 0)
                                                            {
                                                                balanceList[i].BTCBalance = Utils.RoundDecimal(balanceList[i].USDTBalance / btcusdtprice,4);
                                                            }
                                                            else
                                                            {
                                                                balanceList[i].BTCBalance = 0;
                                                            }

                                                            // Running totals: totalusdt sums USDTBalance,
                                                            // totalfiat sums ETHBalance and availfiat sums
                                                            // BTCBalance across all coins returned.
                                                            totalusdt += balanceList[i].USDTBalance;
                                                            totalfiat += balanceList[i].ETHBalance;
                                                            availfiat += balanceList[i].BTCBalance;

                                                        }
                                                        // The totals are joined into one text line prefixed
                                                        // with "≈"; the decimals are formatted with the
                                                        // current culture, so the separator can vary by
                                                        // machine.
                                                        string TotalSummarize = "≈" + totalusdt + "USDT; " + totalfiat + "ETH; " + availfiat + "BTC";


                                                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                                                        serializer.MaxJsonLength = int.MaxValue;

                                                        respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"操作成功\",\"list\":" + serializer.Serialize(balanceList) + ",\"total\":\"" + TotalSummarize + "\"}";

                                                    }
                                                    else
                                                    {
                                                        respContent = "{\"ret\":703,\"error\":\"错误：" + message + "\"}";
                                                    }
                                                }
                                                else
                                                {

                                                    respContent = "{\"ret\":702,\"error\":\"账户不存在\"}";
                                                }

                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":701,\"error\":\"invalid para\"}";
                                            }

                                        }

                                        // query_record needs all six keys; 801 when any is
                                        // missing. A BillType of 0 is replaced by 1 before the
                                        // lookup, so 0 cannot be used as a filter value.
                                        if (action == "query_record")
                                        {
                                            if (parameters["ApiCode"] != null && parameters["AccountID"] != null && parameters["BillType"] != null && parameters["StartTime"] != null && parameters["EndTime"] != null && parameters["SearchKey"] != null)
                                            {

                                                string apiCode = Utils.SafeString(parameters["ApiCode"].ToString());
                                                long accountID = Utils.GetLong(parameters["AccountID"].ToString());
                                                int billType = Utils.GetInt(parameters["BillType"].ToString());
                                                DateTime startTime = Utils.GetDateTimeFromString(parameters["StartTime"].ToString());
                                                DateTime endTime = Utils.GetDateTimeFromString(parameters["EndTime"].ToString());
                                                string searchKey = Utils.SafeString(parameters["SearchKey"].ToString());
                                                if (billType == 0) { billType = 1; }
                                                CoinsRecord rule = new CoinsRecord();
                                                CoinsRecordInfo[] list = rule.GetList(billType, apiCode, accountID, searchKey, startTime, endTime);
                                                JavaScriptSerializer serializer = new JavaScriptSerializer();
                                                serializer.MaxJsonLength = int.MaxValue;
                                                respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"操作成功\",\"list\":" + serializer.Serialize(list) + "}";

                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":801,\"error\":\"invalid para\"}";
                                            }

                                        }

                                        // query_report builds a per-coin, per-day profit table
                                        // followed by one total row for each coin; 801 when any of
                                        // the four keys is missing.
                                        if (action == "query_report")
                                        {
                                            if (parameters["ApiCode"] != null && parameters["AccountID"] != null  && parameters["StartTime"] != null && parameters["EndTime"] != null )
                                            {

                                                string apiCode = Utils.SafeString(parameters["ApiCode"].ToString());
                                                long accountID = Utils.GetLong(parameters["AccountID"].ToString());
                                                DateTime startTime = Utils.GetDateTimeFromString(parameters["StartTime"].ToString());
                                                DateTime endTime = Utils.GetDateTimeFromString(parameters["EndTime"].ToString());
                                                // The range is widened to whole days: from 00:00:00
                                                // on the start day to 23:59:59 on the end day, so
                                                // partial times in the request are ignored.
                                                DateTime oldtime = new DateTime(startTime.Year, startTime.Month, startTime.Day, 0, 0, 0);
                                                DateTime newtime = new DateTime(endTime.Year, endTime.Month, endTime.Day, 23, 59, 59);

                                                CoinsRecord rule = new CoinsRecord();
                                                CoinsRecordInfo[] list = rule.GetList( apiCode, accountID, "", oldtime, newtime);


                                                // The case-insensitive Hashtable collects each
                                                // distinct grouping coin once: EqualCoinName when
                                                // LeverageType is 0, CoinsName otherwise. Its
                                                // enumeration order is unspecified, so the order of
                                                // coins in the report is not fixed.
                                                Hashtable table = new Hashtable(StringComparer.CurrentCultureIgnoreCase);
                                                for (int i = 0; i < list.Length; i++)
                                                {
                                                    if (list[i].LeverageType == 0)
                                                    {
                                                        if (!table.ContainsKey(list[i].EqualCoinName))
                                                        {
                                                            table.Add(list[i].EqualCoinName, list[i].EqualCoinName);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (!table.ContainsKey(list[i].CoinsName))
                                                        {
                                                            table.Add(list[i].CoinsName, list[i].CoinsName);
                                                        }
                                                    }
                                                }

                                                ArrayList eqList = new ArrayList();

                                                foreach (DictionaryEntry de in table)
                                                {
                                                    eqList.Add((string)de.Value);
                                                }


                                                ArrayList repList = new ArrayList();



                                                // Adding 5 seconds turns the 23:59:59 end into a
                                                // whole number of days before rounding. Example:
                                                // start and end on the same day give 1 day plus
                                                // about 4 seconds, so TotalDays is about 1.00005 and
                                                // days is 1; three calendar days give 3.
                                                TimeSpan ts1 = newtime.AddSeconds(5) - oldtime;
                                                int days = Convert.ToInt32(ts1.TotalDays);
                                                string[] equalList = (string[])eqList.ToArray(typeof(string));
                                                for ( int k=0;k<equalList.Length;k++)
                                                {
                                                    decimal t = 0;
                                                    int t2=0;

                                                    // Days are walked backward from the end day: i = 0
                                                    // is the end day and i = days - 1 is the start day.
                                                    // Each day's window runs from its midnight up to,
                                                    // but not including, the next midnight.
                                                    for (int i = 0; i < days; i++)
                                                    {
                                                        DateTime curtime = newtime.AddDays(0-i);
                                                        DateTime oldtime2 = new DateTime(curtime.Year, curtime.Month, curtime.Day, 0, 0, 0);
                                                        DateTime newtime2 = oldtime2.AddDays(1);

                                                        ProfitsReportItemInfo item = new ProfitsReportItemInfo();
                                                        item.DateIndex = i;
                                                        item.EqualCoinName = equalList[k];
                                                        item.DateString = curtime.ToString("yyyy-MM-dd");
                                                        item.ProfitsAmt = 0;
                                                        item.BillCount = 0;
                                                        // A record counts toward a day when its grouping
                                                        // name (by the same LeverageType rule) matches
                                                        // case-insensitively, its CreateTime falls in that
                                                        // day's window, and its profit is nonzero. Records
                                                        // with zero profit are left out of both the sum and
                                                        // the bill count.
                                                        for (int j = 0; j < list.Length; j++)
                                                        {
                                                            if (list[j].LeverageType == 0)
                                                            {
                                                                if (list[j].EqualCoinName.ToLower() == equalList[k].ToLower() && list[j].CreateTime >= oldtime2 && list[j].CreateTime < newtime2 && list[j].ProfitsAmt != 0)
                                                                {
                                                                    item.ProfitsAmt += list[j].ProfitsAmt;
                                                                    item.BillCount += 1;
                                                                    t += list[j].ProfitsAmt;
                                                                    t2 += 1;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (list[j].CoinsName.ToLower() == equalList[k].ToLower() && list[j].CreateTime >= oldtime2 && list[j].CreateTime < newtime2 && list[j].ProfitsAmt != 0)
                                                                {
                                                                    item.ProfitsAmt += list[j].ProfitsAmt;
                                                                    item.BillCount += 1;
                                                                    t += list[j].ProfitsAmt;
                                                                    t2 += 1;
                                                                }
                                                            }
                                                        }
                                                        // One item is added for every coin on every day,
                                                        // including days with no matching records, so each
                                                        // coin has exactly days rows before its total.
                                                        repList.Add(item);
                                                    }

                                                    // Total row for the coin, added right after its
                                                    // daily rows. DateIndex k + 10000 keeps total rows
                                                    // apart from daily rows, whose DateIndex runs from 0
                                                    // to days - 1; DateString holds the localized total
                                                    // label instead of a date.
                                                    ProfitsReportItemInfo item2 = new ProfitsReportItemInfo();
                                                    item2.DateIndex = k + 10000;
                                                    item2.EqualCoinName = equalList[k];
                                                    item2.DateString = BaseProcess.LocalizeString("合计");
                                                    item2.ProfitsAmt = t;
                                                    item2.BillCount = t2;
                                                    repList.Add(item2);
                                                }

                                                ProfitsReportItemInfo[] repItems = (ProfitsReportItemInfo[])repList.ToArray(typeof(ProfitsReportItemInfo));
                                                
                                                JavaScriptSerializer serializer = new JavaScriptSerializer();
                                                serializer.MaxJsonLength = int.MaxValue;
                                                respContent = "{\"ret\":0,\"error\":\"\",\"msg\":\"操作成功\",\"list\":" + serializer.Serialize(repItems) + "}";

                                            }
                                            else
                                            {
                                                respContent = "{\"ret\":801,\"error\":\"invalid para\"}";
                                            }

                                        }

                                    }
                                    catch (Exception e1)
                                    {
                                        // Parse and handler exceptions become ret 102. CR, LF and
                                        // double quotes are removed from the message so the
                                        // hand-built JSON string stays well formed.
                                        respContent = "{\"ret\":102,\"error\":\"" + e1.Message.Replace("\r","").Replace("\n","").Replace("\"","") + "\"}";
                                    }

                                }
                                else
                                {
                                    // A signature mismatch and a timestamp outside the window both
                                    // give this reply, and both share ret 102 with the exception
                                    // replies, so the error text is what tells them apart.
                                    respContent = "{\"ret\":102,\"error\":\"invalid signature\"}";
                                }
                            }
                            else
                            {
                                // Reached only when no PubliceKey is configured.
                                respContent = "{\"ret\":101,\"error\":\"access denied\"}";
                            }

                        }
                        }
                        catch (Exception e2)
                        {
                            // Same cleanup of the message as the inner catch, applied to
                            // exceptions from the page branch, the body read and the signature
                            // step.
                            respContent = "{\"ret\":102,\"error\":\"" + e2.Message.Replace("\r", "").Replace("\n", "").Replace("\"", "") + "\"}";
                        }
                        try
                        {
                            // ContentLength64 is set to the UTF-8 byte length before writing, so
                            // multi-byte text such as Chinese messages is counted correctly.
                            // Closing the output stream completes the response; write errors, such
                            // as a client that has gone away, are swallowed.
                            byte[] buf = Encoding.UTF8.GetBytes(respContent);
                            context.Response.ContentLength64 = buf.Length;
                            Stream ostream = context.Response.OutputStream;
                            ostream.Write(buf, 0, buf.Length);
                            ostream.Close();
                        }
                        catch
                        {

                        }
                    }));

                    // The context is passed as the thread argument and read back as reecontext
                    // inside the worker.
                    newThread.Start(requestContext);
                }
                catch (Exception ex)
                {
                    // Reached when creating or starting the worker thread fails. The reply is
                    // written on the accept thread with status 500 and the raw exception message,
                    // and errors while writing are ignored so the accept loop continues with the
                    // next request.
                    try
                    {
                        requestContext.Response.StatusCode = 500;
                        requestContext.Response.ContentType = "application/text";
                        requestContext.Response.ContentEncoding = Encoding.UTF8;
                        byte[] buf = Encoding.UTF8.GetBytes("{\"ret\":500,\"error\":\"TALLETOR WebServer Error:" + ex.Message + "\"}");
                        requestContext.Response.ContentLength64 = buf.Length;
                        Stream ostream = requestContext.Response.OutputStream;
                        ostream.Write(buf, 0, buf.Length);
                        ostream.Close();
                    }
                    catch
                    {

                    }

                }
            }
        }
    }
}
