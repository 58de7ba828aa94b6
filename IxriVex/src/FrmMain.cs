/*
 * Runs the main MDI window of a trading client and the background loops that feed it. The
 * constructor hooks global error handlers, and Load builds the title, opens three working forms,
 * runs the agreement and registration dialogs, then starts worker threads. Two key-set loops
 * rebuild the wanted spot, futures and indicator keys from enabled database rows, and matching
 * data loops fill those keys in static BaseProcess dictionaries, with the spot pair and the
 * futures pair each sharing one static lock. Other loops sync exchange symbols, system config, the
 * clock, registration state, fee records and followed strategy templates; the last two wait for
 * ServerConnected. Workers change the UI only through Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Entity;
using ControlLibs;
using DataProcess;
using FuncUtility;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Web;
using System.Web.Script.Serialization;
using LocalizeUtils;

namespace IxriVex
{
	/// <summary>
	/// Apart from the designer fields, the class holds just the two static lock objects. Everything
	/// else the loops share lives in static BaseProcess members and in the static backtest fields
	/// of FrmBoard and FrmCoinsContract.
	/// </summary>
	public class FrmMain : BaseForm
	{

	    /// <summary>
	    /// Container for components created with it, such as tmdiDeskTop. Dispose releases it when
	    /// the form is disposed.
	    /// </summary>
	    private System.ComponentModel.IContainer components;
        /// <summary>
        /// Static so the spot price loop and the spot key rebuild share one lock.
        /// </summary>
        private static object SpotMarketDataLockHelper = new object();
        /// <summary>
        /// Shared by the futures price loop and the futures key rebuild.
        /// </summary>
        private static object FutureMarketDataLockHelper = new object();


        /// <summary>
        /// The ribbon holds the single tab rbTabBY, whose four panels group the buttons created in
        /// InitializeComponent. Each of those buttons has its Click handler wired there.
        /// </summary>
        private RibbonLib.Ribbon rbMain;
        private RibbonLib.RibbonTab rbTabBY;
        private RibbonLib.RibbonPanel rbpConfig;
        private RibbonLib.RibbonButton rbByConfig;
        private RibbonLib.RibbonPanel rbpByReport;
        private RibbonLib.RibbonButton rbbPriceRecord;
        /// <summary>
        /// Created with the components container, so Dispose releases it. InitializeComponent binds
        /// it to this form through its MDIForm property.
        /// </summary>
        private ControlLibs.TabbedMDIEx.TabbedMDI tmdiDeskTop;
        private RibbonLib.RibbonPanel rbpSoft;
        /// <summary>
        /// The only ribbon button changed at run time. Load hides it when GetODMString filled
        /// agentServiceQQ with a non-empty value.
        /// </summary>
        private RibbonLib.RibbonButton rbHelp;
        private RibbonLib.RibbonButton rbReg;
        private RibbonLib.RibbonPanel rpRank;
        private RibbonLib.RibbonButton rbBalance;
        private RibbonLib.RibbonButton rbbProfitsReport;
        private RibbonLib.RibbonButton rbAccountC;
        private RibbonLib.RibbonButton rbmkdata;
        private RibbonLib.RibbonButton rbTemplate;
        private RibbonLib.RibbonButton rbRobot;
        private RibbonLib.RibbonButton rbGoldx;
        private RibbonLib.RibbonButton rbCancelRecord;
        private RibbonLib.RibbonButton rbbackup;
        private RibbonLib.RibbonButton rbCoinfig;
        private ControlLibs.StatusStripEx.StatusStripEx statusStripEx1;
        /// <summary>
        /// Status notice label, starting with the placeholder text from InitializeComponent. Worker
        /// threads write it only through UpdateNotice, which moves the write onto the UI thread.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel sslNotice;
        private RibbonLib.RibbonButton rbFinance;
        private RibbonLib.RibbonButton rbPloyStore;

		#region 构造函数
		/// <summary>
		/// IsDemo is stored in the static BaseProcess.IsDemoVersion, which Load, rbReg_Click,
		/// rbFinance_Click and rbPloyStore_Click read. It picks the title suffix, whether the
		/// registration, fee upload and follow sync threads start, and where the status notice
		/// comes from.
		/// </summary>
		public FrmMain(bool IsDemo) 
		{
			// Must run first: it creates rbHelp and sslNotice, which Load writes, and it wires the
			// Load, FormClosing and KeyDown handlers.
			InitializeComponent();
            // The handlers are hooked before Load runs, so errors during startup already reach the
            // error dialog.
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(this.OnThreadException);
            // Covers exceptions raised on threads other than the UI thread. Each worker loop
            // catches inside its rounds, so this handler sees what escapes those try blocks, such
            // as a failure in the setup lines before a loop starts.
            System.AppDomain.CurrentDomain.UnhandledException += new System.UnhandledExceptionEventHandler(this.UnhandledExceptionFunction);
            // Set in the constructor because Load reads it immediately.
            BaseProcess.IsDemoVersion = IsDemo;
		}
		#endregion

		#region 界面加载
		/// <summary>
		/// Startup runs in a fixed order: shared statics, the title, the three working forms, the
		/// agreement and registration dialogs, the worker threads, and last the two flag files.
		/// Reordering lets threads read statics before they are set.
		/// </summary>
		private void FrmMain_Load(object sender, System.EventArgs e)
		{
		    // Network type and the stop-trade window are copied into statics before any worker
		    // thread starts reading them.
		    BaseConfigInfo baseConfig = (new BaseConfig()).GetItem();

            // NetworkType 0 makes UpdateSpotMarketData and UpdateFutureMarketData poll full price
            // rows. Any other value starts the depth clients and polls only kline or MA data.
            BaseProcess.NetworkType = baseConfig.NetworkType;
            // The stop-trade window is only stored here. None of the loops in this form read it.
            BaseProcess.StopTradeStartTime = baseConfig.StopTradeStartTime;
            BaseProcess.StopTradeEndTime = baseConfig.StopTradeEndTime;

            // Both start empty and are passed by ref to GetODMString, which may overwrite them.
            // Every later use checks them for null as well as for an empty string.
            string depositAgent = "";
            string agentServiceQQ = "";
            string odmString = BaseProcess.GetODMString(ref depositAgent, ref agentServiceQQ);


            // Edition suffix added to whichever title base is chosen below. It stays empty unless
            // the database type is sqlite.
            string softName = "";
            // With the sqlite database the title is marked as the free edition, and the quoted api
            // codes are passed to ClearApi as a ready-made SQL-style list.
            if (BaseProcess.GetDbType == "sqlite") 
            {
                softName = " 免费版";
				BaseProcess.ClearApi("'ba','bac','bgs','bgu'");
            }

            // A non-empty ODM string replaces the default title. Only then can a non-empty
            // agentServiceQQ replace BaseDomain for every later server call.
            if (odmString != null && odmString != "")
            {
                this.Text = odmString + softName;

                if (agentServiceQQ != null && agentServiceQQ != "")
                {
                    // The threads started further down all build their URLs from BaseDomain, and
                    // they start after this line, so none of them ever uses the previous domain.
                    // The help, chart, finance and ploy store buttons read it too.
                    BaseProcess.BaseDomain = agentServiceQQ;
                }
            }
            else
            {
                // The whole default title, including the site address, goes through LocalizeString
                // as one string, so a translation must match that exact text.
                this.Text = BaseProcess.LocalizeString("TALLETOR" + softName + "【第三方数字货币娱乐工具】【官网：" + "http://tradetool.example/" + "】");
            }

            // In the demo build, the presence of debugversion.dat shows the live label in the
            // title, and its content becomes the status notice further down.
            if (BaseProcess.IsDemoVersion)
            {
                if (File.Exists(Utils.GetMapPath("debugversion.dat")))
                {
                    // The title built so far is localized again together with the edition label,
                    // so an ODM title also passes through LocalizeString here.
                    this.Text = BaseProcess.LocalizeString(this.Text) + "--" + BaseProcess.LocalizeString("实战正式版");
                }
                else
                {
                    this.Text = BaseProcess.LocalizeString(this.Text) + "--" + BaseProcess.LocalizeString("模拟演示版");
                }
            }
            else
            {
                this.Text = BaseProcess.LocalizeString(this.Text) + "--" + BaseProcess.LocalizeString("实战正式版");
            }
            // Read once from config. CheckRegStatusThread sends the full version string to the
            // server, while the title shows the shortened form built below.
            string version = Config.GetConfigVersion();
            if (version.Length > 4)
            {
                version = version.Substring(4, version.Length - 4);
            }
            this.Text += "-- ver:" + version;

            // Title contact precedence: the agent string wins, then depositAgent from
            // GetODMString, and only when both are null or empty a localized sales line with two
            // contact arguments.
            string agentString = BaseProcess.GetAgtString();
            if (agentString != null && agentString != "")
            {
                this.Text += "    " + agentString;
            }
            else if (depositAgent != null && depositAgent != "")
            {
                this.Text += "    " + depositAgent;
            }
            else
            {
                this.Text += "    " + BaseProcess.LocalizeString("销售客服：{0}或{1}", "sales_contact01", "sales_contact02");
            }
            // Read once. Each of the three working forms below looks for its own comma-wrapped
            // name in this string.
            string multiScreenString = BaseProcess.GetMultiScreen();

            // First of the three working forms. Each form is created before its display mode is
            // chosen, so the choice only affects how it is shown.
            FrmTrend frmChild = new FrmTrend();
            // The multi-screen list is matched with the form name wrapped in commas, e.g.
            // ",FrmTrend,FrmBoard,". A listed form opens as its own maximized window, any other as
            // an MDI child.
            if (multiScreenString.IndexOf(",FrmTrend,") > -1)
            {
                frmChild.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                // Show without MdiParent makes it a separate top-level window beside the main
                // form, maximized on its own.
                frmChild.Show();
            }
            else
            {
                frmChild.MdiParent = this;
                // ShowMDI displays the form as a child inside this MDI container.
                ControlLibs.BaseForm.ShowMDI(frmChild);
            }

            // Same multi-screen rule as FrmTrend, keyed by ",FrmCoinsContract,".
            FrmCoinsContract frmCoinsContract = new FrmCoinsContract();
            if (multiScreenString.IndexOf(",FrmCoinsContract,") > -1)
            {
                frmCoinsContract.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                frmCoinsContract.Show();
            }
            else
            {
                frmCoinsContract.MdiParent = this;
                ControlLibs.BaseForm.ShowMDI(frmCoinsContract);
            }
            // Same multi-screen rule again, keyed by ",FrmBoard,".
            FrmBoard frChild = new FrmBoard();
            if (multiScreenString.IndexOf(",FrmBoard,") > -1)
            {
                frChild.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                frChild.Show();
            }
            else
            {
                frChild.MdiParent = this;
                ControlLibs.BaseForm.ShowMDI(frChild);
            }
            // ExitThread does not return from this method. The rest of Load still runs and starts
            // its threads, which are background threads and do not keep the process alive.
            if (!BaseProcess.IsAgreeSoft)
            {
                FrmAgreeMent frmAgreeMent = new FrmAgreeMent();
                // Any result other than OK, including closing the dialog by its title bar, ends
                // the UI message loop.
                if (frmAgreeMent.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    System.Windows.Forms.Application.ExitThread();
                }
            }
            

            if (agentServiceQQ != null && agentServiceQQ != "")
            {
                // rbHelp_Click would open the help page under BaseDomain, so the button is hidden
                // whenever an agent service value was supplied, whether or not it replaced
                // BaseDomain.
                rbHelp.Visible = false;
            }

            // Registration threads run only outside the demo build. IsRegisted is read again after
            // the register dialog instead of reusing the first result.
            if (!BaseProcess.IsDemoVersion)
            {
                if (BaseProcess.IsRegisted)
                {
                    // The registration check loop starts only for a client that is already
                    // registered at this point. It is the loop that sets ServerConnected, which
                    // the fee upload and follow sync loops wait on.
                    Thread t = new Thread(new ThreadStart(CheckRegStatusThread));
                    t.IsBackground = true;
                    t.Start();
                }
                else
                {
                    // Written before the modal register dialog opens, so the status strip already
                    // shows the unregistered state behind it.
                    UpdateNotice("未注册或未绑定账户");
                    FrmRegister frmRegister = new FrmRegister("");
                    // The dialog is opened with an empty default login account, unlike
                    // OpenReigster, which pre-fills one from the token.
                    if (frmRegister.ShowDialog() == DialogResult.OK)
                    {
                        // Declining this confirm keeps the client running. The second IsRegisted
                        // check below then decides whether the fee upload thread starts.
                        if (BaseProcess.Confirm(BaseProcess.LocalizeString("注册成功，请重新打开软件")))
                        {
                            System.Windows.Forms.Application.ExitThread();
                        }
                    }
                }

                if (BaseProcess.IsRegisted)
                {
                    // Fee upload runs only for a registered client outside the demo build. The
                    // thread still checks ServerConnected on each round before doing anything.
                    Thread tCheckoutFeeRecord = new Thread(new ThreadStart(UploadCheckoutFeeRecord));
                    tCheckoutFeeRecord.IsBackground = true;
                    tCheckoutFeeRecord.Start();
                }
            }
            else
            {
                if (File.Exists(Utils.GetMapPath("debugversion.dat")))
                {
                    // The file's text is shown as the status notice as it is, with no
                    // localization.
                    string content = BaseProcess.ReadStringFromFile(Utils.GetMapPath("debugversion.dat"));
                    UpdateNotice(content);
                }
                else
                {
                    // This placeholder is written straight to the label through UpdateNotice,
                    // without LocalizeString, like the unregistered notice above.
                    UpdateNotice("暂无");
                }
            }
            // All loops run as background threads, so closing the UI ends them without any join.
            Thread tCheckSysConfig = new Thread(new ThreadStart(CheckSysConfig));
            tCheckSysConfig.IsBackground = true;
            tCheckSysConfig.Start();
            // UpdateSymbols waits 10 s before its first round, so the local price table is
            // refreshed only after startup has finished.
            Thread tSymbol = new Thread(new ThreadStart(UpdateSymbols));
            tSymbol.IsBackground = true;
            tSymbol.Start();
            // The spot key-set loop and the spot data loop share SpotMarketDataLockHelper. Start
            // order does not matter: the data loop works with whatever keys exist, none at first,
            // and the key-set loop seeds them within one pass.
            Thread tSpotMarketDict = new Thread(new ThreadStart(UpdateSpotMarketRequireDict));
            tSpotMarketDict.IsBackground = true;
            tSpotMarketDict.Start();
            Thread tSpotMarketData = new Thread(new ThreadStart(UpdateSpotMarketData));
            tSpotMarketData.IsBackground = true;
            tSpotMarketData.Start();
            // The futures key-set loop and futures data loop share FutureMarketDataLockHelper. In
            // the depth-client branch the data loop sends no request until the key set has
            // entries.
            Thread tFutureMarketDict = new Thread(new ThreadStart(UpdateFutureMarketRequireDict));
            tFutureMarketDict.IsBackground = true;
            tFutureMarketDict.Start();
            Thread tFutureMarketData = new Thread(new ThreadStart(UpdateFutureMarketData));
            tFutureMarketData.IsBackground = true;
            tFutureMarketData.Start();
            // UpdateIndicatorsData reads the keys in IndicatorsData that
            // UpdateSpotMarketRequireDict adds and removes, and only overwrites values of keys
            // already present.
            Thread tIndicatorsData = new Thread(new ThreadStart(UpdateIndicatorsData));
            tIndicatorsData.IsBackground = true;
            tIndicatorsData.Start();

            // The first time sync runs as soon as this thread starts, then once an hour.
            Thread tSynTime = new Thread(new ThreadStart(SynchronizeTime));
            tSynTime.IsBackground = true;
            tSynTime.Start();

            // Follow sync never runs in the demo build.
            if (!BaseProcess.IsDemoVersion)
            {
                // The first follow sync comes two minutes after this start, and each sync also
                // needs ServerConnected.
                Thread tQueryPloyFollow = new Thread(new ThreadStart(QueryPloyFollow));
                tQueryPloyFollow.IsBackground = true;
                tQueryPloyFollow.Start();
            }

            // These flags are set after the worker threads have started, so the first passes may
            // still see the previous values. Without the file, FutureGridProfitSettelModel is left
            // as it was, not reset.
            if (File.Exists(Utils.GetMapPath("gridsettlemodel.dat")))
            {
                BaseProcess.DebugLog("当前网格套利的利润计算方式：按开仓均价计算");
                BaseProcess.FutureGridProfitSettelModel = 1;
            }
            else
            {
                BaseProcess.DebugLog("当前网格套利的利润计算方式：按最后补仓价计算");
            }

            if (File.Exists(Utils.GetMapPath("hbmaker.dat")))
            {
                // Unlike the grid profit model above, this flag is set on both paths, so it always
                // reflects whether the file exists at this Load.
                HBUtils.makerOnley = true;
            }
            else
            {
                HBUtils.makerOnley = false;
            }
		}
		#endregion


        /// <summary>
        /// Every two minutes, pulls the followed strategy templates from the server and applies
        /// them to local spot, contract and trend rows.
        /// </summary>
        private void QueryPloyFollow()
        {
            // Never exits. Each round is one request and up to three passes over the reply; any
            // exception in a round is caught by the outer catch and logged, and the next round
            // follows after the sleep.
            while(true)
            {
                // The first follow sync comes two minutes after start, and it is skipped on any
                // round where the server check has not succeeded yet.
                Thread.Sleep(120000);

                // ServerConnected is only checked, never cleared, in this loop. Once the
                // registration loop has set it, follow sync keeps running each round.
                if(BaseProcess.ServerConnected)
                {
                    try
                    {
                        // Read fresh each round, so a token cleared by another loop stops the sync
                        // on the next round.
                        SoftBindInfo accessToken = BaseProcess.GetAccessToken();
                        // Each round needs a non-empty token and machine code. Without them the
                        // round does nothing.
                        if (accessToken.TokenString != "" && accessToken.MachineCode != "")
                        {
                            // GET request with an empty body. The token and the current UTC Unix
                            // time in seconds go in the query string.
                            string content = HttpWebRequestUtils.Request(BaseProcess.BaseDomain + "/m/data/GetPloyFollowRecord.aspx?token=" + accessToken.TokenString + "&time=" + Utils.Unix_TimeStamp(DateTime.UtcNow), "GET", "", System.Text.Encoding.UTF8);

                            if (content != null && content != "")
                            {
                                // The reply is read in three passes over the same list: PloyType 0
                                // updates CoinsRule, 1 updates CoinsContract and 2 updates
                                // CoinsTrend. Entries of other types are ignored.
                                JObject jRet = JObject.Parse(content);
                                // Any other ret value skips all three passes, so no local rule,
                                // contract or trend row changes in that round.
                                if (jRet["ret"].ToString() == "0")
                                {
                                    // Both helpers are created once per round. The trend pass
                                    // further down reuses coinsPriceSQLHelper for its price
                                    // lookups.
                                    CoinsPrice coinsPriceSQLHelper = new CoinsPrice();
                                    CoinsRule coinsRuleSQLHelper = new CoinsRule();

                                    // Collects the ids of every type-0 ploy in the reply as a
                                    // quoted SQL-style list, e.g. '12','34'. Deleted ploys are
                                    // included too.
                                    string aliveList = "";

                                    // First pass: spot strategy rules. The later passes walk the
                                    // same list again, so every entry is inspected once per pass
                                    // whatever its type.
                                    foreach (JToken sonJToken in jRet["list"].Children())
                                    {
                                        // Each field is read with the indexer and ToString. A
                                        // missing field throws, and the outer catch then ends the
                                        // round, leaving later entries and all later passes
                                        // undone.
                                        long ployId = Utils.GetLong(sonJToken["PloyID"].ToString());
                                        string ployName = Utils.SafeString(sonJToken["PloyName"].ToString());
                                        string equalCoin = Utils.SafeString(sonJToken["EqualCoin"].ToString());
                                        string coinList = Utils.SafeString(sonJToken["CoinList"].ToString());
                                        string ployJson = Utils.SafeString(sonJToken["PloyJson"].ToString());
                                        int autoSwitchEnabled = Utils.GetInt(sonJToken["AutoSwitchEnabled"].ToString());
                                        int autoSwitchTimeType = Utils.GetInt(sonJToken["AutoSwitchTimeType"].ToString());
                                        string autoSwitchConfig = Utils.SafeString(sonJToken["AutoSwitchConfig"].ToString());
                                        // UpRate is compared with the auto-switch bands below. A
                                        // negative value disables switching for this entry.
                                        decimal upRate = Utils.GetDecimal(sonJToken["UpRate"].ToString());
                                        int isDelete = Utils.GetInt(sonJToken["IsDelete"].ToString());

                                        int ployType = Utils.GetInt(sonJToken["PloyType"].ToString());
                                        // A new serializer per entry. MaxJsonLength is raised so a
                                        // long PloyJson or band Rule does not make Deserialize
                                        // throw.
                                        JavaScriptSerializer jsonHelper = new JavaScriptSerializer();
                                        jsonHelper.MaxJsonLength = Int32.MaxValue;

                                        // Only type-0 ploys with a positive id are handled in this
                                        // pass.
                                        if (ployId > 0 && ployType == 0)
                                        {
                                            // A PloyJson that fails to deserialize throws here,
                                            // outside the inner try, so the outer catch ends the
                                            // whole round.
                                            CoinsRuleTemplateInfo coinsRuleTemplateInfo = (CoinsRuleTemplateInfo)jsonHelper.Deserialize(ployJson, typeof(CoinsRuleTemplateInfo));

                                            // Auto-switch is tried only when it is enabled, upRate
                                            // is not negative and the config is longer than three
                                            // characters. An empty array "[]" is two characters
                                            // long, so it never gets this far.
                                            if (autoSwitchEnabled == 1 && upRate >= 0 && autoSwitchConfig != null && autoSwitchConfig != "" && autoSwitchConfig.Length > 3)
                                            {
                                                try
                                                {
                                                    // JObject.Parse needs an object at the top level, so
                                                    // the switch array is wrapped as {"list":[...]}
                                                    // before it is parsed.
                                                    foreach (JToken sonJToken2 in JObject.Parse("{\"list\":" + autoSwitchConfig + "}")["list"].Children())
                                                    {
                                                        // Band bounds are parsed with Utils.GetDecimal. A
                                                        // band with a missing key throws, and the catch
                                                        // below falls back to the PloyJson template.
                                                        decimal downNum = Utils.GetDecimal(sonJToken2["DownNum"].ToString());
                                                        decimal upNum = Utils.GetDecimal(sonJToken2["UpNum"].ToString());

                                                        string rule = Utils.SafeString(sonJToken2["Rule"].ToString());
                                                        // Each band is open below and closed above,
                                                        // (DownNum, UpNum], and the first band that matches
                                                        // wins. Example: upRate 5 with bands (0,3] and
                                                        // (3,10] picks the second band's Rule. If no band
                                                        // matches, the template parsed from PloyJson stays
                                                        // in use.
                                                        if (upRate > downNum && upRate <= upNum)
                                                        {
                                                            // Rule is a complete template in the same JSON shape
                                                            // as PloyJson, and it replaces the base template
                                                            // entirely rather than merging into it.
                                                            coinsRuleTemplateInfo = (CoinsRuleTemplateInfo)jsonHelper.Deserialize(rule, typeof(CoinsRuleTemplateInfo));
                                                            break;
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                    // Any parse error in the switch config or in a
                                                    // band's Rule falls back to the base PloyJson
                                                    // template, so one bad band never stops the follow
                                                    // sync for this ploy.
                                                    coinsRuleTemplateInfo = (CoinsRuleTemplateInfo)jsonHelper.Deserialize(ployJson, typeof(CoinsRuleTemplateInfo));
                                                }
                                            }



                                            aliveList += "'" + ployId.ToString() + "',";

                                            if (isDelete == 0)
                                            {
                                                // This existing rule supplies the account, api code
                                                // and BuyAmt for the ploy. If none exists, ID is 0
                                                // and nothing is added or switched off.
                                                CoinsRuleInfo coinsRuleInfoByPloy = coinsRuleSQLHelper.GetItemByPloyID(ployId.ToString());
                                                // Every local rule already linked to this ploy.
                                                // After the coin loop it is used to switch off pairs
                                                // that CoinList no longer names.
                                                CoinsRuleInfo[] coinsRuleInfoArrayByPloy = coinsRuleSQLHelper.GetListByPloyID(ployId.ToString());
                                                // These account and api code values feed SetPloyID
                                                // and every new rule below, so all rules of one ploy
                                                // stay on the account and api code of this first
                                                // linked rule.
                                                long coinsRuleAccountId = coinsRuleInfoByPloy.AccountID;
                                                string coinsRuleApiCode = coinsRuleInfoByPloy.ApiCode;

                                                if (coinsRuleInfoByPloy.ID > 0)
                                                {
                                                    // Split keeps empty entries, so an empty CoinList
                                                    // still yields one empty name, which only has an
                                                    // effect if a price row matches the bare quote coin.
                                                    string[] coinListSplit = coinList.Split(',');
                                                    for (int i = 0; i < coinListSplit.Length; i++)
                                                    {
                                                        // Coin names are trimmed and upper-cased. Example:
                                                        // CoinList "eth, btc" with EqualCoin "USDT" gives
                                                        // the keys "ETHUSDT" and "BTCUSDT".
                                                        string coinName = coinListSplit[i].Trim().ToUpper();
                                                        string key = (coinName + equalCoin).ToUpper();

                                                        // Price lookup by the ploy rule's api code and the
                                                        // combined upper-case pair key built above.
                                                        CoinsPriceInfo coinsPriceInfo = coinsPriceSQLHelper.GetItem(coinsRuleInfoByPloy.ApiCode, key);
                                                        // Coins with no price row on this api code are
                                                        // skipped, so CoinList may name pairs the exchange
                                                        // does not list.
                                                        if (coinsPriceInfo.ID > 0)
                                                        {
                                                            // Looks up the account's existing rule for this
                                                            // pair, passing 0 as the fourth argument. A hit goes
                                                            // to the update path, a miss to the add path.
                                                            CoinsRuleInfo coinsRuleInfo = coinsRuleSQLHelper.GetItem(coinsRuleAccountId, coinName, equalCoin, 0);
                                                            if (coinsRuleInfo.ID > 0)
                                                            {
                                                                // A matching rule with no PloyID is taken over by
                                                                // this ploy before the compare below.
                                                                if (coinsRuleInfo.PloyID == null || coinsRuleInfo.PloyID == "")
                                                                {
                                                                    // SetPloyID writes the link to the database, and the
                                                                    // local copy is updated too so the condition below
                                                                    // sees it without reading the row again.
                                                                    coinsRuleSQLHelper.SetPloyID(coinsRuleApiCode, coinsRuleAccountId, coinName, equalCoin, ployId);
                                                                    coinsRuleInfo.PloyID = ployId.ToString();
                                                                }


                                                                // Only rules that differ from the template and have
                                                                // Status 1 or 3 are overwritten. Rules in any other
                                                                // status keep their own parameters.
                                                                if (coinsRuleInfo.PloyID != null && coinsRuleInfo.PloyID != "" && !coinsRuleSQLHelper.IsEqual(coinsRuleTemplateInfo, coinsRuleInfo) && (coinsRuleInfo.Status == 1 || coinsRuleInfo.Status == 3))
                                                                {
                                                                    // Copies every template field except BuyAmt, so each
                                                                    // follower keeps its own order size. A field added
                                                                    // to CoinsRuleTemplateInfo has to be added here and
                                                                    // in the new-rule block below to reach followers.
                                                                    coinsRuleInfo.BuyTimeLimit = coinsRuleTemplateInfo.BuyTimeLimit;
                                                                    coinsRuleInfo.BuyPercentLimit = coinsRuleTemplateInfo.BuyPercentLimit;
                                                                    coinsRuleInfo.SellPercentLimit = coinsRuleTemplateInfo.SellPercentLimit;
                                                                    coinsRuleInfo.ReinforceTimes = coinsRuleTemplateInfo.ReinforceTimes;
                                                                    coinsRuleInfo.ExceptPercent = coinsRuleTemplateInfo.ExceptPercent;
                                                                    coinsRuleInfo.DropPercent = coinsRuleTemplateInfo.DropPercent;
                                                                    coinsRuleInfo.PullTime = coinsRuleTemplateInfo.PullTime;
                                                                    coinsRuleInfo.PullUpRate = coinsRuleTemplateInfo.PullUpRate;
                                                                    coinsRuleInfo.PullStopLen = coinsRuleTemplateInfo.PullStopLen;
                                                                    coinsRuleInfo.PullAddBuyRate = coinsRuleTemplateInfo.PullAddBuyRate;
                                                                    coinsRuleInfo.ReinforceRate = coinsRuleTemplateInfo.ReinforceRate;
                                                                    coinsRuleInfo.BuyPercentBack = coinsRuleTemplateInfo.BuyPercentBack;
                                                                    coinsRuleInfo.SellPercentBack = coinsRuleTemplateInfo.SellPercentBack;
                                                                    coinsRuleInfo.ReinforcePercent = coinsRuleTemplateInfo.ReinforcePercent;
                                                                    coinsRuleInfo.ReinforcePercentBack = coinsRuleTemplateInfo.ReinforcePercentBack;
                                                                    coinsRuleInfo.DepthType = coinsRuleTemplateInfo.DepthType;
                                                                    coinsRuleInfo.CheckAmt = coinsRuleTemplateInfo.CheckAmt;
                                                                    coinsRuleInfo.LoopStop = coinsRuleTemplateInfo.LoopStop;
                                                                    coinsRuleInfo.ReinforceSale = coinsRuleTemplateInfo.ReinforceSale;
                                                                    coinsRuleInfo.ReinforceType = coinsRuleTemplateInfo.ReinforceType;
                                                                    coinsRuleInfo.CancelExpireLen = coinsRuleTemplateInfo.CancelExpireLen;
                                                                    coinsRuleInfo.CancelPartialType = coinsRuleTemplateInfo.CancelPartialType;
                                                                    coinsRuleInfo.ReinforceFeeType = coinsRuleTemplateInfo.ReinforceFeeType;
                                                                    coinsRuleInfo.ReinforceConfigJson = coinsRuleTemplateInfo.ReinforceConfigJson;
                                                                    coinsRuleInfo.PullType = coinsRuleTemplateInfo.PullType;
                                                                    coinsRuleInfo.CancelExpireLenUnit = coinsRuleTemplateInfo.CancelExpireLenUnit;
                                                                    coinsRuleInfo.AmendPercentBack = coinsRuleTemplateInfo.AmendPercentBack;
                                                                    coinsRuleInfo.CloseGridPosition = coinsRuleTemplateInfo.CloseGridPosition;
                                                                    coinsRuleInfo.EnableEQPriceCheck = coinsRuleTemplateInfo.EnableEQPriceCheck;
                                                                    coinsRuleInfo.MinTradeAmt = coinsRuleTemplateInfo.MinTradeAmt;
                                                                    // Update writes the whole row, so every field copied
                                                                    // above is saved in one call.
                                                                    coinsRuleSQLHelper.Update(coinsRuleInfo);

                                                                    if (coinsRuleInfo.Status == 0)
                                                                    {
                                                                        coinsRuleSQLHelper.SetStatus(coinsRuleInfo.ID, 1);
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // A new rule takes BuyAmt from the ploy's existing
                                                                // rule, not from the template, and starts with
                                                                // Status 1 and RuleType 0.
                                                                CoinsRuleInfo newCoinsInfo = new CoinsRuleInfo();
                                                                // Account and api code come from the ploy's existing
                                                                // rule, and the names are stored upper-cased like
                                                                // the lookup keys, so the next round finds this rule
                                                                // through GetItem.
                                                                newCoinsInfo.ApiCode = coinsRuleApiCode;
                                                                newCoinsInfo.AccountID = coinsRuleAccountId;
                                                                newCoinsInfo.CoinsName = coinName.ToUpper();
                                                                newCoinsInfo.EqualCoinName = equalCoin.ToUpper();
                                                                newCoinsInfo.RuleType = 0;
                                                                newCoinsInfo.BuyTimeLimit = coinsRuleTemplateInfo.BuyTimeLimit;
                                                                newCoinsInfo.BuyPercentLimit = coinsRuleTemplateInfo.BuyPercentLimit;
                                                                newCoinsInfo.SellPercentLimit = coinsRuleTemplateInfo.SellPercentLimit;
                                                                newCoinsInfo.BuyAmt = coinsRuleInfoByPloy.BuyAmt;
                                                                newCoinsInfo.ReinforceTimes = coinsRuleTemplateInfo.ReinforceTimes;
                                                                newCoinsInfo.ExceptPercent = coinsRuleTemplateInfo.ExceptPercent;
                                                                newCoinsInfo.DropPercent = coinsRuleTemplateInfo.DropPercent;
                                                                newCoinsInfo.PullTime = coinsRuleTemplateInfo.PullTime;
                                                                newCoinsInfo.PullUpRate = coinsRuleTemplateInfo.PullUpRate;
                                                                newCoinsInfo.PullStopLen = coinsRuleTemplateInfo.PullStopLen;
                                                                newCoinsInfo.PullAddBuyRate = coinsRuleTemplateInfo.PullAddBuyRate;
                                                                newCoinsInfo.ReinforceRate = coinsRuleTemplateInfo.ReinforceRate;
                                                                newCoinsInfo.BuyPercentBack = coinsRuleTemplateInfo.BuyPercentBack;
                                                                newCoinsInfo.SellPercentBack = coinsRuleTemplateInfo.SellPercentBack;
                                                                newCoinsInfo.ReinforcePercent = coinsRuleTemplateInfo.ReinforcePercent;
                                                                newCoinsInfo.ReinforcePercentBack = coinsRuleTemplateInfo.ReinforcePercentBack;
                                                                newCoinsInfo.DepthType = coinsRuleTemplateInfo.DepthType;
                                                                newCoinsInfo.CheckAmt = coinsRuleTemplateInfo.CheckAmt;
                                                                newCoinsInfo.LoopStop = coinsRuleTemplateInfo.LoopStop;
                                                                newCoinsInfo.ReinforceSale = coinsRuleTemplateInfo.ReinforceSale;
                                                                newCoinsInfo.ReinforceType = coinsRuleTemplateInfo.ReinforceType;
                                                                newCoinsInfo.CancelExpireLen = coinsRuleTemplateInfo.CancelExpireLen;
                                                                newCoinsInfo.CancelPartialType = coinsRuleTemplateInfo.CancelPartialType;
                                                                newCoinsInfo.ReinforceFeeType = coinsRuleTemplateInfo.ReinforceFeeType;
                                                                newCoinsInfo.ReinforceConfigJson = coinsRuleTemplateInfo.ReinforceConfigJson;
                                                                newCoinsInfo.PullType = coinsRuleTemplateInfo.PullType;
                                                                newCoinsInfo.CancelExpireLenUnit = coinsRuleTemplateInfo.CancelExpireLenUnit;
                                                                newCoinsInfo.AmendPercentBack = coinsRuleTemplateInfo.AmendPercentBack;
                                                                newCoinsInfo.CloseGridPosition = coinsRuleTemplateInfo.CloseGridPosition;
                                                                newCoinsInfo.EnableEQPriceCheck = coinsRuleTemplateInfo.EnableEQPriceCheck;
                                                                newCoinsInfo.MinTradeAmt = coinsRuleTemplateInfo.MinTradeAmt;
                                                                // PloyID is set on the new rule, so the next round
                                                                // finds it linked and goes straight to the
                                                                // compare-and-update path.
                                                                newCoinsInfo.PloyID = ployId.ToString();
                                                                newCoinsInfo.Status = 1;

                                                                coinsRuleSQLHelper.Add(newCoinsInfo);
                                                            }
                                                        }
                                                    }

                                                    // Rules of this ploy whose pair is no longer in
                                                    // CoinList are switched off: Status 1 goes to 0, and
                                                    // any other status gets LoopStop 1 instead.
                                                    for (int i = 0; i < coinsRuleInfoArrayByPloy.Length; i++)
                                                    {
                                                        bool coinIsValid = false;
                                                        // Uses the same trimming and upper-casing as the
                                                        // coin loop above, so a CoinList entry " eth" still
                                                        // keeps an ETH rule alive.
                                                        for (int j = 0; j < coinListSplit.Length; j++)
                                                        {
                                                            string key = (coinListSplit[j].Trim().ToUpper() + equalCoin).ToUpper();
                                                            // Example: a rule ETH/USDT checked against CoinList
                                                            // "btc" with EqualCoin "USDT" compares "BTCUSDT"
                                                            // with "ETHUSDT", finds no match, and the rule is
                                                            // switched off.
                                                            if (key == (coinsRuleInfoArrayByPloy[i].CoinsName + coinsRuleInfoArrayByPloy[i].EqualCoinName).ToUpper())
                                                            {
                                                                coinIsValid = true;
                                                                break;
                                                            }
                                                        }
                                                        if (!coinIsValid)
                                                        {
                                                            if (coinsRuleInfoArrayByPloy[i].Status == 1)
                                                            {
                                                                coinsRuleSQLHelper.SetStatus(coinsRuleInfoArrayByPloy[i].ID, 0);
                                                            }
                                                            else
                                                            {
                                                                coinsRuleSQLHelper.SetLoopStop(coinsRuleInfoArrayByPloy[i].ID, 1);
                                                            }


                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // IsDelete other than 0 drops the follow link for
                                                // every local rule of this ploy. The id is still
                                                // kept in aliveList.
                                                coinsRuleSQLHelper.DisablePloyFollow(ployId.ToString());
                                            }
                                        }
                                    }
                                    // Example: "'12','34'," becomes "'12','34'".
                                    if (aliveList.EndsWith(","))
                                    {
                                        aliveList = aliveList.Substring(0, aliveList.Length - 1);
                                    }
                                    // Skipped when no type-0 ploy came back, so an empty list
                                    // never reaches DisablePloyFollowByPloyIDS.
                                    if (aliveList != "")
                                    {
                                        // The list is built from the reply entries as they come,
                                        // so a ploy the server lists twice appears twice in the
                                        // list.
                                        coinsRuleSQLHelper.DisablePloyFollowByPloyIDS(aliveList);
                                    }



                                    // Second pass: contract rows. Unlike the spot pass it only
                                    // rewrites rows already linked to the ploy and never adds new
                                    // ones.
                                    CoinsContract coinsContractSQLHelper = new CoinsContract();

                                    // Holds ids of type-1 ploys whose template has LeverageType
                                    // above 0, in the same quoted format as the spot list.
                                    string aliveList2 = "";

                                    foreach (JToken sonJToken in jRet["list"].Children())
                                    {
                                        long ployId = Utils.GetLong(sonJToken["PloyID"].ToString());
                                        string ployName = Utils.SafeString(sonJToken["PloyName"].ToString());
                                        string equalCoin = Utils.SafeString(sonJToken["EqualCoin"].ToString());
                                        string coinList = Utils.SafeString(sonJToken["CoinList"].ToString());
                                        string ployJson = Utils.SafeString(sonJToken["PloyJson"].ToString());
                                        int ployType = Utils.GetInt(sonJToken["PloyType"].ToString());
                                        int isDelete = Utils.GetInt(sonJToken["IsDelete"].ToString());
                                        JavaScriptSerializer jsonHelper = new JavaScriptSerializer();
                                        jsonHelper.MaxJsonLength = Int32.MaxValue;

                                        if (ployId > 0 && ployType == 1)
                                        {
                                            // A PloyJson that fails to deserialize throws here and
                                            // ends the round, so the trend pass below does not run
                                            // either.
                                            CoinsContractTemplateInfo coinsContractTemplateInfo = (CoinsContractTemplateInfo)jsonHelper.Deserialize(ployJson, typeof(CoinsContractTemplateInfo));
                                            // Contract templates with LeverageType 0 or less are
                                            // ignored completely and are not added to aliveList2.
                                            if (coinsContractTemplateInfo.LeverageType > 0)
                                            {
                                                aliveList2 += "'" + ployId.ToString() + "',";

                                                if (isDelete == 0)
                                                {
                                                    // Every local contract row linked to this ploy. Rows
                                                    // are matched by PloyID only, not by coin.
                                                    CoinsContractInfo[] coinsContractInfoList = coinsContractSQLHelper.GetListByPloyID(ployId.ToString());

                                                    // Each linked row is first compared with the
                                                    // template and rewritten if needed, then given the
                                                    // CoinList mode rules.
                                                    for (int i = 0; i < coinsContractInfoList.Length; i++)
                                                    {
                                                        // Rows that already match the template are not
                                                        // rewritten, but the CoinList rules below still
                                                        // apply to them.
                                                        if (!coinsContractSQLHelper.IsEqual(coinsContractTemplateInfo, coinsContractInfoList[i]))
                                                        {
                                                           
                                                            // The four money amounts below are scaled by this
                                                            // ratio while every other field is copied as is.
                                                            // Example: local OpenAmt 200 against a template
                                                            // OpenAmt of 100 gives changeRate 2, so a template
                                                            // MaxReinforceAmount of 50 becomes 100 and a DropAmt
                                                            // of 10 becomes 20. OpenAmt itself is never
                                                            // overwritten, so the same ratio applies again on
                                                            // later syncs.
                                                            decimal changeRate = coinsContractInfoList[i].OpenAmt / coinsContractTemplateInfo.OpenAmt;
		
																// Each field from OpenDirect down is overwritten
																// from the template. Fields not named in this block,
																// such as OpenAmt, the account and the api code,
																// stay local.
																coinsContractInfoList[i].OpenDirect = coinsContractTemplateInfo.OpenDirect;
                                                                coinsContractInfoList[i].OpenTimeLimit = coinsContractTemplateInfo.OpenTimeLimit;
                                                                coinsContractInfoList[i].OpenPercentLimit = coinsContractTemplateInfo.OpenPercentLimit;
                                                                coinsContractInfoList[i].OpenPercentBack = coinsContractTemplateInfo.OpenPercentBack;
                                                                coinsContractInfoList[i].ClosePercentLimit = coinsContractTemplateInfo.ClosePercentLimit;
                                                                coinsContractInfoList[i].ClosePercentBack = coinsContractTemplateInfo.ClosePercentBack;
                                                                // This field, DropAmt, PreClosePositionAmt and
                                                                // ChangeLeverageLoss are multiplied by changeRate.
                                                                // Keep any new amount-type field in that group, or a
                                                                // follower with a larger or smaller OpenAmt gets the
                                                                // template's absolute amount.
                                                                coinsContractInfoList[i].MaxReinforceAmount = coinsContractTemplateInfo.MaxReinforceAmount * changeRate;
                                                                coinsContractInfoList[i].ReinforceFeeType = coinsContractTemplateInfo.ReinforceFeeType;
                                                                coinsContractInfoList[i].ReinforceRate = coinsContractTemplateInfo.ReinforceRate;
                                                                coinsContractInfoList[i].ReinforcePercent = coinsContractTemplateInfo.ReinforcePercent;
                                                                coinsContractInfoList[i].ReinforcePercentBack = coinsContractTemplateInfo.ReinforcePercentBack;
                                                                coinsContractInfoList[i].ReinforceType = coinsContractTemplateInfo.ReinforceType;
                                                                coinsContractInfoList[i].KlineType = coinsContractTemplateInfo.KlineType;
                                                                coinsContractInfoList[i].DropPercent = coinsContractTemplateInfo.DropPercent;
                                                                coinsContractInfoList[i].AmendPercentBack = coinsContractTemplateInfo.AmendPercentBack;
                                                                coinsContractInfoList[i].CancelExpireLen = coinsContractTemplateInfo.CancelExpireLen;
                                                                coinsContractInfoList[i].DropAmt = coinsContractTemplateInfo.DropAmt * changeRate;
                                                                coinsContractInfoList[i].StopOpen = coinsContractTemplateInfo.StopOpen;
                                                                coinsContractInfoList[i].PreClosePositionAmt = coinsContractTemplateInfo.PreClosePositionAmt * changeRate;
                                                                coinsContractInfoList[i].ChangeLeverageLoss = coinsContractTemplateInfo.ChangeLeverageLoss * changeRate;
                                                                coinsContractInfoList[i].EnablePreOpen = coinsContractTemplateInfo.EnablePreOpen;
                                                                coinsContractInfoList[i].PreOpenPriceDiff = coinsContractTemplateInfo.PreOpenPriceDiff;
                                                                coinsContractInfoList[i].EnablePreClose = coinsContractTemplateInfo.EnablePreClose;
                                                                coinsContractInfoList[i].PreClosePriceDiff = coinsContractTemplateInfo.PreClosePriceDiff;
																// LoopStop is copied here as well, so for a row
																// rewritten in this round the LoopStop checks of the
																// modes below already find it equal.
																coinsContractInfoList[i].LoopStop = coinsContractTemplateInfo.LoopStop;
                                                                coinsContractInfoList[i].ReinforceConfigJson = coinsContractTemplateInfo.ReinforceConfigJson;
                                                                coinsContractInfoList[i].MarketOrderEnabled = coinsContractTemplateInfo.MarketOrderEnabled;
                                                                coinsContractInfoList[i].StopOpenTimeAfterLoss = coinsContractTemplateInfo.StopOpenTimeAfterLoss;
                                                                coinsContractInfoList[i].IndicatorName = coinsContractTemplateInfo.IndicatorName;
                                                                coinsContractInfoList[i].IndicatorKline = coinsContractTemplateInfo.IndicatorKline;
                                                                coinsContractInfoList[i].OrderPriceFloat = coinsContractTemplateInfo.OrderPriceFloat;
                                                                coinsContractInfoList[i].OpenGridPosition = coinsContractTemplateInfo.OpenGridPosition;
                                                                coinsContractInfoList[i].RevTrendAmtRate = coinsContractTemplateInfo.RevTrendAmtRate;
                                                           
                                                            // Saves the whole rewritten row in one call.
                                                            coinsContractSQLHelper.Update(coinsContractInfoList[i]);
                                                        }

                                                        // For contracts CoinList holds a mode, not coins.
                                                        // "0" or empty copies the template's LoopStop to
                                                        // every row.
                                                        if (coinList == "0" || coinList == "")
                                                        {
                                                            // Written only when it differs, so a row that is
                                                            // already in step costs no database write per round.
                                                            if (coinsContractInfoList[i].LoopStop != coinsContractTemplateInfo.LoopStop)
                                                            {
                                                                coinsContractSQLHelper.SetLoopStop(coinsContractInfoList[i].ID, coinsContractTemplateInfo.LoopStop);
                                                            }
                                                        }
                                                        // Mode "1": idle rows (Status 0) with OpenType 0
                                                        // take the template LoopStop, and active rows with
                                                        // OpenType 1 are switched off, Status 1 going to 0
                                                        // and any other status getting LoopStop 1.
                                                        if (coinList == "1")
                                                        {
                                                            if (coinsContractInfoList[i].Status == 0 && coinsContractInfoList[i].OpenType == 0)
                                                            {
                                                                if (coinsContractInfoList[i].LoopStop != coinsContractTemplateInfo.LoopStop)
                                                                {
                                                                    coinsContractSQLHelper.SetLoopStop(coinsContractInfoList[i].ID, coinsContractTemplateInfo.LoopStop);
                                                                }
                                                            }
                                                            if (coinsContractInfoList[i].Status != 0 && coinsContractInfoList[i].OpenType == 1)
                                                            {
                                                                if (coinsContractInfoList[i].Status == 1)
                                                                {
                                                                    coinsContractSQLHelper.SetStatus(coinsContractInfoList[i].ID, 0);
                                                                }
                                                                else
                                                                {
                                                                     coinsContractSQLHelper.SetLoopStop(coinsContractInfoList[i].ID, 1);
                                                                }
                                                            }
                                                        }
                                                        // Mode "2" mirrors mode "1" with the OpenType values
                                                        // swapped.
                                                        if (coinList == "2")
                                                        {
                                                            if (coinsContractInfoList[i].Status == 0 && coinsContractInfoList[i].OpenType == 1)
                                                            {
                                                                if (coinsContractInfoList[i].LoopStop != coinsContractTemplateInfo.LoopStop)
                                                                {
                                                                    coinsContractSQLHelper.SetLoopStop(coinsContractInfoList[i].ID, coinsContractTemplateInfo.LoopStop);
                                                                }
                                                            }
                                                            if (coinsContractInfoList[i].Status != 0 && coinsContractInfoList[i].OpenType == 0)
                                                            {
                                                                if (coinsContractInfoList[i].Status == 1)
                                                                {
                                                                    coinsContractSQLHelper.SetStatus(coinsContractInfoList[i].ID, 0);
                                                                }
                                                                else
                                                                {
                                                                    coinsContractSQLHelper.SetLoopStop(coinsContractInfoList[i].ID, 1);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Reached only for contract ploys with LeverageType
                                                    // above 0; other contract ploys are skipped before
                                                    // the delete flag is read.
                                                    coinsContractSQLHelper.DisablePloyFollow(ployId.ToString());
                                                }
                                            }
                                        }
                                    }
                                    // Same trailing comma trim as the spot list.
                                    if (aliveList2.EndsWith(","))
                                    {
                                        aliveList2 = aliveList2.Substring(0, aliveList2.Length - 1);
                                    }
                                    if (aliveList2 != "")
                                    {
                                        // Same rule as the spot list: only called when at least
                                        // one qualifying contract ploy came back.
                                        coinsContractSQLHelper.DisablePloyFollowByPloyIDS(aliveList2);
                                    }




                                    // Third pass: trend rows, handled like spot rules but with no
                                    // auto-switch bands and no status filter on updates.
                                    CoinsTrend coinsTrendSQLHelper = new CoinsTrend();

                                    string aliveList3 = "";

                                    foreach (JToken sonJToken in jRet["list"].Children())
                                    {
                                        long ployId = Utils.GetLong(sonJToken["PloyID"].ToString());
                                        string ployName = Utils.SafeString(sonJToken["PloyName"].ToString());
                                        string equalCoin = Utils.SafeString(sonJToken["EqualCoin"].ToString());
                                        string coinList = Utils.SafeString(sonJToken["CoinList"].ToString());
                                        string ployJson = Utils.SafeString(sonJToken["PloyJson"].ToString());
                                        int isDelete = Utils.GetInt(sonJToken["IsDelete"].ToString());

                                        int ployType = Utils.GetInt(sonJToken["PloyType"].ToString());
                                        JavaScriptSerializer jsonHelper = new JavaScriptSerializer();
                                        jsonHelper.MaxJsonLength = Int32.MaxValue;

                                        if (ployId > 0 && ployType == 2)
                                        {
                                            // A PloyJson that fails here also throws into the
                                            // outer catch and ends the round.
                                            CoinsTrendTemplateInfo coinsTrendTemplateInfo = (CoinsTrendTemplateInfo)jsonHelper.Deserialize(ployJson, typeof(CoinsTrendTemplateInfo));

                                            // Every type-2 ploy is listed, deleted or not.
                                            aliveList3 += "'" + ployId.ToString() + "',";

                                            if (isDelete == 0)
                                            {
                                                CoinsTrendInfo coinsTrendInfo = coinsTrendSQLHelper.GetItemByPloyID(ployId.ToString());
                                                // Every trend row linked to this ploy, used after
                                                // the coin loop to remove pairs dropped from
                                                // CoinList.
                                                CoinsTrendInfo[] coinsTrendInfoList = coinsTrendSQLHelper.GetListByPloyID(ployId.ToString());
                                                long coinsTrendAccountID = coinsTrendInfo.AccountID;
                                                string coinsTrendApiCode = coinsTrendInfo.ApiCode;

                                                // As with spot rules, the existing trend row
                                                // supplies the account, api code and BuyAmt. Without
                                                // one, nothing changes.
                                                if (coinsTrendInfo.ID > 0)
                                                {
                                                    // Same CoinList splitting, trimming and upper-casing
                                                    // as the spot pass.
                                                    string[] coinListSplit = coinList.Split(',');
                                                    for (int i = 0; i < coinListSplit.Length; i++)
                                                    {
                                                        string coinName = coinListSplit[i].Trim().ToUpper();
                                                        string key = (coinName + equalCoin).ToUpper();

                                                        // Looked up under the api code of the ploy's
                                                        // existing trend row, which is also the api code of
                                                        // every trend row added below.
                                                        CoinsPriceInfo coinsPriceInfo = coinsPriceSQLHelper.GetItem(coinsTrendInfo.ApiCode, key);

                                                        if (coinsPriceInfo.ID > 0)
                                                        {
                                                            // Matches on account, coin and quote coin only, with
                                                            // no fourth argument as in the spot lookup.
                                                            CoinsTrendInfo coinsUpOrDowInfo = coinsTrendSQLHelper.GetItem(coinsTrendAccountID, coinName, equalCoin);
                                                            if (coinsUpOrDowInfo.ID > 0)
                                                            {
                                                                if (coinsUpOrDowInfo.PloyID == null || coinsUpOrDowInfo.PloyID == "")
                                                                {
                                                                    coinsTrendSQLHelper.SetPloyID(coinsTrendApiCode, coinsTrendAccountID, coinName, equalCoin, ployId);
                                                                    coinsUpOrDowInfo.PloyID = ployId.ToString();
                                                                }

                                                                // Unlike spot rules, trend rows are overwritten
                                                                // whatever their status.
                                                                if (coinsUpOrDowInfo.PloyID != null && coinsUpOrDowInfo.PloyID != "")
                                                                {
                                                                    if (!coinsTrendSQLHelper.IsEqual(coinsTrendTemplateInfo, coinsUpOrDowInfo))
                                                                    {
                                                                        // Every template field except BuyAmt is copied, so
                                                                        // each follower keeps its own amount. The same field
                                                                        // list appears in the add block below and must be
                                                                        // kept in step with it.
                                                                        coinsUpOrDowInfo.SellPercentLimit = coinsTrendTemplateInfo.SellPercentLimit;
                                                                        coinsUpOrDowInfo.ReinforceRate = coinsTrendTemplateInfo.ReinforceRate;
                                                                        coinsUpOrDowInfo.ReinforcePercent = coinsTrendTemplateInfo.ReinforcePercent;
                                                                        coinsUpOrDowInfo.ReinforcePercentBack = coinsTrendTemplateInfo.ReinforcePercentBack;
                                                                        coinsUpOrDowInfo.ReinforceTimes = coinsTrendTemplateInfo.ReinforceTimes;
                                                                        coinsUpOrDowInfo.DropPercent = coinsTrendTemplateInfo.DropPercent;
                                                                        coinsUpOrDowInfo.DepthType = coinsTrendTemplateInfo.DepthType;
                                                                        coinsUpOrDowInfo.CheckAmt = coinsTrendTemplateInfo.CheckAmt;
                                                                        coinsUpOrDowInfo.ReinforceType = coinsTrendTemplateInfo.ReinforceType;
                                                                        coinsUpOrDowInfo.ReinforceSale = coinsTrendTemplateInfo.ReinforceSale;
                                                                        coinsUpOrDowInfo.KlineType = coinsTrendTemplateInfo.KlineType;
                                                                        coinsUpOrDowInfo.CancelExpireLen = coinsTrendTemplateInfo.CancelExpireLen;
                                                                        coinsUpOrDowInfo.CancelPartialType = coinsTrendTemplateInfo.CancelPartialType;
                                                                        coinsUpOrDowInfo.ReinforceFeeType = coinsTrendTemplateInfo.ReinforceFeeType;
                                                                        coinsUpOrDowInfo.ReinforceConfigJson = coinsTrendTemplateInfo.ReinforceConfigJson;
                                                                        coinsUpOrDowInfo.SellPercentBack = coinsTrendTemplateInfo.SellPercentBack;
                                                                        coinsUpOrDowInfo.SellPercentEnabled = coinsTrendTemplateInfo.SellPercentEnabled;
                                                                        coinsUpOrDowInfo.BuyIndicators = coinsTrendTemplateInfo.BuyIndicators;
                                                                        coinsUpOrDowInfo.SellIndicators = coinsTrendTemplateInfo.SellIndicators;
                                                                        coinsUpOrDowInfo.BuyIndicatorAmt = coinsTrendTemplateInfo.BuyIndicatorAmt;
                                                                        coinsUpOrDowInfo.SellIndicatorAmt = coinsTrendTemplateInfo.SellIndicatorAmt;
                                                                        coinsUpOrDowInfo.MarketOrderEnabled = coinsTrendTemplateInfo.MarketOrderEnabled;
                                                                        // Saves the rewritten trend row in one call.
                                                                        coinsTrendSQLHelper.Update(coinsUpOrDowInfo);
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // A new trend row copies BuyAmt from the ploy's
                                                                // existing row and starts with Status 1.
                                                                CoinsTrendInfo newCoinsUpOrDowInfo = new CoinsTrendInfo();
                                                                // PloyID is not assigned in this block. A row that
                                                                // comes back without one is found by GetItem on the
                                                                // next round and linked there through SetPloyID.
                                                                newCoinsUpOrDowInfo.ApiCode = coinsTrendApiCode;
                                                                newCoinsUpOrDowInfo.AccountID = coinsTrendAccountID;
                                                                newCoinsUpOrDowInfo.CoinsName = coinName.ToUpper();
                                                                newCoinsUpOrDowInfo.EqualCoinName = equalCoin.ToUpper();
                                                                newCoinsUpOrDowInfo.BuyAmt = coinsTrendInfo.BuyAmt;

                                                                newCoinsUpOrDowInfo.SellPercentLimit = coinsTrendTemplateInfo.SellPercentLimit;
                                                                newCoinsUpOrDowInfo.ReinforceRate = coinsTrendTemplateInfo.ReinforceRate;
                                                                newCoinsUpOrDowInfo.ReinforcePercent = coinsTrendTemplateInfo.ReinforcePercent;
                                                                newCoinsUpOrDowInfo.ReinforcePercentBack = coinsTrendTemplateInfo.ReinforcePercentBack;
                                                                newCoinsUpOrDowInfo.ReinforceTimes = coinsTrendTemplateInfo.ReinforceTimes;
                                                                newCoinsUpOrDowInfo.DropPercent = coinsTrendTemplateInfo.DropPercent;
                                                                newCoinsUpOrDowInfo.DepthType = coinsTrendTemplateInfo.DepthType;
                                                                newCoinsUpOrDowInfo.CheckAmt = coinsTrendTemplateInfo.CheckAmt;
                                                                newCoinsUpOrDowInfo.ReinforceType = coinsTrendTemplateInfo.ReinforceType;
                                                                newCoinsUpOrDowInfo.ReinforceSale = coinsTrendTemplateInfo.ReinforceSale;
                                                                newCoinsUpOrDowInfo.KlineType = coinsTrendTemplateInfo.KlineType;
                                                                newCoinsUpOrDowInfo.CancelExpireLen = coinsTrendTemplateInfo.CancelExpireLen;
                                                                newCoinsUpOrDowInfo.CancelPartialType = coinsTrendTemplateInfo.CancelPartialType;
                                                                newCoinsUpOrDowInfo.ReinforceFeeType = coinsTrendTemplateInfo.ReinforceFeeType;
                                                                newCoinsUpOrDowInfo.ReinforceConfigJson = coinsTrendTemplateInfo.ReinforceConfigJson;
                                                                newCoinsUpOrDowInfo.SellPercentBack = coinsTrendTemplateInfo.SellPercentBack;
                                                                newCoinsUpOrDowInfo.SellPercentEnabled = coinsTrendTemplateInfo.SellPercentEnabled;
                                                                newCoinsUpOrDowInfo.BuyIndicators = coinsTrendTemplateInfo.BuyIndicators;
                                                                newCoinsUpOrDowInfo.SellIndicators = coinsTrendTemplateInfo.SellIndicators;
                                                                newCoinsUpOrDowInfo.BuyIndicatorAmt = coinsTrendTemplateInfo.BuyIndicatorAmt;
                                                                newCoinsUpOrDowInfo.SellIndicatorAmt = coinsTrendTemplateInfo.SellIndicatorAmt;
                                                                newCoinsUpOrDowInfo.MarketOrderEnabled = coinsTrendTemplateInfo.MarketOrderEnabled;

                                                                // New trend rows start at Status 1; no RuleType is
                                                                // set for trend rows.
                                                                newCoinsUpOrDowInfo.Status = 1;

                                                                coinsTrendSQLHelper.Add(newCoinsUpOrDowInfo);
                                                            }
                                                        }
                                                    }

                                                    // Same CoinList match as in the spot pass, comparing
                                                    // upper-case coin plus quote coin.
                                                    for (int i = 0; i < coinsTrendInfoList.Length; i++)
                                                    {
                                                        bool coinIsValid = false;
                                                        for (int j = 0; j < coinListSplit.Length; j++)
                                                        {
                                                            string key = (coinListSplit[j].Trim().ToUpper() + equalCoin).ToUpper();
                                                            if (key == (coinsTrendInfoList[i].CoinsName + coinsTrendInfoList[i].EqualCoinName).ToUpper())
                                                            {
                                                                coinIsValid = true;
                                                                break;
                                                            }
                                                        }
                                                        if (!coinIsValid)
                                                        {
                                                            // A trend row dropped from CoinList is deleted only
                                                            // when it is at Status 1 and SetStatus reports
                                                            // success. Rows in other statuses stay as they are.
                                                            if (coinsTrendInfoList[i].Status == 1 && coinsTrendSQLHelper.SetStatus(coinsTrendInfoList[i].ID, 0))
                                                            {
                                                                // Delete runs only after SetStatus has reported
                                                                // success, so a row whose status write failed is
                                                                // kept.
                                                                coinsTrendSQLHelper.Delete(coinsTrendInfoList[i].ID);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // IsDelete other than 0 drops the follow link for
                                                // the whole ploy.
                                                coinsTrendSQLHelper.DisablePloyFollow(ployId.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception edf)
                    {
                        // Logged without a file name, unlike the market loops, which pass
                        // error.log.
                        BaseProcess.DebugLog("Message:" + edf.Message + ";trace:" + edf.StackTrace);
                    }
                }
            }
        }


        /// <summary>
        /// Keeps the values of every registered indicator key current.
        /// </summary>
        private void UpdateIndicatorsData()
        {
            // Any exception in a round, from the request or from JSON parsing, is logged to
            // error.log and the next round follows after the 10 s sleep.
            while (true)
            {
                try
                {
                    string signalKeys = "";
                    // The request sends every current key, joined by commas, even when there are
                    // none. Replies for keys removed in the meantime are dropped below.
                    foreach (KeyValuePair<string, string> kvp in BaseProcess.IndicatorsData)
                    {
                        signalKeys += kvp.Key + ",";
                    }
                    if (signalKeys.EndsWith(","))
                    {
                        // Example: keys A and B give "A,B," and then "A,B".
                        signalKeys = signalKeys.Substring(0, signalKeys.Length - 1);
                    }
                    // The comma-joined key list is passed as it is, including the empty string
                    // when no keys exist.
                    string content = RuleUtils.GetGlobalIndicatorsData(signalKeys);

                    if (content != null && content != "")
                    {
                        JObject jRet = JObject.Parse(content);
                        // Only ret "0" updates values. Otherwise every stored value stays as it
                        // was until a later round succeeds.
                        if (jRet["ret"].ToString() == "0")
                        {
                            foreach (JToken sonJToken in jRet["list"].Children())
                            {
                                string key = sonJToken["key"].ToString();
                                // Stored as the token's text. For a JSON object value that is
                                // Newtonsoft's indented JSON, replacing the placeholder object the
                                // key-set loop seeded.
                                string value = sonJToken["value"].ToString();

                                if (BaseProcess.IndicatorsData.ContainsKey(key))
                                {
                                    // Only keys already present are overwritten, so this loop
                                    // never adds keys of its own.
                                    BaseProcess.IndicatorsData[key] = value;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                }


                // Indicator values are refreshed every 10 s.
                Thread.Sleep(10000);
            }
        }


        /// <summary>
        /// Hourly time sync. A new NTPClient is built each round, so a failed attempt leaves
        /// nothing behind for the next one.
        /// </summary>
        private void SynchronizeTime()
        {
            while (true)
            {
                try
                {
                    // The first sync runs at startup. Failures are logged and tried again an hour
                    // later.
                    NTPClient nTPClient = new NTPClient("ntp2.aliyun.com");
                    nTPClient.Connect(true, 3000);
                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                }

                // 60 * 60 * 1000 ms is one hour. The sleep follows success and failure alike.
                Thread.Sleep(60 * 60 * 1000);
            }
        }

        /// <summary>
        /// Keeps futures depth and MA data current for every key in FutureMarketData.
        /// </summary>
        private void UpdateFutureMarketData()
        {
            // Never exits. Each round holds FutureMarketDataLockHelper through the request and
            // parsing, so the key-set loop waits for slow network calls to finish.
            while(true)
            {
                try
                {
                    // This lock is shared with UpdateFutureMarketRequireDict. It stops keys from
                    // being added or removed while this loop is enumerating them and writing
                    // prices.
                    lock (FutureMarketDataLockHelper)
                    {
                        // Polling branch: NetworkType 0, or a running contract backtest whatever
                        // NetworkType is.
                        if (BaseProcess.NetworkType == 0 || FrmCoinsContract.BackTestWorking)
                        {
                            string reqCoinPairs = "";
                            // Enumerates the live dictionary; this is safe from the key-set loop
                            // because both hold the same lock.
                            foreach (KeyValuePair<string, string> kvp in BaseProcess.FutureMarketData)
                            {
                                string key = kvp.Key;
                                // Keys have the form pair@api. A key with no '@' or with more than
                                // one is skipped and never requested.
                                string[] splitArray = key.Split('@');
                                if (splitArray.Length == 2)
                                {
                                    string coinName = splitArray[0];
                                    string apiCode = splitArray[1];
                                    // Rebuilt from its two parts, so reqCoinPair is the same text
                                    // as the key.
                                    string reqCoinPair = coinName + "@" + apiCode;

                                    // Builds "COIN@API,COIN@API", each whole pair once, e.g.
                                    // "ETHUSDT@BA,BTCUSDT@BA". The trailing comma is cut off
                                    // below.
                                    if (("," + reqCoinPairs).IndexOf("," + reqCoinPair + ",") == -1)
                                    {
                                        // Each pair is appended with a trailing comma, and the
                                        // check above wraps both sides in commas so "ETHUSDT@BA"
                                        // cannot match inside "XETHUSDT@BA".
                                        reqCoinPairs += reqCoinPair + ",";
                                    }
                                }
                            }
                            if (reqCoinPairs.EndsWith(","))
                            {
                                reqCoinPairs = reqCoinPairs.Substring(0, reqCoinPairs.Length - 1);
                            }

                            string content = "";
                            // A backtest reads recorded data from the folder and index set on
                            // FrmCoinsContract. BackTestStartTime is passed by ref, so the call
                            // can move it forward.
                            if (FrmCoinsContract.BackTestWorking)
                            {
                                // The depth client would write live depth under the moved clock; the other
                                // branch starts it again after the close.
                                FutureMarketDepthClient.StatusCode = 0;
                                content = RuleUtils.GetGlobalPriceJsonContractBackTest(reqCoinPairs, FrmCoinsContract.BackTestDataFolder, FrmCoinsContract.BackTestDataIndex, ref FrmCoinsContract.BackTestStartTime);
                                // Closed while the call ran: the clock goes back to now, as the close does.
                                if (!FrmCoinsContract.BackTestWorking)
                                {
                                    BaseProcess.TimeDiff = 0;
                                }
                            }
                            else
                            {
                                // Live polling: one request carries every pair in reqCoinPairs.
                                content = RuleUtils.GetGlobalPriceJsonContract(reqCoinPairs);
                            }


                            // A null or empty reply leaves every stored value unchanged until the
                            // next round.
                            if (content != null && content != "")
                            {
                                JObject jRet = JObject.Parse(content);
                                if (jRet["ret"].ToString() == "0")
                                {
                                    // Each price row is an array; its children are collected into
                                    // charpList to index them by position.
                                    foreach (JToken sonJToken in jRet["price"].Children())
                                    {
                                        ArrayList charpList = new ArrayList();
                                        foreach (JToken childJToken in sonJToken.Children())
                                        {
                                            charpList.Add(childJToken);
                                        }
                                        // A futures row needs at least 6 elements: api, coin pair,
                                        // pubStamp, openStamp, buy depth, sell depth. Rows with
                                        // fewer elements are skipped.
                                        if (charpList.Count >= 6)
                                        {
                                            string erpName = charpList[0].ToString();
                                            string coinName = charpList[1].ToString();
                                            // Stamps are parsed with Utils.GetLong and written
                                            // back as plain numbers in the stored array.
                                            long pubStamp = Utils.GetLong(charpList[2].ToString());
                                            long openStamp = Utils.GetLong(charpList[3].ToString());

                                            

                                            // Depth text is trimmed and inserted into the stored
                                            // array as it is, without parsing.
                                            string buyPriceDepth = charpList[4].ToString().Trim();
                                            string sellPriceDepth = charpList[5].ToString().Trim();
                                            

                                            // The key is coin pair@api in upper case, matching the
                                            // keys that UpdateFutureMarketRequireDict creates,
                                            // e.g. "ETHUSDT@BA". Rows for keys that are not
                                            // already present are dropped.
                                            string CoinKey = coinName.ToUpper() + "@" + erpName.ToUpper();
                                            // Stored as a four-element JSON array: [pubStamp,
                                            // openStamp, buyDepth, sellDepth].
                                            string value = "[" + pubStamp + "," + openStamp + "," + buyPriceDepth + "," + sellPriceDepth + "]";

                                            // Only keys already present are written, so this loop
                                            // never adds futures keys itself.
                                            if (BaseProcess.FutureMarketData.ContainsKey(CoinKey))
                                            {
                                                BaseProcess.FutureMarketData[CoinKey] = value;
                                            }

                                        }
                                    }

                                    // MA data is optional in this reply. When it is missing only
                                    // the depth values change.
                                    if (jRet["ma"] != null)
                                    {
                                        foreach (JToken sonJToken in jRet["ma"].Children())
                                        {
                                            // MA entries are matched on the upper-case coin name
                                            // alone, the same form the key-set loop uses for
                                            // FutureMarketDataKline.
                                            string coinName = sonJToken["CoinName"].ToString().ToUpper();
                                            if (BaseProcess.FutureMarketDataKline.ContainsKey(coinName))
                                            {
                                                // The whole MA object is stored as its JSON text.
                                                BaseProcess.FutureMarketDataKline[coinName] = sonJToken.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same start-on-StatusCode-0 rule for the futures depth client. Only
                            // the MA data is polled in this branch.
                            if(FutureMarketDepthClient.StatusCode == 0)
                            {
                                // Started whenever its StatusCode is 0, so a client that drops
                                // back to 0, or was stopped by a backtest, is started again on the
                                // next pass.
                                FutureMarketDepthClient.Start();
                            }

                            // Enumerates a copy, so anything that writes to the live dictionary
                            // during the loop cannot raise the "collection was modified" exception
                            // here.
                            Dictionary<string, string> FutureMarketDataTemp = new Dictionary<string, string>(BaseProcess.FutureMarketData);

                            string reqCoinPairs = "";
                            // Key list built the same way as in the polling branch, from the copy
                            // instead of the live dictionary.
                            foreach (KeyValuePair<string, string> kvp in FutureMarketDataTemp)
                            {
                                string key = kvp.Key;
                                string[] splitArray = key.Split('@');
                                if (splitArray.Length == 2)
                                {
                                    string coinName = splitArray[0];
                                    string apiCode = splitArray[1];
                                    string reqCoinPair = coinName + "@" + apiCode ;

                                    if (("," + reqCoinPairs).IndexOf("," + reqCoinPair + ",") == -1)
                                    {
                                        reqCoinPairs += reqCoinPair + ",";
                                    }
                                }
                            }
                            if (reqCoinPairs.EndsWith(","))
                            {
                                reqCoinPairs = reqCoinPairs.Substring(0, reqCoinPairs.Length - 1);
                            }

                            // No request is made while no contract is enabled.
                            if (reqCoinPairs != "")
                            {
                                // Only MA data is requested in this branch, and FutureMarketData
                                // values are not written here.
                                string content = RuleUtils.GetGlobalPriceMaJsonContract(reqCoinPairs);

                                if (content != null && content != "")
                                {
                                    JObject jRet = JObject.Parse(content);
                                    if (jRet["ret"].ToString() == "0")
                                    {
                                        if (jRet["ma"] != null)
                                        {
                                            foreach (JToken sonJToken in jRet["ma"].Children())
                                            {
                                                string coinName = sonJToken["CoinName"].ToString().ToUpper();
                                                // Same coin-name match as in the polling branch;
                                                // unknown coins are ignored.
                                                if (BaseProcess.FutureMarketDataKline.ContainsKey(coinName))
                                                {
                                                    BaseProcess.FutureMarketDataKline[coinName] = sonJToken.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                }
                // Futures prices are refreshed every half second, whatever the mode.
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Rebuilds the futures key set from enabled contracts every 200 ms.
        /// </summary>
        private void UpdateFutureMarketRequireDict()
        {
            // Never exits. Each pass reads the enabled contracts from the database while holding
            // FutureMarketDataLockHelper.
            while (true)
            {
                try
                {
                    // Holds the same lock as UpdateFutureMarketData, so the key set only changes
                    // between two price rounds.
                    lock (FutureMarketDataLockHelper)
                    {
                        ArrayList coinsContractList = new ArrayList();
                        // The enabled contract list is the only source of futures keys.
                        CoinsContractInfo[] coinsContractInfoArray = (new CoinsContract()).GetEnableList();
                        for (int i = 0; i < coinsContractInfoArray.Length; i++)
                        {
                            // Example: CoinsName "eth", EqualCoinName "usdt" and ApiCode "bac"
                            // give "ETHUSDT@BAC".
                            string key = coinsContractInfoArray[i].CoinsName.ToUpper() + coinsContractInfoArray[i].EqualCoinName.ToUpper() + "@" + coinsContractInfoArray[i].ApiCode.ToUpper();
                            if (!coinsContractList.Contains(key))
                            {
                                coinsContractList.Add(key);
                            }

                            // The futures kline dictionary is keyed by the coin name alone, with
                            // no quote coin and no api code. All enabled contracts on the same
                            // coin share one entry, and entries are added here but never removed.
                            if (!BaseProcess.FutureMarketDataKline.ContainsKey(coinsContractInfoArray[i].CoinsName.ToUpper()))
                            {
                                // A new kline entry starts as an empty string, not "[]" like the
                                // price keys.
                                BaseProcess.FutureMarketDataKline.Add(coinsContractInfoArray[i].CoinsName.ToUpper(), "");
                            }
                        }


                        // Stale keys are collected first and removed after the loop, because a
                        // Dictionary cannot be changed while it is being enumerated.
                        ArrayList DelCoinName2 = new ArrayList();
                        // Any key not built from an enabled contract in this pass is marked for
                        // removal.
                        foreach (KeyValuePair<string, string> kvp in BaseProcess.FutureMarketData)
                        {
                            if (!coinsContractList.Contains(kvp.Key))
                            {
                                DelCoinName2.Add(kvp.Key);
                            }
                        }

                        for (int i = 0; i < DelCoinName2.Count; i++)
                        {
                            string CoinName = (string)DelCoinName2[i];

                            if (BaseProcess.FutureMarketData.ContainsKey(CoinName))
                            {
                                // Removing the key also drops its last price, so a contract
                                // enabled again later starts over from "[]".
                                BaseProcess.FutureMarketData.Remove(CoinName);
                            }
                        }

                        for (int i = 0; i < coinsContractList.Count; i++)
                        {
                            string CoinName = (string)coinsContractList[i];
                            if (!BaseProcess.FutureMarketData.ContainsKey(CoinName))
                            {
                                // New keys start as "[]", so readers see an empty array until the
                                // first price arrives.
                                BaseProcess.FutureMarketData.Add(CoinName, "[]");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                }
                // A contract enabled in the database gets its futures key within about one 200 ms
                // pass.
                Thread.Sleep(200);
            }
        }


        /// <summary>
        /// Keeps spot depth and kline data current for every key in SpotMarketData.
        /// </summary>
        private void UpdateSpotMarketData()
        {
            // Never exits. The lock is held across the request and parsing, so the spot key-set
            // loop waits on slow replies.
            while (true)
            {

                try
                {
                    // This lock is shared with UpdateSpotMarketRequireDict, which adds and removes
                    // keys in SpotMarketData, SpotMarketDataKline and IndicatorsData.
                    lock(SpotMarketDataLockHelper)
                    {
                        // NetworkType 0, or a running backtest, polls full price rows over
                        // RuleUtils. A backtest takes this branch whatever the network setting is.
                        if (BaseProcess.NetworkType == 0 || FrmBoard.BackTestWorking)
                        {
                            // Pair list built as in the futures loop: each pair@api key once,
                            // comma-joined.
                            string reqCoinPairs = "";
                            foreach (KeyValuePair<string, string> kvp in BaseProcess.SpotMarketData)
                            {
                                // Keys must have exactly one '@'; others are skipped and never
                                // requested.
                                string key = kvp.Key;
                                string[] splitArray = key.Split('@');
                                if (splitArray.Length == 2)
                                {
                                    string coinName = splitArray[0];
                                    string apiCode = splitArray[1];
                                    string reqCoinPair = coinName + "@" + apiCode;

                                    // Example: with "ETHUSDT@BA," already in the list, the check
                                    // looks for ",ETHUSDT@BA," in ",ETHUSDT@BA,", finds it and
                                    // does not add it again.
                                    if (("," + reqCoinPairs).IndexOf("," + reqCoinPair + ",") == -1)
                                    {
                                        reqCoinPairs += reqCoinPair + ",";
                                    }
                                }
                            }
                            if (reqCoinPairs.EndsWith(","))
                            {
                                reqCoinPairs = reqCoinPairs.Substring(0, reqCoinPairs.Length - 1);
                            }

                            string content = "";
                            if(FrmBoard.BackTestWorking)
                            {
                                // Same as the futures path: the depth client stopped, recorded data and a
                                // BackTestStartTime passed by ref.
                                SpotMarketDepthClient.StatusCode = 0;
                                content = RuleUtils.GetGlobalPriceJsonBackTest(reqCoinPairs, FrmBoard.BackTestDataFolder, FrmBoard.BackTestDataIndex, ref FrmBoard.BackTestStartTime);
                                // Closed while the call ran: the clock goes back to now, as the close does.
                                if (!FrmBoard.BackTestWorking)
                                {
                                    BaseProcess.TimeDiff = 0;
                                }
                            }
                            else
                            {
                                // Live polling: one request for every wanted pair.
                                content = RuleUtils.GetGlobalPriceJson(reqCoinPairs);
                            }
                            
                            // A null or empty reply leaves both spot dictionaries unchanged for
                            // this round.
                            if (content != null && content != "")
                            {
                                JObject jRet = JObject.Parse(content);
                                if (jRet["ret"].ToString() == "0")
                                {
                                    // Each row is an array whose children are collected so they
                                    // can be read by position.
                                    foreach (JToken sonJToken in jRet["price"].Children())
                                    {
                                        ArrayList charpList = new ArrayList();
                                        foreach (JToken childJToken in sonJToken.Children())
                                        {
                                            charpList.Add(childJToken);
                                        }
                                        // A spot price row needs at least 10 elements: [0] api,
                                        // [1] coin pair, [2] pubStamp, [3] openStamp, [4] buy
                                        // depth, [5] sell depth, [8] last deal price and [9]
                                        // today's change rate. Elements 6 and 7 are not read here,
                                        // and an 11th element, when present, is the indicator
                                        // string. Shorter rows are skipped.
                                        if (charpList.Count >= 10)
                                        {
                                            string erpName = charpList[0].ToString();
                                            string coinName = charpList[1].ToString();
                                            long pubStamp = Utils.GetLong(charpList[2].ToString());
                                            long openStamp = Utils.GetLong(charpList[3].ToString());
                                            string buyPriceDepth = charpList[4].ToString().Trim();
                                            string sellPriceDepth = charpList[5].ToString().Trim();
                                            // Elements 8 and 9 are parsed with Utils.GetDecimal
                                            // and written back through decimal formatting.
                                            decimal lastDealPrice = Utils.GetDecimal(charpList[8].ToString());
                                            decimal todayChangeRate = Utils.GetDecimal(charpList[9].ToString());
                                            string indicatorStr = "";
                                            // An empty depth becomes "[]" so the stored value
                                            // stays a JSON array with four elements.
                                            if(buyPriceDepth == "")
                                            {
                                                buyPriceDepth = "[]";
                                            }
                                            if(sellPriceDepth == "")
                                            {
                                                sellPriceDepth = "[]";
                                            }
                                            // Rows with exactly 10 elements store an empty
                                            // indicator string.
                                            if (charpList.Count >= 11)
                                            {
                                                indicatorStr = charpList[10].ToString();
                                            }

                                            // Upper-cases both parts, matching the keys built by
                                            // UpdateSpotMarketRequireDict, e.g. "ETHUSDT@BA".
                                            string CoinKey = coinName.ToUpper() + "@" + erpName.ToUpper();
                                            // Example: pubStamp 10, openStamp 5, buy depth [[1,2]]
                                            // and an empty sell depth give "[10,5,[[1,2]],[]]".
                                            string value = "[" + pubStamp + "," + openStamp + "," + buyPriceDepth + "," + sellPriceDepth + "]";
                                            // Kline value layout: [pubStamp, openStamp,
                                            // lastDealPrice, todayChangeRate, "indicator"], with
                                            // the indicator string in quotes.
                                            string value2 = "[" + pubStamp + "," + openStamp + "," + lastDealPrice + "," + todayChangeRate + ",\"" + indicatorStr + "\"]";

                                            // Each dictionary is written only for keys it already
                                            // holds; the key-set loop keeps both on the same keys.
                                            if (BaseProcess.SpotMarketData.ContainsKey(CoinKey))
                                            {
                                                BaseProcess.SpotMarketData[CoinKey] = value;
                                            }
                                            if (BaseProcess.SpotMarketDataKline.ContainsKey(CoinKey))
                                            {
                                                BaseProcess.SpotMarketDataKline[CoinKey] = value2;
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With a nonzero NetworkType, depth comes from SpotMarketDepthClient.
                            // It is started here whenever its StatusCode is 0, so a client that
                            // drops back to 0 is restarted on the next pass.
                            if(SpotMarketDepthClient.StatusCode == 0)
                            {
                                SpotMarketDepthClient.Start();
                            }

                            // Pair list built the same way as in the polling branch.
                            string reqCoinPairs = "";
                            foreach (KeyValuePair<string, string> kvp in BaseProcess.SpotMarketData)
                            {
                                string key = kvp.Key;
                                string[] splitArray = key.Split('@');
                                if (splitArray.Length == 2)
                                {
                                    string coinName = splitArray[0];
                                    string apiCode = splitArray[1];
                                    string reqCoinPair = coinName + "@" + apiCode;

                                    if (("," + reqCoinPairs).IndexOf("," + reqCoinPair + ",") == -1)
                                    {
                                        reqCoinPairs += reqCoinPair + ",";
                                    }
                                }
                            }
                            if (reqCoinPairs.EndsWith(","))
                            {
                                reqCoinPairs = reqCoinPairs.Substring(0, reqCoinPairs.Length - 1);
                            }

                            // This request returns the shorter rows read below.
                            string content = RuleUtils.GetGlobalPriceJsonMaxMinPrice(reqCoinPairs);

                            if (content != null && content != "")
                            {
                                JObject jRet = JObject.Parse(content);
                                if (jRet["ret"].ToString() == "0")
                                {
                                    // Each row's children are collected to read them by position.
                                    foreach (JToken sonJToken in jRet["price"].Children())
                                    {
                                        ArrayList charpList = new ArrayList();
                                        foreach (JToken childJToken in sonJToken.Children())
                                        {
                                            charpList.Add(childJToken);
                                        }
                                        // In this mode the row is shorter: [4] is the last deal
                                        // price, [5] the change rate and an optional [6] the
                                        // indicator string. Only SpotMarketDataKline is written
                                        // here. SpotMarketData is not touched in this branch.
                                        if (charpList.Count >= 6)
                                        {
                                            string erpName = charpList[0].ToString();
                                            string coinName = charpList[1].ToString();
                                            long pubStamp = Utils.GetLong(charpList[2].ToString());
                                            long openStamp = Utils.GetLong(charpList[3].ToString());
                                            decimal lastDealPrice = Utils.GetDecimal(charpList[4].ToString());
                                            decimal todayChangeRate = Utils.GetDecimal(charpList[5].ToString());
                                            string indicatorStr = "";
                                            if (charpList.Count >= 7)
                                            {
                                                indicatorStr = charpList[6].ToString();
                                            }

                                            // Same upper-case pair@api key form as the polling
                                            // branch.
                                            string CoinKey = coinName.ToUpper() + "@" + erpName.ToUpper();
                                            string value2 = "[" + pubStamp + "," + openStamp + "," + lastDealPrice + "," + todayChangeRate + ",\"" + indicatorStr + "\"]";

                                            // Only keys already present are written.
                                            if (BaseProcess.SpotMarketDataKline.ContainsKey(CoinKey))
                                            {
                                                BaseProcess.SpotMarketDataKline[CoinKey] = value2;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                }
                // A backtest steps every 200 ms instead of every 2 s, so the recorded data plays
                // back faster.
                if (!FrmBoard.BackTestWorking)
                {
                    Thread.Sleep(2000);
                }
                else
                {
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Rebuilds the spot and indicator key sets from all enabled strategies every 200 ms.
        /// </summary>
        private void UpdateSpotMarketRequireDict()
        {
            // Never exits. Each pass rebuilds the wanted keys from the database while holding
            // SpotMarketDataLockHelper.
            while (true)
            {
                try
                {
                    // Holds the same lock as UpdateSpotMarketData while it rebuilds the wanted key
                    // sets.
                    lock (SpotMarketDataLockHelper)
                    {
                        // Both lists are rebuilt from scratch each pass; any dictionary key not
                        // added to them is removed at the end of the pass.
                        ArrayList coinsValidList = new ArrayList();
                        ArrayList indicatorsValidList = new ArrayList();
                        // The wanted set is rebuilt from the database every 200 ms as the union of
                        // spot rules, auto-shopping rules, farming, both sides of each hedge and
                        // trend rules. Disabling a rule stops its pair being fetched within one
                        // pass.
                        CoinsRuleInfo[] coinsRuleInfoArray = (new CoinsRule()).GetEnableList();

                        // Each enabled spot rule adds its own pair@api key.
                        for (int i = 0; i < coinsRuleInfoArray.Length; i++)
                        {
                            // Example: CoinsName "eth", EqualCoinName "usdt" and ApiCode "ba" give
                            // "ETHUSDT@BA".
                            string key = coinsRuleInfoArray[i].CoinsName.ToUpper() + coinsRuleInfoArray[i].EqualCoinName.ToUpper() + "@" + coinsRuleInfoArray[i].ApiCode.ToUpper();
                            if (!coinsValidList.Contains(key))
                            {
                                coinsValidList.Add(key);
                            }

                            // Compared upper-cased, so "usdt" and "USDT" both count as USDT and
                            // add no extra key.
                            if(coinsRuleInfoArray[i].EqualCoinName.ToUpper() != "USDT")
                            {
                                // A pair not quoted in USDT also registers its quote coin against
                                // USDT on the same api code. Example: an ETH/BTC rule on api BA
                                // adds both "ETHBTC@BA" and "BTCUSDT@BA".
                                string key2 = coinsRuleInfoArray[i].EqualCoinName.ToUpper() + "USDT@" + coinsRuleInfoArray[i].ApiCode.ToUpper();
                                if (!coinsValidList.Contains(key2))
                                {
                                    coinsValidList.Add(key2);
                                }
                            }
                        }

                        // Auto-shopping rules add only their own pair key.
                        AutoShopingRuleInfo[] autoShopingRuleInfoArray = (new AutoShopingRule()).GetEnableList();
                        for (int i = 0; i < autoShopingRuleInfoArray.Length; i++)
                        {
                            string key = autoShopingRuleInfoArray[i].CoinsName.ToUpper() + autoShopingRuleInfoArray[i].EqualCoinName.ToUpper() + "@" + autoShopingRuleInfoArray[i].ApiCode.ToUpper();

                            if (!coinsValidList.Contains(key))
                            {
                                coinsValidList.Add(key);
                            }
                        }

                        // Farming rules add only their own pair key.
                        CoinsFarmingInfo[] coinsFarmingInfoArray = (new CoinsFarming()).GetEnableList();
                        for (int i = 0; i < coinsFarmingInfoArray.Length; i++)
                        {
                            string key = coinsFarmingInfoArray[i].CoinsName.ToUpper() + coinsFarmingInfoArray[i].EqualCoinName.ToUpper() + "@" + coinsFarmingInfoArray[i].ApiCode.ToUpper();

                            if (!coinsValidList.Contains(key))
                            {
                                coinsValidList.Add(key);
                            }
                        }

                        // Hedging rows use CoinName and EqualCoin instead of CoinsName and
                        // EqualCoinName.
                        CoinsHedgingInfo[] coinsHedgingInfoArray = (new CoinsHedging()).GetEnableList();
                        for (int i = 0; i < coinsHedgingInfoArray.Length; i++)
                        {
                            // A hedge needs prices from both api codes, so it registers the same
                            // pair once under ApiCodeA and once under ApiCodeB.
                            string keyA = coinsHedgingInfoArray[i].CoinName.ToUpper() + coinsHedgingInfoArray[i].EqualCoin.ToUpper() + "@" + coinsHedgingInfoArray[i].ApiCodeA.ToUpper();
                            string keyB = coinsHedgingInfoArray[i].CoinName.ToUpper() + coinsHedgingInfoArray[i].EqualCoin.ToUpper() + "@" + coinsHedgingInfoArray[i].ApiCodeB.ToUpper();
                            if (!coinsValidList.Contains(keyA))
                            {
                                coinsValidList.Add(keyA);
                            }
                            if (!coinsValidList.Contains(keyB))
                            {
                                coinsValidList.Add(keyB);
                            }
                        }

                        // Trend rules add their pair key and, below, their indicator keys.
                        CoinsTrendInfo[] coinsTrendInfoArray = (new CoinsTrend()).GetEnableList();
                        for (int i = 0; i < coinsTrendInfoArray.Length; i++)
                        {
                            string key = coinsTrendInfoArray[i].CoinsName.ToUpper() + coinsTrendInfoArray[i].EqualCoinName.ToUpper() + "@" + coinsTrendInfoArray[i].ApiCode.ToUpper();
                            if (!coinsValidList.Contains(key))
                            {
                                coinsValidList.Add(key);
                            }

                            // Indicator keys come only from trend rules with a KlineType above 0.
                            if (coinsTrendInfoArray[i].KlineType > 0)
                            {
                                // Collected per trend rule; each name found in either the buy or
                                // the sell list is added once.
                                ArrayList indicatorsList = new ArrayList();
                                // The indicator lists are matched with the name wrapped in commas,
                                // so they must be stored with leading and trailing commas, e.g.
                                // ",MACD,RSI,". "MACD,RSI" without the outer commas matches
                                // neither name.
                                if (coinsTrendInfoArray[i].BuyIndicators.IndexOf(",MACD,") != -1 || coinsTrendInfoArray[i].SellIndicators.IndexOf(",MACD,") != -1)
                                {
                                    indicatorsList.Add("MACD");
                                }
                                if (coinsTrendInfoArray[i].BuyIndicators.IndexOf(",BOLL,") != -1 || coinsTrendInfoArray[i].SellIndicators.IndexOf(",BOLL,") != -1)
                                {
                                    indicatorsList.Add("BOLL");
                                }
                                if (coinsTrendInfoArray[i].BuyIndicators.IndexOf(",RSI,") != -1 || coinsTrendInfoArray[i].SellIndicators.IndexOf(",RSI,") != -1)
                                {
                                    indicatorsList.Add("RSI");
                                }
                                if (coinsTrendInfoArray[i].BuyIndicators.IndexOf(",KDJ,") != -1 || coinsTrendInfoArray[i].SellIndicators.IndexOf(",KDJ,") != -1)
                                {
                                    indicatorsList.Add("KDJ");
                                }
                                if (coinsTrendInfoArray[i].BuyIndicators.IndexOf(",EMA,") != -1 || coinsTrendInfoArray[i].SellIndicators.IndexOf(",EMA,") != -1)
                                {
                                    indicatorsList.Add("EMA");
                                }
                                if (coinsTrendInfoArray[i].BuyIndicators.IndexOf(",TD,") != -1 || coinsTrendInfoArray[i].SellIndicators.IndexOf(",TD,") != -1)
                                {
                                    indicatorsList.Add("TD");
                                }
                                // A trend rule that uses none of the six names adds no indicator
                                // keys, whatever its KlineType.
                                if (indicatorsList.Count > 0)
                                {
                                    // One indicator key per name found. Example: MACD and RSI on
                                    // an ETH/USDT rule with KlineType 5 give two keys.
                                    for (int j = 0; j < indicatorsList.Count; j++)
                                    {
                                        // Indicator keys lower-case the api code but upper-case
                                        // everything else, unlike the market keys. Example:
                                        // "ba@MACD@ETH@USDT@5". The last part is KlineType exactly
                                        // as stored. UpdateIndicatorsData sends these keys
                                        // unchanged, so the format has to stay the same on both
                                        // sides.
                                        string signalKey = coinsTrendInfoArray[i].ApiCode.ToLower() + "@" + ((string)indicatorsList[j]).ToUpper() + "@" + coinsTrendInfoArray[i].CoinsName.ToUpper() + "@" + coinsTrendInfoArray[i].EqualCoinName.ToUpper() + "@" + coinsTrendInfoArray[i].KlineType;

                                        if (!indicatorsValidList.Contains(signalKey))
                                        {
                                            indicatorsValidList.Add(signalKey);
                                        }
                                    }
                                }
                            }
                        }

                        // Contracts add indicator keys only; their price keys come from
                        // UpdateFutureMarketRequireDict.
                        CoinsPrice coinsPriceSQLHelper = new CoinsPrice();
                        CoinsContractInfo[] coinsContractInfoArray = (new CoinsContract()).GetEnableList();
                        for (int i = 0; i < coinsContractInfoArray.Length; i++)
                        {
                            // Only contracts with OpenDirect 2, an indicator name and an
                            // IndicatorKline above 0 add a signal key, and only when both the
                            // contract's price row and the linked spot row exist.
                            if (coinsContractInfoArray[i].OpenDirect == 2 && coinsContractInfoArray[i].IndicatorName != "" && coinsContractInfoArray[i].IndicatorKline > 0)
                            {
                                // The contract's own price row, looked up by api code, coin and
                                // quote coin.
                                CoinsPriceInfo coinsPriceInfobc = coinsPriceSQLHelper.GetItem(coinsContractInfoArray[i].ApiCode, coinsContractInfoArray[i].CoinsName, coinsContractInfoArray[i].EqualCoinName);
                                if (coinsPriceInfobc.ID > 0)
                                {
                                    // QuoteDataID links the contract's price row to a spot price
                                    // row, whose names form the indicator key.
                                    CoinsPriceInfo coinsPriceInfoSpot = coinsPriceSQLHelper.GetItemByQuoteDataID(coinsPriceInfobc.QuoteDataID);
                                    if (coinsPriceInfoSpot.ID > 0)
                                    {
                                        // A contract's indicator key is built from the spot pair
                                        // linked through QuoteDataID, not from the contract's own
                                        // names. A contract and a trend rule on the same spot pair
                                        // therefore share one IndicatorsData entry.
                                        string signalKey = coinsPriceInfoSpot.ApiCode.ToLower() + "@" + coinsContractInfoArray[i].IndicatorName.ToUpper() + "@" + coinsPriceInfoSpot.CoinName.ToUpper() + "@" + coinsPriceInfoSpot.EqualCoinName.ToUpper() + "@" + coinsContractInfoArray[i].IndicatorKline;
                                        if (!indicatorsValidList.Contains(signalKey))
                                        {
                                            indicatorsValidList.Add(signalKey);
                                        }
                                    }
                                }
                            }
                        }


                        // Keys no longer wanted are removed from both spot dictionaries, so the
                        // two always hold the same key set.
                        ArrayList coinsInvalidList = new ArrayList();
                        // SpotMarketData decides which keys are stale; the same keys are then
                        // removed from SpotMarketDataKline as well.
                        foreach (KeyValuePair<string, string> kvp in BaseProcess.SpotMarketData)
                        {
                            if (!coinsValidList.Contains(kvp.Key))
                            {
                                coinsInvalidList.Add(kvp.Key);
                            }
                        }

                        // Removal happens after the enumeration, as in the futures key-set loop.
                        for (int i = 0; i < coinsInvalidList.Count; i++)
                        {
                            string CoinName = (string)coinsInvalidList[i];

                            if (BaseProcess.SpotMarketData.ContainsKey(CoinName))
                            {
                                BaseProcess.SpotMarketData.Remove(CoinName);
                            }
                            if(BaseProcess.SpotMarketDataKline.ContainsKey(CoinName))
                            {
                                BaseProcess.SpotMarketDataKline.Remove(CoinName);
                            }
                        }

                        

                        // Missing keys are seeded with "[]" in both dictionaries.
                        for (int i = 0; i < coinsValidList.Count; i++)
                        {
                            string CoinName = (string)coinsValidList[i];
                            if (!BaseProcess.SpotMarketData.ContainsKey(CoinName))
                            {
                                BaseProcess.SpotMarketData.Add(CoinName, "[]");
                            }

                            if (!BaseProcess.SpotMarketDataKline.ContainsKey(CoinName))
                            {
                                BaseProcess.SpotMarketDataKline.Add(CoinName, "[]");
                            }
                        }


                        // Indicator keys follow the same rule: unwanted ones are dropped and
                        // missing ones get the placeholder.
                        ArrayList indicatorsInvalidList = new ArrayList();
                        // Indicator keys are compared against indicatorsValidList as it was built
                        // in this pass.
                        foreach (KeyValuePair<string, string> kvp in BaseProcess.IndicatorsData)
                        {
                            if (!indicatorsValidList.Contains(kvp.Key))
                            {
                                indicatorsInvalidList.Add(kvp.Key);
                            }
                        }

                        for (int i = 0; i < indicatorsInvalidList.Count; i++)
                        {
                            string indicatorName = (string)indicatorsInvalidList[i];

                            if (BaseProcess.IndicatorsData.ContainsKey(indicatorName))
                            {
                                BaseProcess.IndicatorsData.Remove(indicatorName);
                            }
                        }

                        for (int i = 0; i < indicatorsValidList.Count; i++)
                        {
                            string signalKey = (string)indicatorsValidList[i];
                            if (!BaseProcess.IndicatorsData.ContainsKey(signalKey))
                            {
                                // New keys start with a placeholder that has IndicatorValue 0 and
                                // SuggestCode 0 until UpdateIndicatorsData fills them in.
                                // ExpiredTime is DateTime.UtcNow formatted with the current
                                // culture.
                                BaseProcess.IndicatorsData.Add(signalKey, "{\"IndicatorName\":\"\",\"KlineType\":0,\"SuggestCode\":0,\"ExpiredTime\":\"" + DateTime.UtcNow + "\",\"IndicatorValue\":0}");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed pass leaves the dictionaries as the previous pass left them.
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                }

                // 200 ms between rebuilds, so a rule change in the database is seen within about
                // one pass.
                Thread.Sleep(200);
            }

        }

        /// <summary>
        /// Syncs the exchange symbol lists into the local price table.
        /// </summary>
        private void UpdateSymbols()
        {
            // Logged once when the thread starts, not on each round.
            BaseProcess.DebugLog("定期检查交易对线程启动");
            while (true)
            {
                // First run comes 10 s after start, then one round every 15 minutes plus those 10
                // s.
                Thread.Sleep(10000);
                // One try covers all four exchanges; the catch logs to the default log and the
                // 15-minute sleep follows.
                try
                {
                    // One helper is shared by all four exchanges in the round.
                    CoinsPrice coinsPriceSQLHelper = new CoinsPrice();
                    
                    // A null array means the fetch failed. It is logged and the next exchange is
                    // still tried. An exception, though, skips the remaining exchanges until the
                    // next round.
                    CoinsPriceInfo[] bguCoinsPriceInfoArray = BGUUtils.GetSymbols();

                    // Each returned symbol is checked against the local table one by one.
                    if (bguCoinsPriceInfoArray != null)
                    {
                        for (int i = 0; i < bguCoinsPriceInfoArray.Length; i++)
                        {
                            
                            // A symbol is added only when its api code, coin and quote coin are
                            // new and TradePair is not the literal "123456". Anything else goes to
                            // UpdateScale, including a new symbol whose TradePair is "123456".
                            if (!coinsPriceSQLHelper.IsExisted(bguCoinsPriceInfoArray[i].ApiCode, bguCoinsPriceInfoArray[i].CoinName, bguCoinsPriceInfoArray[i].EqualCoinName) &&
                                bguCoinsPriceInfoArray[i].TradePair != "123456")
                            {
                                coinsPriceSQLHelper.Add(bguCoinsPriceInfoArray[i].ApiCode, bguCoinsPriceInfoArray[i].CoinName, bguCoinsPriceInfoArray[i].EqualCoinName, bguCoinsPriceInfoArray[i].TradePair, bguCoinsPriceInfoArray[i].MinAmt, bguCoinsPriceInfoArray[i].PricePrecision, bguCoinsPriceInfoArray[i].PriceStep, bguCoinsPriceInfoArray[i].SettleCoin, bguCoinsPriceInfoArray[i].IndicatorsEnabled, bguCoinsPriceInfoArray[i].QuoteDataID, bguCoinsPriceInfoArray[i].BoardLotSize);

                                // Logged only for added symbols, with TradePair and api code.
                                BaseProcess.DebugLog("found new symbol:" + bguCoinsPriceInfoArray[i].TradePair + "&" + bguCoinsPriceInfoArray[i].ApiCode);

                            }
                            else
                            {
                                // UpdateScale matches on api code plus TradePair, while IsExisted
                                // matches on api code, coin and quote coin. TradeVol and
                                // ClosePrice are written only here, so a symbol added in this
                                // round gets them in the next round.
                                coinsPriceSQLHelper.UpdateScale(bguCoinsPriceInfoArray[i].ApiCode, bguCoinsPriceInfoArray[i].TradePair, bguCoinsPriceInfoArray[i].MinAmt, bguCoinsPriceInfoArray[i].PricePrecision, bguCoinsPriceInfoArray[i].TradeVol,bguCoinsPriceInfoArray[i].ClosePrice, bguCoinsPriceInfoArray[i].PriceStep, bguCoinsPriceInfoArray[i].SettleCoin, bguCoinsPriceInfoArray[i].IndicatorsEnabled, bguCoinsPriceInfoArray[i].QuoteDataID, bguCoinsPriceInfoArray[i].BoardLotSize);
                            }
                        }
                    }
                    else
                    {
                        // A null result is logged and this round moves on to the next exchange.
                        BaseProcess.DebugLog("bgu symbols get error");
                    }


                    // Same handling for the next exchange utility. The order bgu, bgs, bac, ba
                    // matters because an exception stops the rest of the round.
                    CoinsPriceInfo[] bgsCoinsPriceInfoArray = BGSUtils.GetSymbols();

                    if (bgsCoinsPriceInfoArray != null)
                    {
                        for (int i = 0; i < bgsCoinsPriceInfoArray.Length; i++)
                        {
                           
                            if (!coinsPriceSQLHelper.IsExisted(bgsCoinsPriceInfoArray[i].ApiCode, bgsCoinsPriceInfoArray[i].CoinName, bgsCoinsPriceInfoArray[i].EqualCoinName) &&
                                bgsCoinsPriceInfoArray[i].TradePair != "123456")
                            {
                                coinsPriceSQLHelper.Add(bgsCoinsPriceInfoArray[i].ApiCode, bgsCoinsPriceInfoArray[i].CoinName, bgsCoinsPriceInfoArray[i].EqualCoinName, bgsCoinsPriceInfoArray[i].TradePair, bgsCoinsPriceInfoArray[i].MinAmt, bgsCoinsPriceInfoArray[i].PricePrecision, bgsCoinsPriceInfoArray[i].PriceStep, bgsCoinsPriceInfoArray[i].SettleCoin, bgsCoinsPriceInfoArray[i].IndicatorsEnabled, bgsCoinsPriceInfoArray[i].QuoteDataID, bgsCoinsPriceInfoArray[i].BoardLotSize);

                                BaseProcess.DebugLog("found new symbol:" + bgsCoinsPriceInfoArray[i].TradePair + "&" + bgsCoinsPriceInfoArray[i].ApiCode);

                            }
                            else
                            {
                                coinsPriceSQLHelper.UpdateScale(bgsCoinsPriceInfoArray[i].ApiCode, bgsCoinsPriceInfoArray[i].TradePair, bgsCoinsPriceInfoArray[i].MinAmt, bgsCoinsPriceInfoArray[i].PricePrecision, bgsCoinsPriceInfoArray[i].TradeVol,bgsCoinsPriceInfoArray[i].ClosePrice, bgsCoinsPriceInfoArray[i].PriceStep, bgsCoinsPriceInfoArray[i].SettleCoin, bgsCoinsPriceInfoArray[i].IndicatorsEnabled, bgsCoinsPriceInfoArray[i].QuoteDataID, bgsCoinsPriceInfoArray[i].BoardLotSize);
                            }
                        }
                    }
                    else
                    {
                        BaseProcess.DebugLog("bgs symbols get error");
                    }
                    

                    // Same add-or-update handling as the two exchanges above.
                    CoinsPriceInfo[] bacCoinsPriceInfoArray = BACUtils.GetSymbols();

                    if (bacCoinsPriceInfoArray != null)
                    {
                        for (int i = 0; i < bacCoinsPriceInfoArray.Length; i++)
                        {
                           
                            if (!coinsPriceSQLHelper.IsExisted(bacCoinsPriceInfoArray[i].ApiCode, bacCoinsPriceInfoArray[i].CoinName, bacCoinsPriceInfoArray[i].EqualCoinName) &&
                                bacCoinsPriceInfoArray[i].TradePair != "123456")
                            {
                                coinsPriceSQLHelper.Add(bacCoinsPriceInfoArray[i].ApiCode, bacCoinsPriceInfoArray[i].CoinName, bacCoinsPriceInfoArray[i].EqualCoinName, bacCoinsPriceInfoArray[i].TradePair, bacCoinsPriceInfoArray[i].MinAmt, bacCoinsPriceInfoArray[i].PricePrecision, bacCoinsPriceInfoArray[i].PriceStep, bacCoinsPriceInfoArray[i].SettleCoin, bacCoinsPriceInfoArray[i].IndicatorsEnabled, bacCoinsPriceInfoArray[i].QuoteDataID, bacCoinsPriceInfoArray[i].BoardLotSize);

                                BaseProcess.DebugLog("found new symbol:" + bacCoinsPriceInfoArray[i].TradePair + "&" + bacCoinsPriceInfoArray[i].ApiCode);

                            }
                            else
                            {
                                coinsPriceSQLHelper.UpdateScale(bacCoinsPriceInfoArray[i].ApiCode, bacCoinsPriceInfoArray[i].TradePair, bacCoinsPriceInfoArray[i].MinAmt, bacCoinsPriceInfoArray[i].PricePrecision, bacCoinsPriceInfoArray[i].TradeVol,bacCoinsPriceInfoArray[i].ClosePrice, bacCoinsPriceInfoArray[i].PriceStep, bacCoinsPriceInfoArray[i].SettleCoin, bacCoinsPriceInfoArray[i].IndicatorsEnabled, bacCoinsPriceInfoArray[i].QuoteDataID, bacCoinsPriceInfoArray[i].BoardLotSize);
                            }
                        }
                    }
                    else
                    {
                        BaseProcess.DebugLog("bac symbols get error");
                    }
                    


                    // Last exchange in the round, handled the same way.
                    CoinsPriceInfo[] baCoinsPriceInfoArray = BAUtils.GetSymbols();

                    if (baCoinsPriceInfoArray != null)
                    {
                        for (int i = 0; i < baCoinsPriceInfoArray.Length; i++)
                        {
                            if (!coinsPriceSQLHelper.IsExisted(baCoinsPriceInfoArray[i].ApiCode, baCoinsPriceInfoArray[i].CoinName, baCoinsPriceInfoArray[i].EqualCoinName) &&
                                baCoinsPriceInfoArray[i].TradePair != "123456")
                            {
                                coinsPriceSQLHelper.Add(baCoinsPriceInfoArray[i].ApiCode, baCoinsPriceInfoArray[i].CoinName, baCoinsPriceInfoArray[i].EqualCoinName, baCoinsPriceInfoArray[i].TradePair, baCoinsPriceInfoArray[i].MinAmt, baCoinsPriceInfoArray[i].PricePrecision, baCoinsPriceInfoArray[i].PriceStep, baCoinsPriceInfoArray[i].SettleCoin, baCoinsPriceInfoArray[i].IndicatorsEnabled, baCoinsPriceInfoArray[i].QuoteDataID, baCoinsPriceInfoArray[i].BoardLotSize);

                                BaseProcess.DebugLog("found new symbol:" + baCoinsPriceInfoArray[i].TradePair + "&" + baCoinsPriceInfoArray[i].ApiCode);

                            }
                            else
                            {
                                coinsPriceSQLHelper.UpdateScale(baCoinsPriceInfoArray[i].ApiCode, baCoinsPriceInfoArray[i].TradePair, baCoinsPriceInfoArray[i].MinAmt, baCoinsPriceInfoArray[i].PricePrecision, baCoinsPriceInfoArray[i].TradeVol, baCoinsPriceInfoArray[i].ClosePrice, baCoinsPriceInfoArray[i].PriceStep, baCoinsPriceInfoArray[i].SettleCoin, baCoinsPriceInfoArray[i].IndicatorsEnabled, baCoinsPriceInfoArray[i].QuoteDataID, baCoinsPriceInfoArray[i].BoardLotSize);
                            }
                        }
                    }
                    else
                    {
                        BaseProcess.DebugLog("ba symbols get error");
                    }
                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("Message:" + ex.Message + ";trace:" + ex.StackTrace);
                }

                // 15 minutes, plus the 10 s wait at the top of the loop, between rounds.
                Thread.Sleep(15 * 60 * 1000);
            }
        }

        /// <summary>
        /// Polls the server's system config and copies the proxy list and white domains into
        /// BaseProcess.
        /// </summary>
        private void CheckSysConfig()
        {
            while (true)
            {
                try
                {
                    // Built as BaseDomain followed directly by the page path, with no slash added
                    // in between.
                    string content = HttpWebRequestUtils.Request(BaseProcess.BaseDomain + @"m/data/LoadSysConfig.aspx", "get", "", System.Text.Encoding.UTF8);
                    // A null or empty reply changes nothing and the loop waits the normal 10 s.
                    if (content != null && content != "")
                    {
                        JObject jRet = JObject.Parse(content);
                        if (jRet["ret"].ToString() == "0")
                        {
                            // Proxy and whitelist values are replaced only when the reply carries
                            // them. Otherwise the previous values stay.
                            if(jRet["ProxyList"] != null)
                            {
                                // Stored as the token's JSON text, whatever its shape.
                                BaseProcess.ProxyIPs = jRet["ProxyList"].ToString();
                            }
                            if(jRet["WhiteDomains"] != null)
                            {
                                BaseProcess.WhiteDomains = jRet["WhiteDomains"].ToString();
                            }
                        }
                    }

                    // System config is polled every 10 s, and every 5 s after an error.
                    Thread.Sleep(10 * 1000);
                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("Message:" + ex.Message + ";trace:" + ex.StackTrace);
                    // The shorter retry wait applies only when an exception was thrown, not to an
                    // empty reply.
                    Thread.Sleep(5 * 1000);
                }
            }
        }


        /// <summary>
        /// Every minute while connected, reports unchecked fee records and marks the ones the
        /// server acknowledges.
        /// </summary>
        private void UploadCheckoutFeeRecord()
        {
            // Read once when the thread starts and compared with the stored token's machine code
            // on every round.
            string machineCode = MachineCode.GetMachineCodeStringV2();
            // One records helper for the lifetime of the thread.
            CoinsRecord coinsRecordSQLHelper = new CoinsRecord();


            while (true)
            {
                try
                {
                    // Nothing is sent until CheckRegStatusThread has had a successful check.
                    if (BaseProcess.ServerConnected)
                    {
                        SoftBindInfo accessToken = BaseProcess.GetAccessToken();
                        // Runs on every round. An empty token or a token bound to another machine
                        // clears the stored token and closes the client.
                        if (accessToken.TokenString == "" || accessToken.MachineCode == "")
                        {
                            BaseProcess.SaveAccessToken(new SoftBindInfo("", "", 0));
                            BaseProcess.Msg(BaseProcess.LocalizeString("您还没有注册软件"));
                            // CloseClient only ends the UI message loop; this round still goes on
                            // to build and send the request with the token read above.
                            CloseClient();
                        }
                        else if (accessToken.MachineCode != machineCode)
                        {
                            BaseProcess.SaveAccessToken(new SoftBindInfo("", "", 0));
                            BaseProcess.Msg(BaseProcess.LocalizeString("当前电脑没有注册本软件或会话超时！"));
                            CloseClient();
                        }


                        // The body is built by hand as
                        // {"token":"…","TradeFeeRecords":[…],"PloyFeeRecords":[…]}.
                        // TradeFeeRecords is always sent as an empty array.
                        string postData = "{\"token\":\"" + accessToken.TokenString + "\",\"TradeFeeRecords\":";

                        DateTime ts3 = Utils.From_UnixTime(BaseProcess.TALLETORExpireTime).ToLocalTime();

                        if (BaseProcess.IsExpired)
                        {
                            postData += "[]";
                        }
                        else
                        {
                            postData += "[]";
                        }
                        // The ploy fee list follows the always-empty trade fee array in the same
                        // object.
                        postData += ",\"PloyFeeRecords\":";
                        // Only ploy fee records not yet checked out are sent; an empty result
                        // sends "[]".
                        CoinsRecordInfo[] coinsRecordInfoArray = coinsRecordSQLHelper.GetLastPloyFeeUnCheckout();
                        if (coinsRecordInfoArray.Length > 0)
                        {
                            JavaScriptSerializer jsonHelper = new JavaScriptSerializer();
                            jsonHelper.MaxJsonLength = Int32.MaxValue;
                            // MaxJsonLength is raised so a large backlog of fee records does not
                            // make Serialize throw.
                            postData += jsonHelper.Serialize(coinsRecordInfoArray);
                        }
                        else
                        {
                            postData += "[]";
                        }




                        postData += "}";

                        // Current UTC time in Unix seconds, used both in the query string and in
                        // the signature.
                        long timeStamp = Utils.Unix_TimeStamp(DateTime.UtcNow);
                        // Signature is the lower-case hex MD5 of the exact body followed by the
                        // decimal timestamp. Example: body B and timestamp T give MD5(B + "T").
                        // Any change to the body after this line breaks the signature.
                        string sign = (Utils.MD5(postData + timeStamp.ToString())).ToLower();







                        // POST to the checkout handler with time and sign in the query string and
                        // the hand-built JSON as the body.
                        string content = HttpWebRequestUtils.Request(BaseProcess.BaseDomain + "/m/data/TALLETORPointCheckoutHandler.ashx?time=" + timeStamp + "&sign=" + sign, "post", postData, System.Text.Encoding.UTF8);

                        if (content != null && content != "")
                        {
                            // Parse errors in the reply are logged here, so the outer catch only
                            // sees errors from building and sending the request.
                            try
                            {
                                JObject jRet = JObject.Parse(content);
                                if (jRet["ret"].ToString() == "0")
                                {
                                    // Only ids the server returns, and that are above 0, are
                                    // marked as checked out. Records it does not acknowledge are
                                    // not marked here.
                                    foreach (JToken sonJToken in jRet["SuccessTradeFeeIDS"].Children())
                                    {
                                        long id = Utils.GetLong(sonJToken.ToString());
                                        if (id > 0)
                                        {
                                            // SuccessTradeFeeIDS is read even though
                                            // TradeFeeRecords is sent empty. A reply without it
                                            // throws and the catch below runs, so the ploy fee ids
                                            // are then not marked either.
                                            coinsRecordSQLHelper.SetTradeFeeCheckout(id, 0);
                                        }
                                    }

                                    // Records the server leaves out stay unchecked and are sent
                                    // again next round.
                                    foreach (JToken sonJToken in jRet["SuccessPloyFeeIDS"].Children())
                                    {
                                        long id = Utils.GetLong(sonJToken.ToString());
                                        if (id > 0)
                                        {
                                            coinsRecordSQLHelper.SetPloyFeeCheckout(id, 0);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                BaseProcess.DebugLog("Message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("Message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                }


                // One round per minute, after success or failure.
                Thread.Sleep(60 * 1000);
            }
        }

        /// <summary>
        /// Re-checks the stored token with the server every two minutes and updates the account
        /// state and the status notice.
        /// </summary>
        private void CheckRegStatusThread()
        {
            // Read once when the thread starts and compared with the stored token's machine code
            // on every round.
            string machineCode = MachineCode.GetMachineCodeStringV2();
            while (true)
            {
                try
                {
                    // Read fresh each round, so a token cleared elsewhere is noticed here.
                    SoftBindInfo accessToken = BaseProcess.GetAccessToken();
                    if (accessToken.TokenString == "" || accessToken.MachineCode == "")
                    {
                        // Clears the token and closes the client, but the loop goes on and checks
                        // again in 120 s.
                        BaseProcess.SaveAccessToken(new SoftBindInfo("", "", 0));
                        BaseProcess.Msg(BaseProcess.LocalizeString("您还没有注册软件"));
                        // Unlike the machine code mismatch below, this path does not break, so the
                        // thread keeps checking.
                        CloseClient();
                    }
                    else
                    {
                        // A token bound to another machine is cleared before the split below reads
                        // the old TokenString, which is still in the local variable.
                        if (accessToken.MachineCode != machineCode)
                        {
                            BaseProcess.SaveAccessToken(new SoftBindInfo("", "", 0));
                            // The token is split on '|'. With fewer than five parts the client
                            // closes. Otherwise part [1] pre-fills the login account in the
                            // register dialog, and this thread stops in both cases.
                            string[] strArray = accessToken.TokenString.Split('|');
                            if(strArray.Length < 5)
                            {
                                BaseProcess.Msg(BaseProcess.LocalizeString("当前电脑没有注册本软件或会话超时！"));
                                CloseClient();
                                break;
                            }
                            // OpenReigster blocks until the register dialog closes. The break then
                            // ends this thread, so no more checks run in this session.
                            OpenReigster(strArray[1]);
                            break;
                        }

                        // Token check page under the current BaseDomain.
                        string url = BaseProcess.BaseDomain + "/m/data/PCAccessTokenCheck.aspx";
                        // Form body fields: token, machine code, config version, UTC Unix time in
                        // seconds, a fixed soft value and the current language.
                        string postdata = "token=" + accessToken.TokenString + "&MachineCode=" + machineCode + "&Version=" + Config.GetConfigVersion() + "&ClientTime=" + Utils.Unix_TimeStamp(DateTime.UtcNow) + "&soft=free" + "&lng=" + LangUtils.GetCurrentLng();
                        // POST with the hand-built form body.
                        string content = HttpWebRequestUtils.Request(url, "post", postdata, System.Text.Encoding.UTF8);

                        
                        if (content != null && content != "")
                        {
                            try
                            {
                                JObject jRet = JObject.Parse(content);
                                // Any other ret value goes to the else branch, which clears the
                                // token and ends the thread.
                                if (jRet["ret"].ToString() == "0")
                                {
                                    // ServerConnected is set only here. QueryPloyFollow and
                                    // UploadCheckoutFeeRecord do nothing until the first check
                                    // succeeds.
                                    BaseProcess.ServerConnected = true;
                                    

                                    // A reply missing SysNotice or one of the broker or invite
                                    // fields throws here. The catch below then shows the
                                    // connection-failed notice and the check is tried again in 120
                                    // s.
                                    BaseProcess.SysNotice = jRet["SysNotice"].ToString();
                                    // Read as text and compared with "true" below.
                                    string isExpired = jRet["IsExpired"].ToString();
                                    BaseProcess.BaBrokerID = jRet["BaBrokerID"].ToString();
                                    BaseProcess.BacBrokerID = jRet["BacBrokerID"].ToString();
                                    BaseProcess.BaInviteID = jRet["BaInviteID"].ToString();
                                    BaseProcess.BacInviteID = jRet["BacInviteID"].ToString();
                                    // Parsed with Utils.GetInt; it controls the level shown in the
                                    // notice and the value saved in the token.
                                    int VIPLevel = Utils.GetInt(jRet["VIPLevel"].ToString());

                                    // IsExpired is only ever set to true in this loop. A later
                                    // reply of "false" does not clear it.
                                    if (isExpired == "true")
                                    {
                                        BaseProcess.IsExpired = true;
                                    }

                                    if (jRet["Balance"] != null)
                                    {
                                        try
                                        {
                                            // Balance arrives encrypted and is decrypted with the
                                            // public key. Any decrypt or parse failure sets it to
                                            // 0 instead of keeping the old value.
                                            BaseProcess.TALLETORPoint = Utils.GetDecimal(RSAHelper.DecryptByPublicKey(jRet["Balance"].ToString(), BaseProcess.TALLETORPublicKey));
                                        }
                                        catch
                                        {
                                            BaseProcess.TALLETORPoint = 0.0M;
                                        }
                                    }

                                    if (jRet["ExpireTime"] != null)
                                    {
                                        // Stored as Unix seconds, which UploadCheckoutFeeRecord
                                        // converts to local time.
                                        BaseProcess.TALLETORExpireTime = Utils.GetLong(jRet["ExpireTime"].ToString());
                                    }

                                    if (jRet["FollowPloyOnly"] != null)
                                    {
                                        // Replaced only when the reply carries the field;
                                        // otherwise the previous value stays.
                                        BaseProcess.FollowPloyOnly = Utils.GetInt(jRet["FollowPloyOnly"].ToString());
                                    }

                                    // The VIP level is saved into the stored token only on replies
                                    // that carry a system notice.
                                    if (BaseProcess.SysNotice != "")
                                    {
                                        if (accessToken.VIPLevel != VIPLevel)
                                        {
                                            accessToken.VIPLevel = VIPLevel;
                                            BaseProcess.SaveAccessToken(accessToken);
                                        }
                                        // Example: VIPLevel 3 shows "VIP3"; 0 or less shows the
                                        // localized ordinary-member text.
                                        string VIPLevel2 = BaseProcess.LocalizeString("普通会员");
                                        if(VIPLevel > 0)
                                        {
                                            VIPLevel2 = "VIP" + VIPLevel;
                                        }

                                        // Formatted with LocalizeString using the level text and
                                        // the server notice as arguments.
                                        UpdateNotice(BaseProcess.LocalizeString("会员等级：{0}，{1}", VIPLevel2, BaseProcess.SysNotice));
                                    }
                                    else
                                    {
                                        UpdateNotice(BaseProcess.LocalizeString("暂无通知"));
                                    }
                                }
                                else
                                {
                                    // A nonzero ret clears the token, shows the server's message,
                                    // then either closes the client or reopens registration, using
                                    // the same five-part token rule as above.
                                    BaseProcess.SaveAccessToken(new SoftBindInfo("", "", 0));
                                    // The server's message is shown as it is, without
                                    // LocalizeString.
                                    BaseProcess.Msg(jRet["msg"].ToString());
                                    string[] strArray = accessToken.TokenString.Split('|');
                                    if (strArray.Length < 5)
                                    {
                                        // Both outcomes end the loop with break, so no further
                                        // checks run in this session.
                                        CloseClient();
                                        break;
                                    }
                                    OpenReigster(strArray[1]);
                                    break;
                                }
                            }
                            catch
                            {
                                // Covers a reply that is not JSON or lacks a read field. The
                                // notice changes but the token is kept and the next check follows.
                                UpdateNotice(BaseProcess.LocalizeString("服务器连接失败..."));
                            }
                        }
                    }
                    // The registration check repeats every two minutes, whether it succeeded or
                    // failed.
                    Thread.Sleep(120 * 1000);
                }
                catch
                {
                    // Errors from reading the token or sending the request end up here and only
                    // wait for the next check.
                    Thread.Sleep(120 * 1000);
                }
            }
        }

        /// <summary>
        /// Signature used to call UpdateNotice again on the UI thread.
        /// </summary>
        private delegate void UpdateNoticeCallBack(string msg);
        /// <summary>
        /// Sets the status notice from any thread.
        /// </summary>
        private void UpdateNotice(string msg)
        {
            try
            {
                // Worker threads route through Invoke, which blocks them until the UI thread has
                // set the text. Errors, e.g. from a form already disposed at shutdown, are
                // swallowed.
                if (this.InvokeRequired)
                {
                    UpdateNoticeCallBack callBack = new UpdateNoticeCallBack(UpdateNotice);
                    // Calls this method again through Invoke, where InvokeRequired is false and
                    // the label is written.
                    this.Invoke(callBack, new object[] { msg });
                }
                else
                {
                    // Direct write, reached only on the UI thread.
                    sslNotice.Text = msg;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Signature used to call CloseClient again on the UI thread.
        /// </summary>
        private delegate void CloseClientCallBack();
        /// <summary>
        /// Ends the UI message loop from any thread.
        /// </summary>
        private void CloseClient()
        {
            // ExitThread has to run on the UI thread to end its message loop, so calls from
            // workers are marshalled here.
            if(this.InvokeRequired)
            {
                CloseClientCallBack method = new CloseClientCallBack(CloseClient);
                // Invoke waits until the UI thread has run ExitThread.
                this.Invoke(method);
            }
            else
            {
                System.Windows.Forms.Application.ExitThread();
            }
        }

        /// <summary>
        /// Replaces PatchUtility.dll and XTLauncher.exe in the app base directory with their ".new"
        /// copies when those exist.
        /// </summary>
        private void UpdateXTLaucher()
        {
            string newPatchUtility = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PatchUtility.new");
            string newXTLauncher = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XTLauncher.new");

            string oldPatchUtility = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PatchUtility.dll");
            string oldXTLauncher = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XTLauncher.exe");

            try
            {
                if (File.Exists(newPatchUtility))
                {
                    if (File.Exists(oldPatchUtility))
                    {
                        // The old file is deleted first because File.Copy without overwrite fails
                        // if the target exists.
                        File.Delete(oldPatchUtility);
                    }
                    File.Copy(newPatchUtility, oldPatchUtility);
                    // The ".new" file is removed only after the copy succeeded; a failure leaves
                    // it for a later attempt.
                    File.Delete(newPatchUtility);
                }
            }
            catch
            {

            }

            // Separate try, so a failure on the patch utility does not block the launcher swap.
            try
            {
                if (File.Exists(newXTLauncher))
                {
                    if (File.Exists(oldXTLauncher))
                    {
                        File.Delete(oldXTLauncher);
                    }
                    File.Copy(newXTLauncher, oldXTLauncher);
                    File.Delete(newXTLauncher);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens a new FrmBoard as an MDI child on each call; an open one is not reused.
        /// </summary>
        private void rbByBillRule_Click(object sender, EventArgs e)
        {
            FrmBoard brChild = new FrmBoard();
            brChild.MdiParent = this;
            BaseForm.ShowMDI(brChild);
        }

        /// <summary>
        /// Asks before leaving; confirming ends the UI message loop.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认退出？")))
            {
                // The worker loops are background threads, so they end with the process without a
                // join.
                System.Windows.Forms.Application.ExitThread();
            }
        }

        /// <summary>
        /// Opens a new order records form as an MDI child on each click.
        /// </summary>
        private void rbbPriceRecord_Click(object sender, EventArgs e)
        {
            FrmCoinsRecords brChild = new FrmCoinsRecords();
            brChild.MdiParent = this;
            BaseForm.ShowMDI(brChild);
        }

        private void rbHelp_Click(object sender, EventArgs e)
        {
		    // Opens the help page under the current BaseDomain in the default browser.
		    System.Diagnostics.Process.Start(BaseProcess.BaseDomain + "help/");
        }

        /// <summary>
        /// Three cases: the demo build shows a message, a registered client sees its account info,
        /// an unregistered one gets the register dialog.
        /// </summary>
        private void rbReg_Click(object sender, EventArgs e)
        {
            if (BaseProcess.IsDemoVersion)
            {
                // The demo build never opens the register dialog.
                BaseProcess.Msg(BaseProcess.LocalizeString("当前为模拟演示版，无需激活"));
            }
            else if (BaseProcess.IsRegisted)
            {
                // Modal account info dialog.
                FrmRegisterInfo frmRegisterInfo = new FrmRegisterInfo();
                frmRegisterInfo.ShowDialog();
            }
            else
            {
                // Same register-and-restart flow as in Load, with an empty default login account.
                FrmRegister frmRegister = new FrmRegister("");
                if (frmRegister.ShowDialog() == DialogResult.OK)
                {
                    if (BaseProcess.Confirm(BaseProcess.LocalizeString("注册成功，请重新打开软件")))
                    {
                        System.Windows.Forms.Application.ExitThread();
                    }
                }
            }

        }

        /// <summary>
        /// Opens a new balances form as an MDI child on each click.
        /// </summary>
        private void rbBalance_Click(object sender, EventArgs e)
        {
            FrmBalances brChild = new FrmBalances();
            brChild.MdiParent = this;
            BaseForm.ShowMDI(brChild);
        }

        /// <summary>
        /// Covers exceptions on the UI thread only. Worker thread exceptions arrive through
        /// UnhandledExceptionFunction.
        /// </summary>
        private void OnThreadException(object sender, ThreadExceptionEventArgs args)
        {
            try
            {
                // The exception is passed to the error form for display.
                FrmSystemError frmSystemError = new FrmSystemError(args.Exception);
                frmSystemError.ShowDialog();
                // The client ends after the error dialog closes. Any failure while showing the
                // dialog is swallowed.
                System.Windows.Forms.Application.ExitThread();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows the error form for exceptions from any thread; ShowDialog runs on the thread that
        /// raised the event.
        /// </summary>
        private void UnhandledExceptionFunction(object sender , UnhandledExceptionEventArgs args)
        {
            try
            {
                // A non-Exception ExceptionObject makes this cast throw, and the catch swallows
                // it. The runtime still ends the process after this handler for exceptions from
                // non-UI threads.
                FrmSystemError frmSystemError = new FrmSystemError((System.Exception)args.ExceptionObject);
                // The dialog is shown before ExitThread, so the user sees the error first.
                frmSystemError.ShowDialog();
                System.Windows.Forms.Application.ExitThread();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a new profits report as an MDI child on each click.
        /// </summary>
        private void rbbProfitsReport_Click(object sender, EventArgs e)
        {
            FrmProfitsReport brChild = new FrmProfitsReport();
            brChild.MdiParent = this;
            BaseForm.ShowMDI(brChild);
        }

        /// <summary>
        /// Opens a new accounts form as an MDI child on each click.
        /// </summary>
        private void rbAccountC_Click(object sender, EventArgs e)
        {
            FrmCoinsAccounts brChild = new FrmCoinsAccounts();
            brChild.MdiParent = this;
            BaseForm.ShowMDI(brChild);
        }

        private void rbmkdata_Click(object sender, EventArgs e)
        {
            // Opens a fixed external market page in the default browser.
            System.Diagnostics.Process.Start("https://www.aicoin.com/");
        }

        /// <summary>
        /// Opens a new rules template form as an MDI child on each click.
        /// </summary>
        private void rbTemplate_Click(object sender, EventArgs e)
        {
            FrmCoinsRulesTemplate brChild = new FrmCoinsRulesTemplate();
            brChild.MdiParent = this;
            BaseForm.ShowMDI(brChild);
        }



        /// <summary>
        /// Opens a new FrmTrend as an MDI child on each call.
        /// </summary>
        private void rbTrendConfig_Click(object sender, EventArgs e)
        {
            FrmTrend brChild = new FrmTrend();
            brChild.MdiParent = this;
            BaseForm.ShowMDI(brChild);
        }

        /// <summary>
        /// Robot config is shown as a modal dialog, not an MDI child.
        /// </summary>
        private void rbRobot_Click(object sender, EventArgs e)
        {
            FrmRobotConfig frmHelp = new FrmRobotConfig();
            frmHelp.ShowDialog();
        }

        private void rbGoldx_Click(object sender, EventArgs e)
        {
            // Opens the charts page under BaseDomain in the default browser.
            System.Diagnostics.Process.Start(BaseProcess.BaseDomain + "/charts/");
        }

        /// <summary>
        /// Opens a new pending-cancel records form as an MDI child on each click.
        /// </summary>
        private void rbCancelRecord_Click(object sender, EventArgs e)
        {
            FrmCoinsRecordUnDeal brChild = new FrmCoinsRecordUnDeal();
            brChild.MdiParent = this;
            BaseForm.ShowMDI(brChild);
        }

        /// <summary>
        /// Starts the backup tool and ends the client once the user confirms.
        /// </summary>
        private void rbbackup_Click(object sender, EventArgs e)
        {
            if (BaseProcess.Confirm(BaseProcess.LocalizeString("是否备份数据？\n\n备份数据时将会自动关闭软件！")))
            {
                lock (new object())
                {
                    // The relative name BackUpDB.exe is resolved from the process's current
                    // directory. The tool starts before ExitThread runs.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("BackUpDB.exe") { WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal });
                    System.Windows.Forms.Application.ExitThread();
                }
            }
        }

        /// <summary>
        /// Global config is shown as a modal dialog.
        /// </summary>
        private void rbCoinfig_Click(object sender, EventArgs e)
        {
            FrmGBLConfig frmHelp = new FrmGBLConfig();
            frmHelp.ShowDialog();
        }

        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Opens the member finance page in the browser with an encrypted token, only for a
        /// registered client outside the demo build.
        /// </summary>
        private void rbFinance_Click(object sender, EventArgs e)
        {
            if (BaseProcess.IsDemoVersion)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("当前为模拟演示版"));
            }
            else if (!BaseProcess.IsRegisted)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("您尚未注册软件，无法查看点卡记录"));
            }
            else
            {
                // Read at click time, so the check uses the current stored token.
                SoftBindInfo accessToken = BaseProcess.GetAccessToken();
                if (accessToken.TokenString == "" || accessToken.MachineCode == "")
                {
                    BaseProcess.SaveAccessToken(new SoftBindInfo("", "", 0));
                    BaseProcess.Msg(BaseProcess.LocalizeString("您还没有注册软件"));
                    // Clears the token and ends the client, the same as the background loops do
                    // for an empty token.
                    CloseClient();
                }
                else
                {


                    string AccessToken = accessToken.TokenString;

                    // One trailing '|' is removed before "|timestamp" is appended. Example: "a|b|"
                    // becomes "a|b|T", with T the Unix time in seconds.
                    if (AccessToken.EndsWith("|"))
                    {
                        AccessToken = AccessToken.Substring(0, AccessToken.Length - 1);
                    }

                    long timestamp = Utils.Unix_TimeStamp(DateTime.UtcNow);
                    // The token with the timestamp is encrypted with the public key from
                    // BaseProcess, so the page receives it only in encrypted form.
                    string securityString = RSAHelper.EncryptByPublicKey(AccessToken + "|" + timestamp, BaseProcess.TALLETORPublicKey);


                    // Relative page path passed to the auth page as the url parameter.
                    string url = "../../RemoteControl/MemberFinanceList.aspx";


                    // The relative page path, the timestamp and the encrypted token are
                    // URL-encoded into the query string opened in the browser.
                    string postdata = "url=" + HttpUtility.UrlEncode(url, Encoding.UTF8)
                        + "&ts=" + timestamp
                        + "&data=" + HttpUtility.UrlEncode(securityString, Encoding.UTF8);
                    // Opens the auth page in the default browser with the encoded query string.
                    System.Diagnostics.Process.Start(BaseProcess.BaseDomain + "/m/data/UserAuth.aspx?" + postdata);
                }

            }
        }

        /// <summary>
        /// Same encrypted-token flow as rbFinance_Click, for the ploy store page.
        /// </summary>
        private void rbPloyStore_Click(object sender, EventArgs e)
        {
            if (BaseProcess.IsDemoVersion)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("当前为模拟演示版"));
            }
            else if (!BaseProcess.IsRegisted)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("您尚未注册软件，无法查看"));
            }
            else
            {
                SoftBindInfo accessToken = BaseProcess.GetAccessToken();
                if (accessToken.TokenString == "" || accessToken.MachineCode == "")
                {
                    BaseProcess.SaveAccessToken(new SoftBindInfo("", "", 0));
                    BaseProcess.Msg(BaseProcess.LocalizeString("您还没有注册软件"));
                    CloseClient();
                }
                else
                {

                    string AccessToken = accessToken.TokenString;

                    // One trailing '|' is removed, as in rbFinance_Click.
                    if (AccessToken.EndsWith("|"))
                    {
                        AccessToken = AccessToken.Substring(0, AccessToken.Length - 1);
                    }

                    long timestamp = Utils.Unix_TimeStamp(DateTime.UtcNow);
                    // Token and timestamp joined with '|' and encrypted with the same public key.
                    string securityString = RSAHelper.EncryptByPublicKey(AccessToken + "|" + timestamp, BaseProcess.TALLETORPublicKey);


                    // Relative page path for the ploy store.
                    string url = "../../RemoteControl/PloyStore.aspx";


                    string postdata = "url=" + HttpUtility.UrlEncode(url, Encoding.UTF8)
                        + "&ts=" + timestamp
                        + "&data=" + HttpUtility.UrlEncode(securityString, Encoding.UTF8);
                    // Opens the auth page with the encoded page path, timestamp and encrypted
                    // token.
                    System.Diagnostics.Process.Start(BaseProcess.BaseDomain + "/m/data/UserAuth.aspx?" + postdata);
                }

            }
        }
        /// <summary>
        /// Signature used to call OpenReigster again on the UI thread.
        /// </summary>
        private delegate void OpenReigsterCallBack(string DefaultLoginAccount);
        private void OpenReigster(string loginaccount)
        {
            // Invoke blocks the calling worker until the modal dialog closes.
            if (this.InvokeRequired)
            {
                OpenReigsterCallBack callBack = new OpenReigsterCallBack(OpenReigster);
                this.Invoke(callBack, new object[] { loginaccount });
            }
            else
            {
                // Modal register dialog pre-filled with the given login account.
                FrmRegister frmRegister = new FrmRegister(loginaccount);
                frmRegister.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes components only on explicit disposal, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one ribbon tab with four panels, a status strip holding sslNotice, and
        /// the tabbed MDI strip. The form is a maximized MDI container with KeyPreview on, and
        /// Load, FormClosing and KeyDown are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.rbMain = new RibbonLib.Ribbon();
            this.rbTabBY = new RibbonLib.RibbonTab();
            this.rbpConfig = new RibbonLib.RibbonPanel();
            this.rbCoinfig = new RibbonLib.RibbonButton();
            this.rbAccountC = new RibbonLib.RibbonButton();
            this.rbTemplate = new RibbonLib.RibbonButton();
            this.rbRobot = new RibbonLib.RibbonButton();
            this.rbPloyStore = new RibbonLib.RibbonButton();
            this.rpRank = new RibbonLib.RibbonPanel();
            this.rbBalance = new RibbonLib.RibbonButton();
            this.rbmkdata = new RibbonLib.RibbonButton();
            this.rbGoldx = new RibbonLib.RibbonButton();
            this.rbpByReport = new RibbonLib.RibbonPanel();
            this.rbbPriceRecord = new RibbonLib.RibbonButton();
            this.rbCancelRecord = new RibbonLib.RibbonButton();
            this.rbbProfitsReport = new RibbonLib.RibbonButton();
            this.rbpSoft = new RibbonLib.RibbonPanel();
            this.rbHelp = new RibbonLib.RibbonButton();
            this.rbbackup = new RibbonLib.RibbonButton();
            this.rbFinance = new RibbonLib.RibbonButton();
            this.rbReg = new RibbonLib.RibbonButton();
            this.statusStripEx1 = new ControlLibs.StatusStripEx.StatusStripEx();
            this.sslNotice = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmdiDeskTop = new ControlLibs.TabbedMDIEx.TabbedMDI(this.components);
            this.statusStripEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbMain
            // 
            this.rbMain.CaptionBarVisible = false;
            this.rbMain.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbMain.IsCollapsed = false;
            this.rbMain.Location = new System.Drawing.Point(0, 0);
            this.rbMain.Minimized = false;
            this.rbMain.Name = "rbMain";
            this.rbMain.OrbDropDown.BorderRoundness = 8;
            this.rbMain.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.rbMain.OrbDropDown.Name = "";
            this.rbMain.OrbDropDown.Size = new System.Drawing.Size(527, 447);
            this.rbMain.OrbDropDown.TabIndex = 0;
            this.rbMain.OrbImage = null;
            this.rbMain.OrbVisible = false;
            this.rbMain.QuickAcessToolbar.AltKey = null;
            this.rbMain.QuickAcessToolbar.Image = null;
            this.rbMain.QuickAcessToolbar.ShowFlashImage = false;
            this.rbMain.QuickAcessToolbar.Tag = null;
            this.rbMain.QuickAcessToolbar.Text = null;
            this.rbMain.QuickAcessToolbar.ToolTip = null;
            this.rbMain.QuickAcessToolbar.ToolTipImage = null;
            this.rbMain.QuickAcessToolbar.ToolTipTitle = null;
            this.rbMain.QuickAcessToolbar.Value = null;
            this.rbMain.Size = new System.Drawing.Size(1924, 120);
            this.rbMain.TabIndex = 1;
            this.rbMain.Tabs.Add(this.rbTabBY);
            this.rbMain.TabsMargin = new System.Windows.Forms.Padding(12, 2, 20, 0);
            this.rbMain.TabSpacing = 6;
            this.rbMain.Text = "ribbon1";
            // 
            // rbTabBY
            // 
            this.rbTabBY.Panels.Add(this.rbpConfig);
            this.rbTabBY.Panels.Add(this.rpRank);
            this.rbTabBY.Panels.Add(this.rbpByReport);
            this.rbTabBY.Panels.Add(this.rbpSoft);
            this.rbTabBY.Tag = null;
            this.rbTabBY.Text = "开始";
            // 
            // rbpConfig
            // 
            this.rbpConfig.Items.Add(this.rbCoinfig);
            this.rbpConfig.Items.Add(this.rbAccountC);
            this.rbpConfig.Items.Add(this.rbTemplate);
            this.rbpConfig.Items.Add(this.rbRobot);
            this.rbpConfig.Items.Add(this.rbPloyStore);
            this.rbpConfig.Tag = null;
            this.rbpConfig.Text = "参数配置";
            // 
            // rbCoinfig
            // 
            this.rbCoinfig.AltKey = null;
            this.rbCoinfig.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbCoinfig.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbCoinfig.Image = global::IxriVex.Properties.Resources.config;
            this.rbCoinfig.ShowFlashImage = false;
            this.rbCoinfig.SmallImage = global::IxriVex.Properties.Resources.config16;
            this.rbCoinfig.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbCoinfig.Tag = null;
            this.rbCoinfig.Text = "基础配置";
            this.rbCoinfig.ToolTip = null;
            this.rbCoinfig.ToolTipImage = null;
            this.rbCoinfig.ToolTipTitle = null;
            this.rbCoinfig.Value = null;
            this.rbCoinfig.Click += new System.EventHandler(this.rbCoinfig_Click);
            // 
            // rbAccountC
            // 
            this.rbAccountC.AltKey = null;
            this.rbAccountC.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbAccountC.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbAccountC.Image = global::IxriVex.Properties.Resources.billlist;
            this.rbAccountC.ShowFlashImage = false;
            this.rbAccountC.SmallImage = global::IxriVex.Properties.Resources.billlist16;
            this.rbAccountC.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbAccountC.Tag = null;
            this.rbAccountC.Text = "账户配置";
            this.rbAccountC.ToolTip = null;
            this.rbAccountC.ToolTipImage = null;
            this.rbAccountC.ToolTipTitle = null;
            this.rbAccountC.Value = null;
            this.rbAccountC.Click += new System.EventHandler(this.rbAccountC_Click);
            // 
            // rbTemplate
            // 
            this.rbTemplate.AltKey = null;
            this.rbTemplate.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbTemplate.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbTemplate.Image = global::IxriVex.Properties.Resources.template;
            this.rbTemplate.ShowFlashImage = false;
            this.rbTemplate.SmallImage = global::IxriVex.Properties.Resources.template16;
            this.rbTemplate.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbTemplate.Tag = null;
            this.rbTemplate.Text = "参数模板";
            this.rbTemplate.ToolTip = null;
            this.rbTemplate.ToolTipImage = null;
            this.rbTemplate.ToolTipTitle = null;
            this.rbTemplate.Value = null;
            this.rbTemplate.Click += new System.EventHandler(this.rbTemplate_Click);
            // 
            // rbRobot
            // 
            this.rbRobot.AltKey = null;
            this.rbRobot.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbRobot.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbRobot.Image = global::IxriVex.Properties.Resources.robot;
            this.rbRobot.ShowFlashImage = false;
            this.rbRobot.SmallImage = global::IxriVex.Properties.Resources.robot16;
            this.rbRobot.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbRobot.Tag = null;
            this.rbRobot.Text = "自定义托管";
            this.rbRobot.ToolTip = null;
            this.rbRobot.ToolTipImage = null;
            this.rbRobot.ToolTipTitle = null;
            this.rbRobot.Value = null;
            this.rbRobot.Click += new System.EventHandler(this.rbRobot_Click);
            // 
            // rbPloyStore
            // 
            this.rbPloyStore.AltKey = null;
            this.rbPloyStore.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbPloyStore.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbPloyStore.Image = global::IxriVex.Properties.Resources.dc;
            this.rbPloyStore.ShowFlashImage = false;
            this.rbPloyStore.SmallImage = global::IxriVex.Properties.Resources.dc16;
            this.rbPloyStore.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbPloyStore.Tag = null;
            this.rbPloyStore.Text = "策略商城";
            this.rbPloyStore.ToolTip = null;
            this.rbPloyStore.ToolTipImage = null;
            this.rbPloyStore.ToolTipTitle = null;
            this.rbPloyStore.Value = null;
            this.rbPloyStore.Click += new System.EventHandler(this.rbPloyStore_Click);
            // 
            // rpRank
            // 
            this.rpRank.Items.Add(this.rbBalance);
            this.rpRank.Items.Add(this.rbmkdata);
            this.rpRank.Items.Add(this.rbGoldx);
            this.rpRank.Tag = null;
            this.rpRank.Text = "行情和资产";
            // 
            // rbBalance
            // 
            this.rbBalance.AltKey = null;
            this.rbBalance.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbBalance.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbBalance.Image = global::IxriVex.Properties.Resources.btc;
            this.rbBalance.ShowFlashImage = false;
            this.rbBalance.SmallImage = global::IxriVex.Properties.Resources.btc16;
            this.rbBalance.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbBalance.Tag = null;
            this.rbBalance.Text = "资产";
            this.rbBalance.ToolTip = null;
            this.rbBalance.ToolTipImage = null;
            this.rbBalance.ToolTipTitle = null;
            this.rbBalance.Value = null;
            this.rbBalance.Click += new System.EventHandler(this.rbBalance_Click);
            // 
            // rbmkdata
            // 
            this.rbmkdata.AltKey = null;
            this.rbmkdata.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbmkdata.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbmkdata.Image = global::IxriVex.Properties.Resources.kline;
            this.rbmkdata.ShowFlashImage = false;
            this.rbmkdata.SmallImage = global::IxriVex.Properties.Resources.kline16;
            this.rbmkdata.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbmkdata.Tag = null;
            this.rbmkdata.Text = "行情中心";
            this.rbmkdata.ToolTip = null;
            this.rbmkdata.ToolTipImage = null;
            this.rbmkdata.ToolTipTitle = null;
            this.rbmkdata.Value = null;
            this.rbmkdata.Click += new System.EventHandler(this.rbmkdata_Click);
            // 
            // rbGoldx
            // 
            this.rbGoldx.AltKey = null;
            this.rbGoldx.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbGoldx.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbGoldx.Image = global::IxriVex.Properties.Resources.goldx;
            this.rbGoldx.ShowFlashImage = false;
            this.rbGoldx.SmallImage = global::IxriVex.Properties.Resources.goldx16;
            this.rbGoldx.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbGoldx.Tag = null;
            this.rbGoldx.Text = "智能分析";
            this.rbGoldx.ToolTip = null;
            this.rbGoldx.ToolTipImage = null;
            this.rbGoldx.ToolTipTitle = null;
            this.rbGoldx.Value = null;
            this.rbGoldx.Click += new System.EventHandler(this.rbGoldx_Click);
            // 
            // rbpByReport
            // 
            this.rbpByReport.Items.Add(this.rbbPriceRecord);
            this.rbpByReport.Items.Add(this.rbCancelRecord);
            this.rbpByReport.Items.Add(this.rbbProfitsReport);
            this.rbpByReport.Tag = null;
            this.rbpByReport.Text = "报表统计";
            // 
            // rbbPriceRecord
            // 
            this.rbbPriceRecord.AltKey = null;
            this.rbbPriceRecord.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbbPriceRecord.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbbPriceRecord.Image = global::IxriVex.Properties.Resources.@record;
            this.rbbPriceRecord.ShowFlashImage = false;
            this.rbbPriceRecord.SmallImage = global::IxriVex.Properties.Resources.record16;
            this.rbbPriceRecord.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbbPriceRecord.Tag = null;
            this.rbbPriceRecord.Text = "下单记录";
            this.rbbPriceRecord.ToolTip = null;
            this.rbbPriceRecord.ToolTipImage = null;
            this.rbbPriceRecord.ToolTipTitle = null;
            this.rbbPriceRecord.Value = null;
            this.rbbPriceRecord.Click += new System.EventHandler(this.rbbPriceRecord_Click);
            // 
            // rbCancelRecord
            // 
            this.rbCancelRecord.AltKey = null;
            this.rbCancelRecord.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbCancelRecord.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbCancelRecord.Image = global::IxriVex.Properties.Resources.cancel;
            this.rbCancelRecord.ShowFlashImage = false;
            this.rbCancelRecord.SmallImage = global::IxriVex.Properties.Resources.cancel16;
            this.rbCancelRecord.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbCancelRecord.Tag = null;
            this.rbCancelRecord.Text = "撤单待处理";
            this.rbCancelRecord.ToolTip = null;
            this.rbCancelRecord.ToolTipImage = null;
            this.rbCancelRecord.ToolTipTitle = null;
            this.rbCancelRecord.Value = null;
            this.rbCancelRecord.Click += new System.EventHandler(this.rbCancelRecord_Click);
            // 
            // rbbProfitsReport
            // 
            this.rbbProfitsReport.AltKey = null;
            this.rbbProfitsReport.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbbProfitsReport.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbbProfitsReport.Image = global::IxriVex.Properties.Resources.profits;
            this.rbbProfitsReport.ShowFlashImage = false;
            this.rbbProfitsReport.SmallImage = global::IxriVex.Properties.Resources.profits16;
            this.rbbProfitsReport.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbbProfitsReport.Tag = null;
            this.rbbProfitsReport.Text = "利润统计";
            this.rbbProfitsReport.ToolTip = null;
            this.rbbProfitsReport.ToolTipImage = null;
            this.rbbProfitsReport.ToolTipTitle = null;
            this.rbbProfitsReport.Value = null;
            this.rbbProfitsReport.Click += new System.EventHandler(this.rbbProfitsReport_Click);
            // 
            // rbpSoft
            // 
            this.rbpSoft.Items.Add(this.rbHelp);
            this.rbpSoft.Items.Add(this.rbbackup);
            this.rbpSoft.Items.Add(this.rbFinance);
            this.rbpSoft.Items.Add(this.rbReg);
            this.rbpSoft.Tag = null;
            this.rbpSoft.Text = "账户与帮助";
            // 
            // rbHelp
            // 
            this.rbHelp.AltKey = null;
            this.rbHelp.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbHelp.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbHelp.Image = global::IxriVex.Properties.Resources.help;
            this.rbHelp.ShowFlashImage = false;
            this.rbHelp.SmallImage = global::IxriVex.Properties.Resources.help16;
            this.rbHelp.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbHelp.Tag = null;
            this.rbHelp.Text = "帮助中心";
            this.rbHelp.ToolTip = null;
            this.rbHelp.ToolTipImage = null;
            this.rbHelp.ToolTipTitle = null;
            this.rbHelp.Value = null;
            this.rbHelp.Click += new System.EventHandler(this.rbHelp_Click);
            // 
            // rbbackup
            // 
            this.rbbackup.AltKey = null;
            this.rbbackup.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbbackup.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbbackup.Image = global::IxriVex.Properties.Resources.backup;
            this.rbbackup.ShowFlashImage = false;
            this.rbbackup.SmallImage = global::IxriVex.Properties.Resources.backup16;
            this.rbbackup.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbbackup.Tag = null;
            this.rbbackup.Text = "数据备份";
            this.rbbackup.ToolTip = null;
            this.rbbackup.ToolTipImage = null;
            this.rbbackup.ToolTipTitle = null;
            this.rbbackup.Value = null;
            this.rbbackup.Click += new System.EventHandler(this.rbbackup_Click);
            // 
            // rbFinance
            // 
            this.rbFinance.AltKey = null;
            this.rbFinance.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbFinance.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbFinance.Image = global::IxriVex.Properties.Resources.finance;
            this.rbFinance.ShowFlashImage = false;
            this.rbFinance.SmallImage = global::IxriVex.Properties.Resources.finance16;
            this.rbFinance.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbFinance.Tag = null;
            this.rbFinance.Text = "点卡记录";
            this.rbFinance.ToolTip = null;
            this.rbFinance.ToolTipImage = null;
            this.rbFinance.ToolTipTitle = null;
            this.rbFinance.Value = null;
            this.rbFinance.Click += new System.EventHandler(this.rbFinance_Click);
            // 
            // rbReg
            // 
            this.rbReg.AltKey = null;
            this.rbReg.DropDownArrowDirection = RibbonLib.RibbonArrowDirection.Down;
            this.rbReg.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.rbReg.Image = global::IxriVex.Properties.Resources.reg;
            this.rbReg.ShowFlashImage = false;
            this.rbReg.SmallImage = global::IxriVex.Properties.Resources.reg16;
            this.rbReg.Style = RibbonLib.RibbonButtonStyle.Normal;
            this.rbReg.Tag = null;
            this.rbReg.Text = "我的账户";
            this.rbReg.ToolTip = null;
            this.rbReg.ToolTipImage = null;
            this.rbReg.ToolTipTitle = null;
            this.rbReg.Value = null;
            this.rbReg.Click += new System.EventHandler(this.rbReg_Click);
            // 
            // statusStripEx1
            // 
            this.statusStripEx1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.statusStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslNotice});
            this.statusStripEx1.Location = new System.Drawing.Point(0, 729);
            this.statusStripEx1.Name = "statusStripEx1";
            this.statusStripEx1.Padding = new System.Windows.Forms.Padding(2, 0, 14, 0);
            this.statusStripEx1.Size = new System.Drawing.Size(1924, 36);
            this.statusStripEx1.TabIndex = 7;
            this.statusStripEx1.Text = "statusStripEx1";
            // 
            // sslNotice
            // 
            this.sslNotice.Name = "sslNotice";
            this.sslNotice.Size = new System.Drawing.Size(62, 31);
            this.sslNotice.Text = "暂无";
            // 
            // tmdiDeskTop
            // 
            this.tmdiDeskTop.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.tmdiDeskTop.ImageBackGround = ((System.Drawing.Image)(resources.GetObject("tmdiDeskTop.ImageBackGround")));
            this.tmdiDeskTop.ImageNormal = ((System.Drawing.Image)(resources.GetObject("tmdiDeskTop.ImageNormal")));
            this.tmdiDeskTop.ImageOver = ((System.Drawing.Image)(resources.GetObject("tmdiDeskTop.ImageOver")));
            this.tmdiDeskTop.ImagePressed = ((System.Drawing.Image)(resources.GetObject("tmdiDeskTop.ImagePressed")));
            this.tmdiDeskTop.MDIForm = this;
            this.tmdiDeskTop.PicLeftWidth = 20;
            this.tmdiDeskTop.PicRightWidth = 2;
            this.tmdiDeskTop.Style = ControlLibs.TabbedMDIEx.TabbedMDI.TabStyle.Image;
            this.tmdiDeskTop.WrapWidth = 10;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1924, 765);
            this.Controls.Add(this.statusStripEx1);
            this.Controls.Add(this.rbMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "FrmMain";
            this.Text = "TALLETOR【第三方数字货币娱乐工具】";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.statusStripEx1.ResumeLayout(false);
            this.statusStripEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
