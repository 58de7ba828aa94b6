/*
 * Runs the trading board: two grids of rules, fast-cycle and ordinary, plus the background loops
 * that drive them. On load it binds the filter boxes and fills both grids. When IsCanUseSoft is
 * set it also starts a distributor that spreads enabled rule IDs over the slots of the static
 * WorktThreadDict, and one worker per slot that reloads and processes that slot's rules. Grid
 * refresh threads reach the controls only through Invoke onto the UI thread, a robot thread
 * creates or retunes rules from server proposals every 30 s, and an HTTP service starts on a
 * configured port. Strategy-follow sync and a daily score upload are further loops over the same
 * rule store, and the button and combo handlers write through CoinsRule or CoinsRecord and then
 * reload the grid they changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DataProcess;
using Entity;
using FuncUtility;
using Newtonsoft.Json.Linq;
using System.Text;
using System.Threading;
using ControlLibs.DataGridViewNiceEx;
using Newtonsoft.Json;
using ControlLibs;
using System.Drawing.Drawing2D;
using ControlLibs.GroupBoxNiceEx;
namespace IxriVex
{
    public partial class FrmBoard : BaseForm
    {
        //交易工作线程
        public static int MaxWorkThread = 1;

        //工作线里面存放的是需要处理的RuleID列表
        public static Dictionary<int, long[]> WorktThreadDict = new Dictionary<int, long[]>();

        private static readonly object lockHelper = new object();




        /// <summary>
        /// Static and read by every worker thread to pick its sleep interval. btnBackTest_Click
        /// clears it when the back-test dialog closes.
        /// </summary>
        public static bool BackTestWorking = false;  //回测数据是否载入中，置为true后系统将进入回测数据载入状态
        public static Dictionary<string, ArrayList> BackTestDataIndex = new Dictionary<string, ArrayList>();  //索引，记录币种对应的文件路径
        public static string BackTestDataFolder = "";
        public static long BackTestStartTime = 946656000;



        public FrmBoard()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load handler and the only place where the background threads start. Every thread it
        /// starts runs on this form instance and loops until the process ends, so this handler sets
        /// up the form's whole running state in one go.
        /// </summary>
        private void FrmBoard_Load(object sender, EventArgs e)
        {
            // Order matters: the combo boxes must be filled before LoadData and LoadDataN, which
            // cast SelectedItem and would throw on a null selection.
            BindApiCode();
            // Fills the fast-cycle grid once at startup with the current filters. After that the
            // DvgUpdate thread keeps it current by updating rows in place rather than rebuilding
            // them.
            LoadData();
            // Fills the ordinary-trade grid once. The DvgUpdateN thread refreshes it every 10 s
            // after this.
            LoadDataN();

            // Puts every quote coin from all exchanges into the quote filter box, with the
            // placeholder item first, so the filter starts unrestricted.
            BindEqualCoins();
            // Loads the rule tag filter box from the tags stored on rules, with its placeholder
            // first.
            BindRuleTagsList();
            // Selects the batch-operation entry whose value is 0. None of the branches in
            // cboOpType_SelectedIndexChanged handles 0, so this entry acts as the resting state of
            // the box.
            BindOpType(0);
            // Both boxes are drop-down lists, so this text must match the placeholder item the
            // bind calls put at index 0. Every filter read maps that placeholder text back to "".
            cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            cboRuleTags.Text = BaseProcess.LocalizeString("筛选归类");



            //工作线程工作

            if (BaseProcess.IsCanUseSoft)
            {
                // Worker count depends only on the database type: ten threads for pgsql, one for
                // anything else.
                if (BaseProcess.GetDbType == "pgsql")
                {
                    MaxWorkThread = 10;
                }
                else
                {
                    MaxWorkThread = 1;
                }

                //分配工作的线程
                Thread tdist = new Thread(new ThreadStart(WorkThreadDist));
                // All threads here are background threads that loop forever, so they do not keep
                // the process alive after the main thread exits.
                tdist.IsBackground = true;
                tdist.Start();

                // The dictionary is static and outlives this form instance. The ContainsKey guard
                // keeps a second load in the same process from adding duplicate slots and threads.
                for (int i = 0; i < MaxWorkThread; i++)
                {
                    if (!WorktThreadDict.ContainsKey(i))
                    {
                        WorktThreadDict.Add(i, null);
                        // Each worker receives its own slot key as the start argument. WorkThread
                        // unboxes it and reads only that key from WorktThreadDict, so the slot key
                        // and the thread stay paired for the life of the process.
                        Thread td = new Thread(new ParameterizedThreadStart(WorkThread));
                        td.IsBackground = true;
                        td.Start(i);
                    }
                }
            }



            //执行界面任务的线程
            Thread t = new Thread(new ThreadStart(DvgUpdate));
            // The fast-cycle grid refresher starts whatever IsCanUseSoft says, unlike the
            // distributor and workers above. With no workers running, the grid still shows the
            // stored rule state.
            t.IsBackground = true;
            t.Start();



            // 执行界面任务的线程
            Thread tn = new Thread(new ThreadStart(DvgUpdateN));
            // The ordinary-grid refresher also starts unconditionally and runs on a slower 10 s
            // cycle than the fast-cycle grid.
            tn.IsBackground = true;
            tn.Start();


            //启动量化机器人
            Thread trobot = new Thread(new ThreadStart(RobotWorking));
            // The robot loop starts whatever the licence flags say. It checks IsWorking in its own
            // config on every pass, so a stopped robot only reads the config and sleeps.
            trobot.IsBackground = true;
            trobot.Start();

            //启动外部通信设备HTTP服务
            string httconfigpath = "httpconfig.dat";
            // Utils.GetMapPath turns the bare file name into a full path. With no config file the
            // service starts on whatever HttpServicePort already holds.
            if (System.IO.File.Exists(Utils.GetMapPath(httconfigpath)))
            {
                // Port from httpconfig.dat, accepted only in 2..65535. For example "8088" is used
                // and also stored in HttpServicePort, while "1" or "70000" fall back to the
                // current HttpServicePort.
                int p = Utils.GetInt(BaseProcess.ReadStringFromFile(Utils.GetMapPath(httconfigpath)));
                if (p > 1 && p <= 65535)
                {
                    BaseProcess.HttpServicePort = p;
                    // The "+" host argument and the validated port are passed straight to
                    // HttpProvider.Init. The accepted port was already stored in HttpServicePort
                    // on the line above.
                    HttpProvider.Init("+", p);
                }
                else
                {
                    HttpProvider.Init("+", BaseProcess.HttpServicePort);
                }
            }
            else
            {
                HttpProvider.Init("+", BaseProcess.HttpServicePort);
            }



        }


        /// <summary>
        /// 分配做多工作线程每个工作的线程中都放入需要处理的ruleid
        /// </summary>
        private void WorkThreadDist()
        {
            // The slot keys are added on the UI thread right after this thread starts. This pause
            // lets that loop finish, so the first pass normally sees every slot.
            System.Threading.Thread.Sleep(2000);
            BaseProcess.DebugLog("高频现货工作线程维护启动");
            // One CoinsRule instance serves every pass of this loop. The enabled-rule list is
            // fetched fresh each time, so a rule enabled or disabled elsewhere shows up on the
            // next pass.
            CoinsRule ProcessRrule = new CoinsRule();
            // Each pass loads the enabled rules, prunes IDs that are no longer enabled from every
            // slot, then hands each unassigned enabled ID to a slot with room. Any exception is
            // logged, and the loop carries on after the usual sleep.
            while (true)
            {
                try
                {
                    // The dictionary is only filled when IsCanUseSoft was true at load. With no
                    // slots there is nothing to balance.
                    if (WorktThreadDict.Count > 0)
                    {
                        //新的工作线程均分后填入
                        CoinsRuleInfo[] EnableScriptRules = ProcessRrule.GetEnableList();
                        // Per-slot cap is floor(enabled / MaxWorkThread) + 1. With 25 enabled
                        // rules and 10 slots that is 2 + 1 = 3, and with none it is 1. The +1
                        // makes total capacity (10 × 3 = 30) larger than the rule count, so under
                        // the cap every unassigned rule finds a slot.
                        int evensubitem = Convert.ToInt32(Math.Floor((decimal)EnableScriptRules.Length / (decimal)MaxWorkThread)) + 1;
                        // Changes are collected here and written after the loop. Assigning through
                        // the indexer while a foreach runs over the Dictionary would invalidate
                        // the enumerator on this framework.
                        Dictionary<int, long[]> NeedFix = new Dictionary<int, long[]>();
                        // First pass: drop IDs that are no longer in the enabled list from each
                        // slot. Slots that still hold only enabled IDs are left untouched.
                        foreach (KeyValuePair<int, long[]> item in WorktThreadDict)
                        {
                            // A null slot has never received an ID, so there is nothing in it to
                            // prune.
                            if (item.Value != null)
                            {
                                long[] oldlist = item.Value;



                                // exceptlist keeps the IDs that are still enabled, in their
                                // original order, and needfix records whether anything was
                                // dropped. A slot is rewritten only when needfix ends up true.
                                ArrayList exceptlist = new ArrayList();
                                bool needfix = false;
                                // Checks each held ID against the enabled list by a linear scan.
                                // For example, slot {3, 8, 11} with rule 8 disabled gives
                                // exceptlist {3, 11} and needfix true, so the slot becomes {3,
                                // 11}.
                                for (int i = 0; i < oldlist.Length; i++)
                                {
                                    bool isfind = false;
                                    for (int j = 0; j < EnableScriptRules.Length; j++)
                                    {
                                        if (oldlist[i] == EnableScriptRules[j].ID)
                                        {
                                            isfind = true;
                                            break;
                                        }
                                    }
                                    if (isfind)
                                    {
                                        exceptlist.Add(oldlist[i]);
                                    }
                                    else
                                    {
                                        needfix = true;
                                    }
                                }

                                if (needfix)
                                {
                                    // An empty result is still an empty array, not null. The slot
                                    // then counts as non-null with length 0, so the fill step
                                    // below can add to it, and the worker skips it.
                                    long[] NewArr = (long[])exceptlist.ToArray(typeof(long));
                                    // Each slot key appears once in the enumeration, so Add never
                                    // meets a duplicate key in NeedFix.
                                    NeedFix.Add(item.Key, NewArr);
                                }


                            }
                        }
                        //把需要修复的线程修复一下
                        if (NeedFix.Count > 0)
                        {
                            // Applies the pruned arrays now that the enumeration of
                            // WorktThreadDict has finished. The ContainsKey check means a key that
                            // is somehow missing is skipped instead of being created.
                            foreach (KeyValuePair<int, long[]> item in NeedFix)
                            {
                                //通过修复KEY修改VALUE
                                if (WorktThreadDict.ContainsKey(item.Key))
                                {
                                    // The slot gets a whole new array and is never edited in
                                    // place. A worker that already read the old reference keeps a
                                    // stable list for its current pass.
                                    WorktThreadDict[item.Key] = item.Value;
                                }
                            }
                        }


                        //以上是清除不必要的已经工作的Didview可以过滤掉的
                        //以下是把没有被调度的DIRULE给放入工作线程
                        ArrayList needassginrule = new ArrayList();    //需要处理的数据
                        // Second pass: gather every enabled ID that no slot holds yet. The check
                        // is a nested scan, about rules × assigned IDs per pass.
                        for (int i = 0; i < EnableScriptRules.Length; i++)
                        {
                            // isgin becomes true as soon as any slot already holds this rule ID.
                            // The break leaves only the inner array scan, and the outer loop over
                            // the slots keeps running.
                            bool isgin = false;
                            foreach (KeyValuePair<int, long[]> item in WorktThreadDict)
                            {
                                if (item.Value != null)
                                {
                                    foreach (long r in item.Value)
                                    {
                                        if (r == EnableScriptRules[i].ID)
                                        {
                                            isgin = true;
                                            break;
                                        }
                                    }

                                }
                            }
                            if (!isgin)
                            {
                                //没有数据放入就会添加
                                needassginrule.Add(EnableScriptRules[i].ID);
                            }
                        }
                        // Unassigned IDs are placed one at a time. Each placement replaces a slot
                        // array, so the length check for the next ID sees the slot as it now
                        // stands and moves on once that slot reaches the cap.
                        if (needassginrule.Count > 0)
                        {
                            for (int evenindex = 0; evenindex < needassginrule.Count; evenindex++)
                            {
                                // needassginrule holds boxed longs, so the element is unboxed back
                                // to long here.
                                long currentneedassginrule = (long)needassginrule[evenindex];
                                //找到需要处理的线程的key

                                int pindex = 0;
                                // Slots are scanned in dictionary enumeration order. The first
                                // null slot, or the first slot under the cap, takes the ID. For
                                // example, with cap 3 and slots 0:[1,2,3], 1:[4], 2:null, the ID
                                // goes to slot 1.
                                foreach (KeyValuePair<int, long[]> item in WorktThreadDict)
                                {
                                    if (item.Value != null)
                                    {
                                        //如果大于可以创建的线程数量
                                        if (item.Value.Length >= evensubitem)
                                        {
                                            // Lists can sit above a smaller cap after rules are
                                            // removed. They are not trimmed; they just stop
                                            // receiving new IDs.
                                            continue;
                                        }
                                        else
                                        {
                                            // When no slot qualifies, pindex keeps its starting
                                            // value 0, so the ID is appended to slot 0.
                                            pindex = item.Key;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        pindex = item.Key;
                                        break;
                                    }
                                }
                                //放入添加的线程里面去

                                if (WorktThreadDict.ContainsKey(pindex))
                                {
                                    // A null slot becomes a one-element array holding the new ID.
                                    if (WorktThreadDict[pindex] == null)
                                    {
                                        long[] addone = new long[1];
                                        addone[0] = currentneedassginrule;
                                        WorktThreadDict[pindex] = addone;
                                    }
                                    else
                                    {
                                        // Copy the old IDs and append the new one into a fresh
                                        // array. The reference swap below follows the same
                                        // replace-not-mutate rule as the pruning step.
                                        long[] current = WorktThreadDict[pindex];
                                        ArrayList datalist = new ArrayList();
                                        for (int c = 0; c < current.Length; c++)
                                        {
                                            datalist.Add(current[c]);
                                        }
                                        datalist.Add(currentneedassginrule);
                                        WorktThreadDict[pindex] = (long[])datalist.ToArray(typeof(long));
                                    }
                                }


                            }

                        }


                    }
                }
                catch (Exception ex)
                {
                    // The exception text and stack trace go to error.log. Changes already written
                    // to WorktThreadDict before the throw stay in place and are checked again on
                    // the next pass.
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                }

                // A newly enabled rule is picked up by the next pass, about 500 ms plus query time
                // later.
                System.Threading.Thread.Sleep(500);

            }

        }


        /// <summary>
        /// 工作线程
        /// </summary>
        /// <param name="windex"></param>
        private void WorkThread(object windex)
        {
            // windex is the boxed loop index passed to Thread.Start in FrmBoard_Load and names
            // this worker's slot.
            int windexObj = (int)windex;
            BaseProcess.DebugLog("高频现货工作线程【" + windexObj + "】启动");
            // Each worker has its own CoinsRule instance, so no worker shares a data-access object
            // with the distributor or with the other workers.
            CoinsRule ProcessRrule = new CoinsRule();
            CoinsRecord ProcessRrecord = new CoinsRecord();
            // The worker never ends. Each cycle reads its slot, processes the rules in it, saves
            // the cached data, and sleeps for a time that depends on BackTestWorking.
            while (true)
            {
                try
                {
                    // IsCanUseSoft is checked on every cycle, so clearing it pauses processing
                    // without ending the thread.
                    if (BaseProcess.IsCanUseSoft && WorktThreadDict.ContainsKey(windexObj))
                    {
                        // Read the slot reference once. The distributor swaps in new arrays, so
                        // this array does not change while it is used.
                        long[] needprocess = WorktThreadDict[windexObj];
                        // A null slot has not been assigned yet, and an empty one had all its
                        // rules disabled. Both skip straight to the sleep.
                        if (needprocess != null)
                        {
                            if (needprocess.Length > 0)
                            {
                                // Join IDs into a comma list, e.g. {12, 40, 7} becomes "12,40,7".
                                // The trailing comma is stripped below.
                                string r_ids = "";
                                for (int i = 0; i < needprocess.Length; i++)
                                {
                                    r_ids += needprocess[i] + ",";
                                }
                                if (r_ids.EndsWith(","))
                                {
                                    r_ids = r_ids.Substring(0, r_ids.Length - 1);
                                }
                                if (r_ids != "")
                                {
                                    // Only IDs live in the slot. The rule rows are reloaded on
                                    // every pass, so processing uses the stored fields as they are
                                    // now.
                                    CoinsRuleInfo[] EnableScriptRules = ProcessRrule.GetEnableListByIDS(r_ids);
                                    // The rule rows are fetched by the comma list of IDs. An empty
                                    // result skips both processing and the cache save.
                                    if (EnableScriptRules.Length > 0)
                                    {
                                        // Rules run one after another on this thread. A throw from
                                        // one rule ends the pass and skips the remaining rules and
                                        // SaveCachedData; the catch below logs it, and the next
                                        // cycle starts over from the first rule.
                                        for (int j = 0; j < EnableScriptRules.Length; j++)
                                        {
                                            // RuleType 0 is the fast-cycle path. Every other type
                                            // goes to the ordinary buy/sell handler.
                                            if (EnableScriptRules[j].RuleType == 0)
                                            {
                                                RuleUtils.ProcessRule(EnableScriptRules[j]);
                                            }
                                            else
                                            {
                                                //常规买卖对应0-10以外的规则
                                                RuleUtils.ProcessRuleNormal(EnableScriptRules[j]);
                                            }
                                        }
                                        //在处理完毕后保存缓冲数据
                                        CoinsRule.SaveCachedData();

                                    }//end if EnableScriptRules

                                }

                            }
                        }


                    }


                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                }



                // During back-test loading the worker cycles every 50 ms instead of 500 ms, ten
                // times as often.
                if (BackTestWorking)
                {
                    System.Threading.Thread.Sleep(50);
                }
                else
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        //策略跟随查询服务
        private void QueryPloyFollow()
        {
            // Loops forever. An exception in a cycle is logged, and the next cycle runs after the
            // usual wait.
            while (true)
            {
                // This loop sleeps two minutes at the top and again at the bottom, so requests go
                // out about every four minutes.
                System.Threading.Thread.Sleep(1000 * 60 * 2);

                // While the server is not connected, a cycle only sleeps and sends nothing.
                if (BaseProcess.ServerConnected)
                {


                    try
                    {
                        //如果需要查看策略跟随，需要做下面的效验
                        SoftBindInfo url = BaseProcess.GetAccessToken();
                        // Both the token and the machine code are needed. An empty value skips the
                        // request for this cycle.
                        if (url.TokenString != "" && url.MachineCode != "")
                        {
                            // The request is a GET carrying the token and the current UTC Unix
                            // time as query parameters. The reply is JSON with a ret code and a
                            // list of strategy entries.
                            string wstr = HttpWebRequestUtils.Request(BaseProcess.BaseDomain + "/m/data/GetPloyFollowRecord.aspx?token=" + url.TokenString + "&time=" + Utils.Unix_TimeStamp(DateTime.UtcNow), "GET", "", Encoding.UTF8);
                            // A null or empty reply skips parsing for this cycle.
                            if (wstr != null && wstr != "")
                            {
                                // A reply that is not valid JSON makes JObject.Parse throw, and
                                // the outer catch ends this cycle.
                                JObject webobj = JObject.Parse(wstr);
                                // ret "0" is the only response that is acted on.
                                if (webobj["ret"].ToString() == "0")
                                {
                                    CoinsPrice pprice = new CoinsPrice();
                                    CoinsRule pruble = new CoinsRule();
                                    // Collects the quoted IDs of the PloyType 0 strategies in the
                                    // reply. They are passed to DisablePloyFollowByPloyIDS in a
                                    // single call after the loop.
                                    string enablePloyIDs = "";
                                    foreach (JToken epitems in webobj["list"].Children())
                                    {
                                        // Each entry's fields are read by name. A missing field
                                        // yields a null token, so ToString throws and the whole
                                        // cycle ends in the outer catch.
                                        long PloyID = Utils.GetLong(epitems["PloyID"].ToString());
                                        string PloyName = Utils.SafeString(epitems["PloyName"].ToString());
                                        string DefaultEqualCoin = Utils.SafeString(epitems["EqualCoin"].ToString());
                                        string DefaultCoinList = Utils.SafeString(epitems["CoinList"].ToString());
                                        string PloyJson = Utils.SafeString(epitems["PloyJson"].ToString());
                                        int AutoSwitchEnabled = Utils.GetInt(epitems["AutoSwitchEnabled"].ToString());
                                        int AutoSwitchTimeType = Utils.GetInt(epitems["AutoSwitchTimeType"].ToString());
                                        string AutoSwitchConfig = Utils.SafeString(epitems["AutoSwitchConfig"].ToString());
                                        decimal UpRate = Utils.GetDecimal(epitems["UpRate"].ToString());
                                        int IsDelete = Utils.GetInt(epitems["IsDelete"].ToString());
                                        int PloyType = Utils.GetInt(epitems["PloyType"].ToString());
                                        //PloyType关联
                                        JavaScriptSerializer formatter = new JavaScriptSerializer();
                                        // Raises the serializer's default length cap so large
                                        // template JSON still deserializes.
                                        formatter.MaxJsonLength = int.MaxValue;
                                        // PloyJson gives the default template. A deserialize
                                        // failure here is not caught locally and ends the cycle in
                                        // the outer catch.
                                        CoinsRuleTemplateInfo current_RuleTemplate = (CoinsRuleTemplateInfo)formatter.Deserialize(PloyJson, typeof(CoinsRuleTemplateInfo)); ;
                                        // Auto-switch picks the template whose (DownNum, UpNum]
                                        // range holds UpRate. The first match wins, and no match
                                        // keeps the PloyJson template. A negative UpRate or a
                                        // config shorter than 4 characters skips switching.
                                        if (AutoSwitchEnabled == 1 && UpRate >= 0 && AutoSwitchConfig != null && AutoSwitchConfig != "" && AutoSwitchConfig.Length > 3)
                                        {
                                            try
                                            {
                                                // AutoSwitchConfig is a bare JSON array, so it is
                                                // wrapped as {"list": ...}. A parse or deserialize
                                                // error falls back to the PloyJson template.
                                                JObject switchobj = JObject.Parse("{\"list\":" + AutoSwitchConfig + "}");
                                                foreach (JToken switchitems in switchobj["list"].Children())
                                                {
                                                    decimal DownNum = Utils.GetDecimal(switchitems["DownNum"].ToString());
                                                    decimal UpNum = Utils.GetDecimal(switchitems["UpNum"].ToString());
                                                    string Rule = Utils.SafeString(switchitems["Rule"].ToString());
                                                    // Example: with UpRate 3 and ranges (0,5] and
                                                    // (5,10], the first range matches and its Rule JSON
                                                    // becomes the template. With UpRate 0 neither
                                                    // matches, because each lower bound is exclusive.
                                                    if (UpRate > DownNum && UpRate <= UpNum)
                                                    {
                                                        current_RuleTemplate = (CoinsRuleTemplateInfo)formatter.Deserialize(Rule, typeof(CoinsRuleTemplateInfo)); ;
                                                        break;
                                                    }
                                                }

                                            }
                                            catch
                                            {
                                                current_RuleTemplate = (CoinsRuleTemplateInfo)formatter.Deserialize(PloyJson, typeof(CoinsRuleTemplateInfo));
                                            }

                                        }
                                        // Only PloyType 0 with a positive ID is handled. Its ID
                                        // goes into the quoted list ('12','40') whether or not it
                                        // is marked deleted.
                                        if (PloyID > 0 && PloyType == 0)
                                        {
                                            enablePloyIDs += "'" + PloyID.ToString() + "',";
                                            // IsDelete 0 keeps the strategy live locally. Any
                                            // other value sends it through DisablePloyFollow, and
                                            // the ID is still added to the quoted list above.
                                            if (IsDelete == 0)
                                            {
                                                //如果本地数据库中没有发现就添加一个
                                                CoinsRuleInfo SysCri = pruble.GetItemByPloyID(PloyID.ToString());
                                                // SysCri is one local rule for this strategy and
                                                // supplies the account and exchange.
                                                // SysAllRuleWithSamePloy is every local rule with
                                                // this PloyID, and it is used after the coin loop to
                                                // stand down pairs that left the strategy's coin
                                                // list.
                                                CoinsRuleInfo[] SysAllRuleWithSamePloy = pruble.GetListByPloyID(PloyID.ToString());
                                                // The existing local rule of this strategy supplies
                                                // the exchange, account and BuyAmt for new pairs.
                                                // With no local rule (ID 0) nothing is added or
                                                // changed below.
                                                long AccountID = SysCri.AccountID;
                                                string ApiCode = SysCri.ApiCode;
                                                //基本规则如果存在中添加
                                                if (SysCri.ID > 0)
                                                {
                                                    //先增强该策略中的规则
                                                    string[] coinsarray = DefaultCoinList.Split(',');
                                                    for (int i = 0; i < coinsarray.Length; i++)
                                                    {
                                                        string curcoin = coinsarray[i].Trim().ToUpper();

                                                        // Pair key is coin + quote, uppercased. For example
                                                        // " eth" with "USDT" gives "ETHUSDT". Coins the
                                                        // exchange does not list are skipped.
                                                        string exchange_pair = (curcoin + DefaultEqualCoin).ToUpper();
                                                        // The pair is looked up on the strategy rule's
                                                        // exchange. An ID of 0 means that exchange has no
                                                        // price row for the pair, and the coin is skipped.
                                                        CoinsPriceInfo item = pprice.GetItem(SysCri.ApiCode, exchange_pair);
                                                        if (item.ID > 0)
                                                        {
                                                            // Looks up this account's rule for the coin and
                                                            // quote. An ID of 0 means there is none, and the
                                                            // else branch adds a new rule.
                                                            CoinsRuleInfo currentitem = pruble.GetItem(AccountID, curcoin, DefaultEqualCoin, 0);
                                                            //可以购买就购买
                                                            if (currentitem.ID > 0)
                                                            {
                                                                // A matching rule with no PloyID is first attached
                                                                // to this strategy, so it is synced like the others.
                                                                if (currentitem.PloyID == null || currentitem.PloyID == "")
                                                                {
                                                                    pruble.SetPloyID(ApiCode, AccountID, curcoin, DefaultEqualCoin, PloyID);
                                                                    // The in-memory PloyID is set as well, so the sync
                                                                    // check just below runs in this same pass instead of
                                                                    // waiting for the next cycle.
                                                                    currentitem.PloyID = PloyID.ToString();
                                                                }

                                                                //检查是否与跟随策略一致，如果不一致，切换为跟随策略
                                                                //如果策略跟随策略模式变了就更新策略参数
                                                                if (currentitem.PloyID != null && currentitem.PloyID != "")
                                                                {
                                                                    // IsEqual compares the template with the rule. Only
                                                                    // a difference leads to the field copy and the
                                                                    // database update, so rules that are already in sync
                                                                    // are not written.
                                                                    if (!pruble.IsEqual(current_RuleTemplate, currentitem))
                                                                    {
                                                                        // Template fields are copied but BuyAmt is not, so a
                                                                        // followed rule keeps its own order size.
                                                                        currentitem.BuyTimeLimit = current_RuleTemplate.BuyTimeLimit;
                                                                        currentitem.BuyPercentLimit = current_RuleTemplate.BuyPercentLimit;
                                                                        currentitem.SellPercentLimit = current_RuleTemplate.SellPercentLimit;
                                                                        currentitem.ReinforceTimes = current_RuleTemplate.ReinforceTimes;
                                                                        currentitem.ExceptPercent = current_RuleTemplate.ExceptPercent;
                                                                        currentitem.DropPercent = current_RuleTemplate.DropPercent;
                                                                        currentitem.PullTime = current_RuleTemplate.PullTime;
                                                                        currentitem.PullUpRate = current_RuleTemplate.PullUpRate;
                                                                        currentitem.PullStopLen = current_RuleTemplate.PullStopLen;
                                                                        currentitem.PullAddBuyRate = current_RuleTemplate.PullAddBuyRate;
                                                                        currentitem.ReinforceRate = current_RuleTemplate.ReinforceRate;
                                                                        currentitem.BuyPercentBack = current_RuleTemplate.BuyPercentBack;
                                                                        currentitem.SellPercentBack = current_RuleTemplate.SellPercentBack;
                                                                        currentitem.ReinforcePercent = current_RuleTemplate.ReinforcePercent;
                                                                        currentitem.ReinforcePercentBack = current_RuleTemplate.ReinforcePercentBack;
                                                                        currentitem.DepthType = current_RuleTemplate.DepthType;
                                                                        currentitem.CheckAmt = current_RuleTemplate.CheckAmt;
                                                                        currentitem.LoopStop = current_RuleTemplate.LoopStop;
                                                                        currentitem.ReinforceSale = current_RuleTemplate.ReinforceSale;
                                                                        //增强方式
                                                                        currentitem.ReinforceType = current_RuleTemplate.ReinforceType;
                                                                        currentitem.CancelExpireLen = current_RuleTemplate.CancelExpireLen;
                                                                        currentitem.CancelPartialType = current_RuleTemplate.CancelPartialType;
                                                                        //增强策略
                                                                        currentitem.ReinforceFeeType = current_RuleTemplate.ReinforceFeeType;
                                                                        currentitem.ReinforceConfigJson = current_RuleTemplate.ReinforceConfigJson;
                                                                        currentitem.PullType = current_RuleTemplate.PullType;
                                                                        currentitem.AmendPercentBack = current_RuleTemplate.AmendPercentBack;
                                                                        currentitem.CloseGridPosition = current_RuleTemplate.CloseGridPosition;
                                                                        currentitem.EnableEQPriceCheck = current_RuleTemplate.EnableEQPriceCheck;
                                                                        //最低交易金额
                                                                        currentitem.MinTradeAmt = current_RuleTemplate.MinTradeAmt;


                                                                        // Writes every field set above in one update.
                                                                        pruble.Update(currentitem);
                                                                        //如果还没有下单，由于下面的策略发生了变化，继续同步过来
                                                                        if (currentitem.Status == 0)
                                                                        {
                                                                            // A paused rule (Status 0) is put back into the
                                                                            // buying stage once its parameters have changed to
                                                                            // the new template.
                                                                            pruble.SetStatus(currentitem.ID, 1);
                                                                        }

                                                                    }
                                                                }

                                                            }
                                                            else
                                                            {
                                                                // New pairs start with Status 1, RuleType 0, the
                                                                // strategy's BuyAmt and the current template.
                                                                CoinsRuleInfo _ri = new CoinsRuleInfo();

                                                                _ri.ApiCode = ApiCode;
                                                                _ri.AccountID = AccountID;
                                                                _ri.CoinsName = curcoin.ToUpper();
                                                                _ri.EqualCoinName = DefaultEqualCoin.ToUpper();

                                                                _ri.RuleType = 0;
                                                                _ri.BuyTimeLimit = current_RuleTemplate.BuyTimeLimit;
                                                                _ri.BuyPercentLimit = current_RuleTemplate.BuyPercentLimit;
                                                                _ri.SellPercentLimit = current_RuleTemplate.SellPercentLimit;
                                                                _ri.BuyAmt = SysCri.BuyAmt;
                                                                _ri.ReinforceTimes = current_RuleTemplate.ReinforceTimes;
                                                                _ri.ExceptPercent = current_RuleTemplate.ExceptPercent;
                                                                _ri.DropPercent = current_RuleTemplate.DropPercent;
                                                                _ri.PullTime = current_RuleTemplate.PullTime;
                                                                _ri.PullUpRate = current_RuleTemplate.PullUpRate;
                                                                _ri.PullStopLen = current_RuleTemplate.PullStopLen;
                                                                _ri.PullAddBuyRate = current_RuleTemplate.PullAddBuyRate;
                                                                _ri.ReinforceRate = current_RuleTemplate.ReinforceRate;
                                                                _ri.BuyPercentBack = current_RuleTemplate.BuyPercentBack;
                                                                _ri.SellPercentBack = current_RuleTemplate.SellPercentBack;
                                                                _ri.ReinforcePercent = current_RuleTemplate.ReinforcePercent;
                                                                _ri.ReinforcePercentBack = current_RuleTemplate.ReinforcePercentBack;
                                                                _ri.DepthType = current_RuleTemplate.DepthType;
                                                                _ri.CheckAmt = current_RuleTemplate.CheckAmt;
                                                                _ri.LoopStop = current_RuleTemplate.LoopStop;
                                                                _ri.ReinforceSale = current_RuleTemplate.ReinforceSale;
                                                                //增强方式
                                                                _ri.ReinforceType = current_RuleTemplate.ReinforceType;
                                                                _ri.CancelExpireLen = current_RuleTemplate.CancelExpireLen;
                                                                _ri.CancelPartialType = current_RuleTemplate.CancelPartialType;
                                                                //增强策略
                                                                _ri.ReinforceFeeType = current_RuleTemplate.ReinforceFeeType;
                                                                _ri.ReinforceConfigJson = current_RuleTemplate.ReinforceConfigJson;
                                                                _ri.PullType = current_RuleTemplate.PullType;
                                                                _ri.AmendPercentBack = current_RuleTemplate.AmendPercentBack;
                                                                _ri.CloseGridPosition = current_RuleTemplate.CloseGridPosition;
                                                                _ri.EnableEQPriceCheck = current_RuleTemplate.EnableEQPriceCheck;
                                                                // PloyID ties the new rule to this strategy, so
                                                                // later cycles find it through GetListByPloyID and
                                                                // keep it in sync.
                                                                _ri.PloyID = PloyID.ToString();

                                                                _ri.Status = 1;
                                                                // Add is called on every new pair. Nothing here
                                                                // checks the result, so a failed insert is simply
                                                                // tried again on the next cycle, because the pair
                                                                // still has no rule.
                                                                pruble.Add(_ri);
                                                            }



                                                        }
                                                    }

                                                    //如果冗余中有，而上述规则中没有就不作处理，系统下次启动时会清理
                                                    for (int i = 0; i < (int)SysAllRuleWithSamePloy.Length; i++)
                                                    {
                                                        // checkexcept becomes true when the local rule's
                                                        // pair is still in the coin list. The comparison
                                                        // joins coin and quote and uppercases both sides, so
                                                        // "eth"+"USDT" matches the stored ETH and USDT as
                                                        // "ETHUSDT".
                                                        bool checkexcept = false;
                                                        for (int j = 0; j < (int)coinsarray.Length; j++)
                                                        {
                                                            if ((coinsarray[j].Trim().ToUpper() + DefaultEqualCoin).ToUpper() == (SysAllRuleWithSamePloy[i].CoinsName + SysAllRuleWithSamePloy[i].EqualCoinName).ToUpper())
                                                            {
                                                                checkexcept = true;
                                                                break;
                                                            }
                                                        }
                                                        // Rules of this strategy whose pair left the coin
                                                        // list: a buying rule (Status 1) goes back to 0, and
                                                        // any other status gets LoopStop 1.
                                                        if (!checkexcept)
                                                        {
                                                            //如果买入阶段将变成未开始状态，如果已经买入了就变成只卖出状态
                                                            if (SysAllRuleWithSamePloy[i].Status == 1)
                                                            {
                                                                pruble.SetStatus(SysAllRuleWithSamePloy[i].ID, 0);//退回没有开始状态
                                                            }
                                                            else
                                                            {
                                                                pruble.SetLoopStop(SysAllRuleWithSamePloy[i].ID, 1);
                                                            }


                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                //将策略从本地截断避免重新召唤回来
                                                pruble.DisablePloyFollow(PloyID.ToString());
                                            }
                                        }

                                    }
                                    // Strip the trailing comma. An empty list skips the call.
                                    if (enablePloyIDs.EndsWith(",")) enablePloyIDs = enablePloyIDs.Substring(0, enablePloyIDs.Length - 1);
                                    if (enablePloyIDs != "")
                                    {
                                        // Receives the quoted list, for example '12','40', which
                                        // was built from every PloyType 0 entry in this reply.
                                        pruble.DisablePloyFollowByPloyIDS(enablePloyIDs);
                                    }
                                }



                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        BaseProcess.DebugLog("Message:" + ex.Message + ";trace:" + ex.StackTrace);
                    }

                }


                System.Threading.Thread.Sleep(1000 * 60 * 2);
            }
        }
        private void BindOpType(int DefaultValue)
        {
            // Selects the item whose TypeValue equals DefaultValue, and the last match wins. If
            // refilling raises SelectedIndexChanged, value 0 matches no branch in the handler, so
            // nothing runs.
            KeyvalueInfo[] rlist = BaseProcess.GetBatchOPTypeList();
            // If no item matches DefaultValue, ki stays null and is passed as the selection
            // argument to FillComboBox.
            KeyvalueInfo ki = null;
            for (int i = 0; i < rlist.Length; i++)
            {
                if (rlist[i].TypeValue == DefaultValue)
                {
                    ki = rlist[i];
                }
            }
            BaseProcess.FillComboBox(cboOpType, "TypeName", "TypeValue", rlist, null, ki);
        }
        /// <summary>
        /// 每日自动上传积分服务。通过文件记录每天的分数
        /// </summary>
        private void AutoUploadScore()
        {
            while (true)
            {
                // Runs hourly. The marker file must already exist; this loop reads and rewrites it
                // but never creates it.
                if (!BaseProcess.IsDemoVersion && BaseProcess.IsRegisted)
                {
                    try
                    {
                        // The marker file holds the last uploaded day as text, parsed by
                        // Utils.GetDateTimeFromString.
                        string datafile = Utils.GetMapPath("autouploadscore.dat");
                        if (System.IO.File.Exists(datafile))
                        {
                            // Target day is the recorded day + 1 at midnight, uploaded only once
                            // it is before today. If the file holds day D, day D+1 is sent when
                            // today is D+2 or later, and the file becomes D+1. A backlog therefore
                            // catches up one day per hour.
                            DateTime lastrecordtime = Utils.GetDateTimeFromString(BaseProcess.ReadStringFromFile(datafile));
                            DateTime isneedupdate = lastrecordtime.AddDays(1);
                            isneedupdate = new DateTime(isneedupdate.Year, isneedupdate.Month, isneedupdate.Day, 0, 0, 0);
                            DateTime now = DateTime.Now;
                            now = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
                            if (isneedupdate < now)
                            {
                                SoftBindInfo url = BaseProcess.GetAccessToken();
                                // An empty or null token skips the upload. The marker file stays
                                // unchanged and the same day is tried again next hour.
                                if (url.TokenString != null && url.TokenString != "")
                                {
                                    // The token is '|'-separated, and its second field is sent as
                                    // MobilePhone. Fewer than two fields skips the upload.
                                    string[] arr = url.TokenString.Split('|');
                                    if (arr.Length >= 2)
                                    {
                                        string MobilePhone = arr[1];
                                        //只统计交易所
                                        CoinsRecord proccess = new CoinsRecord();
                                        // Records for ETH, USDT and BTC quotes in [day, day+1).
                                        CoinsRecordInfo[] ethrecordlist = proccess.GetList("ETH", isneedupdate, isneedupdate.AddDays(1));
                                        CoinsRecordInfo[] usdtrecordlist = proccess.GetList("USDT", isneedupdate, isneedupdate.AddDays(1));
                                        CoinsRecordInfo[] btcrecordlist = proccess.GetList("BTC", isneedupdate, isneedupdate.AddDays(1));
                                        string ScoreDate = isneedupdate.ToString("yyyy-MM-dd");
                                        // One UTC Unix timestamp is shared by all three payloads
                                        // and is also part of each signature.
                                        long UploadTime = Utils.Unix_TimeStamp(DateTime.UtcNow);
                                        string pdata1 = GetNeedUpScoreData(ethrecordlist, "ETH", ScoreDate, UploadTime, MobilePhone);
                                        string pdata2 = GetNeedUpScoreData(usdtrecordlist, "USDT", ScoreDate, UploadTime, MobilePhone);
                                        string pdata3 = GetNeedUpScoreData(btcrecordlist, "BTC", ScoreDate, UploadTime, MobilePhone);
                                        // Posts go out in the order ETH, USDT, BTC. If a later
                                        // post throws, the earlier ones have already been sent,
                                        // and they are sent again when the same day is retried.
                                        HttpPostScore(pdata1);
                                        HttpPostScore(pdata2);
                                        HttpPostScore(pdata3);
                                        // Written only after all three posts return. A thrown post
                                        // leaves the file unchanged, so the same day is retried
                                        // next hour.
                                        BaseProcess.WriteStringToFile(datafile, isneedupdate.ToString());

                                    }

                                }


                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        BaseProcess.DebugLog("Message:" + ex.Message + ";trace:" + ex.StackTrace);
                    }
                }

                System.Threading.Thread.Sleep(1000 * 60 * 60);
            }
        }
        /// <summary>
        /// 计算需要向服务器客服端上传的分数数据
        /// </summary>
        /// <param name="cri"></param>
        /// <param name="EqualCoinName"></param>
        /// <returns></returns>
        private string GetNeedUpScoreData(CoinsRecordInfo[] cri, string EqualCoinName, string ScoreDate, long UploadTime, string MobilePhone)
        {
            // The record array is serialized with Json.NET and wrapped as {"records":[...]}. An
            // empty array gives {"records":[]}.
            string ScoreData = "{\"records\":" + JsonConvert.SerializeObject(cri) + "}";
            string datastr = "";
            // Fields are joined as name=value pairs with '&' and no URL encoding, so the JSON in
            // ScoreData goes into the body as is.
            datastr = "MobilePhone=" + MobilePhone + "&" + "EqualCoinName=" + EqualCoinName + "&" + "ScoreDate=" + ScoreDate + "&" + "UploadTime=" + UploadTime + "&" + "ScoreData=" + ScoreData;
            // The signature is the MD5 of the same fields in the same order, joined by '&', plus
            // the trailing constant. The receiver must build an identical string, so field order
            // and formatting here are part of the protocol.
            string WhirlPoolSign = Utils.MD5(MobilePhone + "&" + EqualCoinName + "&" + ScoreDate + "&" + UploadTime + "&" + ScoreData + "&" + "YOUR_SIGN_SALT");
            // Sign is appended last. Its value is the MD5 computed over the same field values in
            // the same order.
            datastr += "&" + "Sign=" + WhirlPoolSign;
            return datastr;
        }
        /// <summary>
        /// 客服端文件上传
        /// </summary>
        /// <param name="orignData"></param>
        /// <returns></returns>
        private string HttpPostScore(string orignData)
        {
            System.Net.WebRequest myRequest = System.Net.WebRequest.Create(BaseProcess.BaseDomain + "m/data/ScoreUploadHandler.ashx");
            myRequest.Method = "POST";
            myRequest.ContentType = "application/x-www-form-urlencode";
            // The body is the UTF-8 bytes of the form string. ContentLength below uses this byte
            // count, which differs from the character count once the text holds non-ASCII
            // characters.
            byte[] b = System.Text.Encoding.UTF8.GetBytes(orignData);
            // ContentLength must be set before GetRequestStream. A non-success HTTP status makes
            // GetResponse throw a WebException, which ends this upload round in the caller's
            // catch.
            myRequest.ContentLength = b.Length;
            System.IO.Stream s = myRequest.GetRequestStream();
            s.Write(b, 0, b.Length);
            // Closing the request stream finishes the body before GetResponse is called.
            s.Close();
            System.Net.WebResponse wr = myRequest.GetResponse();
            if (wr == null) return null;
            System.IO.Stream stream = wr.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(stream);
            // Returns the trimmed response body. AutoUploadScore discards it, so only a thrown
            // exception changes the caller's flow.
            return sr.ReadToEnd().Trim();

        }

        /// <summary>
        /// 机器人工作线程
        /// </summary>
        private void RobotWorking()
        {
            // Robot loop, every 30 s. Config RuleType 0 uses the single global proposal; any other
            // value uses the per-account advanced config in the else branch.
            CoinsRobotConfig robotconfig = new CoinsRobotConfig();
            CoinsAccount Paccount = new CoinsAccount();
            CoinsRule PCoinsRule = new CoinsRule();
            CoinsPrice pprice = new CoinsPrice();
            // LastRulePropose lives across passes, so change detection always compares against the
            // most recent valid proposal, not against the stored rules.
            RuleProposeInfo LastRulePropose = null;

            while (true)
            {
                try
                {
                    // The config is reread on every pass, so changes to RuleType, IsWorking or the
                    // account list take effect within one 30 s cycle.
                    CoinsRobotConfigInfo CurrentRobotConfig = robotconfig.GetItem();
                    if (CurrentRobotConfig.RuleType == 0)
                    {
                        if (CurrentRobotConfig.IsWorking == 1)
                        {
                            // Each pass first removes rules for blacklisted coins, so a coin added
                            // to the ban list is cleared within one cycle.
                            if (CurrentRobotConfig.BanCoins != null)
                            {
                                // BanCoinsArr is read only when BanCoins is non-null. Entries are
                                // trimmed and uppercased, and blank ones are skipped.
                                for (int i = 0; i < CurrentRobotConfig.BanCoinsArr.Length; i++)
                                {
                                    string curban = CurrentRobotConfig.BanCoinsArr[i].Trim().ToUpper();
                                    if (curban != null && curban != "")
                                    {
                                        // A message is shown only when DeleteBanedCoin returns
                                        // true, so an already-clean ban list produces no messages.
                                        if (PCoinsRule.DeleteBanedCoin(curban))
                                        {
                                            BaseProcess.UpdateRobotMessage(DateTime.Now.ToString() + BaseProcess.LocalizeString("  删除黑名单币种[{0}]", curban));
                                        }
                                    }
                                }
                            }

                            //获取上升指数对应的规则提议
                            RuleProposeInfo RuleVavle = RuleUtils.GetRulePropose(CurrentRobotConfig.UpDirectionType);


                            //任务总过滤器
                            //---------------------------------------------------------------------------------------------------------
                            if (RuleVavle != null && RuleVavle.ID > 0)
                            {
                                //先交易
                                for (int i = 0; i < CurrentRobotConfig.AccountEqualPair.Length; i++)
                                {
                                    long curAccountID = CurrentRobotConfig.AccountEqualPair[i].TypeValue;
                                    string currEqual = CurrentRobotConfig.AccountEqualPair[i].TypeName;
                                    // An account ID that no longer exists comes back with ID 0,
                                    // and that account and quote entry is skipped for this pass.
                                    CoinsAccountInfo ati = Paccount.GetItem(CurrentRobotConfig.AccountEqualPair[i].TypeValue);
                                    if (ati.ID > 0)
                                    {
                                        // Rules with Status <= 1 count as running. pairlist is
                                        // wrapped in commas, e.g. ",ETH,BTC,", so the
                                        // IndexOf(",ETH,") test cannot match inside ",WETH,".
                                        CoinsRuleInfo[] coinruleforcurrency = PCoinsRule.GetList(currEqual, "", ati.ApiCode, ati.ID, false, "");
                                        int countruning = 0;
                                        string pairlist = ",";
                                        for (int j = 0; j < coinruleforcurrency.Length; j++)
                                        {
                                            if (coinruleforcurrency[j].Status <= 1)
                                            {
                                                countruning++;
                                                pairlist += coinruleforcurrency[j].CoinsName + ",";
                                            }
                                        }

                                        // The first needcountruning entries of pricelist are the
                                        // candidates, so the order GetList returns decides which
                                        // coins the robot picks.
                                        CoinsPriceInfo[] pricelist = pprice.GetList(ati.ApiCode, currEqual);
                                        // Target count is floor(pairs × CoinSelectType / 100), at
                                        // least 1. For example 120 pairs at 25 gives 30.
                                        int needcountruning = Convert.ToInt32(Math.Floor(pricelist.Length * ((decimal)CurrentRobotConfig.CoinSelectType / 100)));
                                        if (needcountruning <= 0) needcountruning = 1;
                                        //寻找需要新增的规则，避免影响当前已经安排好的账户
                                        int needadd = needcountruning - countruning;
                                        ArrayList AssignTask = new ArrayList();
                                        // Nothing is added when the running count already meets
                                        // the target. Candidates are taken from the top
                                        // needcountruning pairs that are neither running nor
                                        // banned, and their number is not capped at needadd.
                                        if (needadd > 0)
                                        {
                                            for (int t = 0; t < needcountruning && t < pricelist.Length; t++)
                                            {
                                                if (pairlist.IndexOf("," + pricelist[t].CoinName + ",") == -1)
                                                {
                                                    //开发者过滤器
                                                    bool IsBaned = false;
                                                    if (CurrentRobotConfig.BanCoins != null)
                                                    {
                                                        for (int banitem = 0; banitem < CurrentRobotConfig.BanCoinsArr.Length; banitem++)
                                                        {
                                                            if (CurrentRobotConfig.BanCoinsArr[banitem].Trim().ToUpper() == pricelist[t].CoinName.ToUpper())
                                                            {
                                                                IsBaned = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (!IsBaned)
                                                        AssignTask.Add(pricelist[t].CoinName);
                                                }
                                            }
                                            //计算可以下注的
                                            decimal balance = RuleUtils.GetCoinBalance(ati, currEqual);
                                            if (balance > 0)
                                            {
                                                // Per-rule amount is maxcanuse / target rounded to 4
                                                // places, then scaled by target size. Below 30 it is
                                                // × 0.67, 30–59 × 1, 60 and above × 1.2.
                                                decimal maxcanuse = balance * (CurrentRobotConfig.CoinPercent / 100);
                                                decimal PerVol = 0;
                                                if (needcountruning < 30)
                                                {
                                                    //交易币种较少时，可划转空间的67%作为交易额
                                                    PerVol = Utils.RoundDecimal(maxcanuse / (decimal)needcountruning, 4) * 0.67M;
                                                }
                                                else if (needcountruning >= 30 && needcountruning < 60)
                                                {
                                                    //交易量适中
                                                    PerVol = Utils.RoundDecimal(maxcanuse / (decimal)needcountruning, 4);
                                                }
                                                else
                                                {
                                                    PerVol = Utils.RoundDecimal(maxcanuse / (decimal)needcountruning, 4) * 1.2M;
                                                }

                                                // Nothing is created when the balance share rounds
                                                // to zero or every candidate was running or banned.
                                                if (PerVol > 0 && AssignTask.Count > 0)
                                                {
                                                    //分配机器人开始执行买入任务
                                                    for (int assigni = 0; assigni < AssignTask.Count; assigni++)
                                                    {

                                                        // Every new rule takes its thresholds from the
                                                        // current proposal and uses the same PerVol as
                                                        // BuyAmt.
                                                        CoinsRuleInfo nsaleri = new CoinsRuleInfo();
                                                        nsaleri.ApiCode = ati.ApiCode;
                                                        nsaleri.AccountID = ati.ID;
                                                        nsaleri.BuyTimeLimit = RuleVavle.BuyTimeLimit;
                                                        nsaleri.BuyPercentLimit = RuleVavle.BuyPercentLimit;
                                                        nsaleri.SellPercentLimit = RuleVavle.SellPercentLimit;
                                                        nsaleri.BuyAmt = PerVol;
                                                        nsaleri.ReinforceTimes = RuleVavle.ReinforceTimes;
                                                        nsaleri.ExceptPercent = RuleVavle.ExceptPercent;
                                                        // DropPercent, PullTime, PullAddBuyRate,
                                                        // ReinforceSale and LoopStop are fixed here and do
                                                        // not come from the proposal.
                                                        nsaleri.DropPercent = 0;
                                                        nsaleri.PullTime = 320;
                                                        nsaleri.PullUpRate = RuleVavle.PullUpRate;
                                                        nsaleri.PullAddBuyRate = 5;
                                                        // RuleType 0 sends the rule down the fast-cycle path
                                                        // in WorkThread once the distributor assigns it to a
                                                        // slot.
                                                        nsaleri.RuleType = 0;
                                                        nsaleri.ReinforceRate = RuleVavle.ReinforceRate;
                                                        nsaleri.BuyPercentBack = RuleVavle.BuyPercentBack;
                                                        nsaleri.SellPercentBack = RuleVavle.SellPercentBack;
                                                        nsaleri.ReinforcePercent = RuleVavle.ReinforcePercent;
                                                        nsaleri.ReinforcePercentBack = RuleVavle.ReinforcePercentBack;
                                                        nsaleri.ReinforceType = RuleVavle.ReinforceType;
                                                        nsaleri.ReinforceSale = 0;
                                                        //增强方式
                                                        nsaleri.CancelExpireLen = RuleVavle.CancelExpireLen;
                                                        nsaleri.CancelPartialType = RuleVavle.CancelPartialType;
                                                        //增强策略
                                                        nsaleri.ReinforceFeeType = RuleVavle.ReinforceFeeType;
                                                        nsaleri.DepthType = RuleVavle.DepthType;
                                                        nsaleri.CheckAmt = RuleVavle.CheckAmt;
                                                        nsaleri.LoopStop = 0;
                                                        // AssignTask holds the coin names as objects, so
                                                        // each one is cast back to string.
                                                        nsaleri.CoinsName = (string)AssignTask[assigni];
                                                        nsaleri.EqualCoinName = currEqual;
                                                        // Status 1 puts the new rule straight into the
                                                        // buying stage.
                                                        nsaleri.Status = 1;

                                                        // Guard against a second rule for the same exchange,
                                                        // account and pair. A rule can exist outside the
                                                        // Status <= 1 count above.
                                                        if (!PCoinsRule.IsExisted(nsaleri.ApiCode, nsaleri.AccountID, nsaleri.CoinsName, nsaleri.EqualCoinName))
                                                        {
                                                            // When Add returns false no message is shown. The
                                                            // coin is tried again on a later pass if it is still
                                                            // a candidate then.
                                                            if (PCoinsRule.Add(nsaleri))
                                                            {
                                                                //通知界面控件添加币种
                                                                BaseProcess.UpdateRobotMessage(DateTime.Now.ToString() + BaseProcess.LocalizeString("  添加交易对:{0}", nsaleri.Symbol + "@" + nsaleri.ApiCode));
                                                            }
                                                        }

                                                    }
                                                }

                                            }
                                        }

                                    }

                                }


                                // The first successful pass only records a baseline and logs.
                                // After that, rules are pushed only when the proposal ID or one of
                                // the seven compared thresholds changes.
                                if (LastRulePropose != null)
                                {
                                    // A change in any field not listed here, such as
                                    // ReinforceTimes, does not trigger an update of existing
                                    // rules.
                                    if (RuleVavle.ID != LastRulePropose.ID || RuleVavle.BuyTimeLimit != LastRulePropose.BuyTimeLimit || RuleVavle.BuyPercentLimit != LastRulePropose.BuyPercentLimit || RuleVavle.BuyPercentBack != LastRulePropose.BuyPercentBack || RuleVavle.SellPercentLimit != LastRulePropose.SellPercentLimit || RuleVavle.SellPercentBack != LastRulePropose.SellPercentBack || RuleVavle.ReinforcePercent != LastRulePropose.ReinforcePercent || RuleVavle.ReinforcePercentBack != LastRulePropose.ReinforcePercentBack)
                                    {
                                        // The inner test is the same as the outer one, so whenever
                                        // the outer test passes, every configured account and
                                        // quote pair is updated.
                                        for (int j = 0; j < CurrentRobotConfig.AccountEqualPair.Length; j++)
                                        {
                                            if (
                                                RuleVavle.ID != LastRulePropose.ID ||
                                                RuleVavle.BuyTimeLimit != LastRulePropose.BuyTimeLimit ||
                                                RuleVavle.BuyPercentLimit != LastRulePropose.BuyPercentLimit ||
                                                RuleVavle.BuyPercentBack != LastRulePropose.BuyPercentBack ||
                                                RuleVavle.SellPercentLimit != LastRulePropose.SellPercentLimit ||
                                                RuleVavle.SellPercentBack != LastRulePropose.SellPercentBack ||
                                                RuleVavle.ReinforcePercent != LastRulePropose.ReinforcePercent ||
                                                RuleVavle.ReinforcePercentBack != LastRulePropose.ReinforcePercentBack
                                                )
                                            {
                                                long curAccountID = CurrentRobotConfig.AccountEqualPair[j].TypeValue;
                                                string currEqual = CurrentRobotConfig.AccountEqualPair[j].TypeName;
                                                // Updates apply to every rule of each configured
                                                // account and quote coin, not only the rules the
                                                // robot created.
                                                if (PCoinsRule.UpdateByRulePropose(RuleVavle.BuyTimeLimit, RuleVavle.BuyPercentLimit, RuleVavle.BuyPercentBack, RuleVavle.SellPercentLimit, RuleVavle.SellPercentBack, RuleVavle.ReinforcePercent, RuleVavle.ReinforcePercentBack, "", curAccountID, currEqual))
                                                {
                                                    // The message names the account and quote and gives
                                                    // the old and new proposal names.
                                                    BaseProcess.UpdateRobotMessage(DateTime.Now.ToString() + BaseProcess.LocalizeString("  switch {0} from {1} to {2}", curAccountID + "@" + currEqual, LastRulePropose.RuleName, RuleVavle.RuleName));
                                                }
                                            }

                                        }
                                    }
                                }
                                else
                                {
                                    BaseProcess.UpdateRobotMessage(DateTime.Now.ToString() + BaseProcess.LocalizeString("  检测指数，暂不需要变化，30秒后再检查"));
                                }
                                // Baseline for the next comparison. It is only updated on passes
                                // that had a valid proposal.
                                LastRulePropose = RuleVavle;
                                //---------------------------------------------------------------------------------------------------------
                            }
                        }
                    }
                    else
                    {
                        // Advanced mode: a custom config maps each account and quote coin to
                        // templates chosen by price-change ranges.
                        if (CurrentRobotConfig.IsWorking == 1)
                        {
                            //高级策略
                            CoinsRobotConfigCustItemInfo configdetail = BaseProcess.GetRobotConfigCust(CurrentRobotConfig.RuleConfig);
                            // ConfigRule is a bare JSON array. Wrapping it as {"rules": ...} lets
                            // it be walked as a child list.
                            JObject jobj = JObject.Parse("{\"rules\":" + configdetail.ConfigRule + "}");
                            string getequalcoinstring = "";

                            // First walk over the entries, used only to build the quote list for
                            // the proposal request.
                            foreach (JToken items in jobj["rules"].Children())
                            {
                                long AccountID = Utils.GetLong(items["AccountID"].ToString());
                                string EqualCoinName = items["EqualCoinName"].ToString();
                                string Coins = items["Coins"].ToString();
                                string Rules = items["Rules"].ToString();
                                // Collect quote coins, uppercased, as a comma list such as
                                // "USDT,BTC" for the V2 proposal request.
                                getequalcoinstring += EqualCoinName.ToString().ToUpper() + ",";
                            }
                            if (getequalcoinstring.EndsWith(",")) getequalcoinstring = getequalcoinstring.Substring(0, getequalcoinstring.Length - 1);
                            // Returns a JSON string. An empty string skips the rest of this pass.
                            string returnstr = RuleUtils.GetRuleProposeV2(configdetail.UpDirectionType, getequalcoinstring);
                            if (returnstr != "")
                            {
                                JObject result = JObject.Parse(returnstr);
                                // A reply with no data property makes no changes.
                                if (result["data"] != null)
                                {
                                    //解析每个策略中数据
                                    CoinsRuleTemplate rTemplate = new CoinsRuleTemplate();

                                    // Updates and inserts for all entries are collected here and
                                    // run as one statement at the end. An exception mid-way means
                                    // nothing from this pass is written, though log messages may
                                    // already be shown.
                                    StringBuilder sql = new StringBuilder();

                                    // Second walk over the same entries, now matching each one
                                    // against the proposal data.
                                    foreach (JToken items in jobj["rules"].Children())
                                    {
                                        long AccountID = Utils.GetLong(items["AccountID"].ToString());
                                        string EqualCoinName = items["EqualCoinName"].ToString();
                                        string Coins = items["Coins"].ToString();
                                        string Rules = items["Rules"].ToString();
                                        // CurUpNum stays 0 when no data item carries this quote
                                        // coin. In that case the template whose range contains 0
                                        // is chosen, for example the -100:0 range.
                                        decimal CurUpNum = 0;
                                        foreach (JToken rItems in result["data"].Children())
                                        {
                                            // Quote names are compared exactly as written in the
                                            // config and the response, case-sensitive.
                                            if (rItems["EqualCoinName"].ToString() == EqualCoinName)
                                            {
                                                // UpTimeType 0..6 picks the 5 min, 10 min, 30 min,
                                                // 60 min, 4 hour, 1 day or 1 week change. Any other
                                                // value leaves CurUpNum at 0.
                                                if (configdetail.UpTimeType == 0)
                                                {
                                                    CurUpNum = Utils.GetDecimal(rItems["UpPercent5min"].ToString());
                                                }
                                                if (configdetail.UpTimeType == 1)
                                                {
                                                    CurUpNum = Utils.GetDecimal(rItems["UpPercent10min"].ToString());
                                                }
                                                if (configdetail.UpTimeType == 2)
                                                {
                                                    CurUpNum = Utils.GetDecimal(rItems["UpPercent30min"].ToString());
                                                }
                                                if (configdetail.UpTimeType == 3)
                                                {
                                                    CurUpNum = Utils.GetDecimal(rItems["UpPercent60min"].ToString());
                                                }
                                                if (configdetail.UpTimeType == 4)
                                                {
                                                    CurUpNum = Utils.GetDecimal(rItems["UpPercent4hour"].ToString());
                                                }
                                                if (configdetail.UpTimeType == 5)
                                                {
                                                    CurUpNum = Utils.GetDecimal(rItems["UpPercent1day"].ToString());
                                                }
                                                if (configdetail.UpTimeType == 6)
                                                {
                                                    CurUpNum = Utils.GetDecimal(rItems["UpPercent1week"].ToString());
                                                }


                                                // Only the first data item with a matching quote
                                                // coin is used.
                                                break;

                                            }
                                        }
                                        // Rules is "down:up:templateID,...". Example:
                                        // "-100:0:3,0:5:7,5:100:9" with CurUpNum 2.4 gives 7, and
                                        // with 0 gives 3. The lower bound is exclusive, the upper
                                        // bound inclusive, and the first match wins.
                                        string[] ruleitemsArr = Rules.Split(',');
                                        if (ruleitemsArr.Length > 0)
                                        {
                                            long rulerid = 0;
                                            for (int ruleids = 0; ruleids < ruleitemsArr.Length; ruleids++)
                                            {
                                                string[] ruleArr = ruleitemsArr[ruleids].Split(':');
                                                // Entries without exactly three parts are skipped.
                                                // No matching range leaves rulerid 0 and nothing is
                                                // changed for this entry.
                                                if (ruleArr.Length == 3)
                                                {
                                                    decimal DownNum = Utils.GetDecimal(ruleArr[0]);
                                                    decimal UpNum = Utils.GetDecimal(ruleArr[1]);
                                                    long RuleID = Utils.GetLong(ruleArr[2]);
                                                    if (CurUpNum > DownNum && CurUpNum <= UpNum)
                                                    {
                                                        rulerid = RuleID;
                                                        break;
                                                    }

                                                }

                                            }
                                            if (rulerid > 0)
                                            {
                                                // An account that does not exist skips the whole
                                                // entry, and every coin in it.
                                                CoinsAccountInfo AccountDetail = Paccount.GetItem(AccountID);
                                                if (AccountDetail.ID > 0)
                                                {
                                                    // Coins is a comma list. Blank items are skipped,
                                                    // and the rest are trimmed and uppercased before
                                                    // lookup.
                                                    string[] cArr = Coins.Split(',');
                                                    for (int ci = 0; ci < cArr.Length; ci++)
                                                    {
                                                        if (cArr[ci].Trim() != "")
                                                        {
                                                            string symbol = cArr[ci].Trim().ToUpper();
                                                            CoinsPriceInfo pitem = pprice.GetItem(AccountDetail.ApiCode, symbol, EqualCoinName);
                                                            // The template is fetched again for every coin. A
                                                            // missing template (ID 0) skips the coin.
                                                            CoinsRuleTemplateInfo rTemplateItem = rTemplate.GetItem(rulerid);
                                                            // A coin is only handled when the exchange lists
                                                            // that pair and the template exists.
                                                            if (pitem.ID > 0 && rTemplateItem.ID > 0)
                                                            {
                                                                CoinsRuleInfo currentitem = PCoinsRule.GetItem(AccountDetail.ID, symbol, EqualCoinName, 0);
                                                                if (currentitem.ID > 0)
                                                                {
                                                                    // An existing rule is rewritten only when it differs
                                                                    // from the template, so unchanged rules cost
                                                                    // nothing.
                                                                    if (!PCoinsRule.IsEqual(rTemplateItem, currentitem))
                                                                    {
                                                                        // The update is added to the batch instead of run
                                                                        // now. The message is shown at once, before the
                                                                        // batch executes.
                                                                        sql.Append(PCoinsRule.BuildUpdateSQL(AccountDetail.ApiCode, AccountID, symbol, EqualCoinName, rTemplateItem, currentitem.ID));
                                                                        BaseProcess.UpdateRobotMessage(DateTime.Now.ToString() + "  " + BaseProcess.LocalizeString("对{0}使用模板[{1}]切换", AccountDetail.AccountName + "@" + EqualCoinName + "/" + symbol, rTemplateItem.CoinsTemplateName));
                                                                    }

                                                                }
                                                                else
                                                                {

                                                                    // Status 1 is set on the template object before the
                                                                    // insert is built, so new rules start in the buying
                                                                    // stage.
                                                                    rTemplateItem.Status = 1;
                                                                    sql.Append(PCoinsRule.BuildAddSQL(AccountDetail.ApiCode, AccountID, symbol, EqualCoinName, rTemplateItem));
                                                                    BaseProcess.UpdateRobotMessage(DateTime.Now.ToString() + "  " + BaseProcess.LocalizeString("对{0}使用模板[{1}]切换", AccountDetail.AccountName + "@" + EqualCoinName + "/" + symbol, rTemplateItem.CoinsTemplateName));
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }


                                        }


                                    }
                                    // sql is never null here. The text check skips the call when
                                    // no entry produced a statement.
                                    if (sql != null && sql.ToString() != "")
                                    {
                                        BaseProcess.ExecuteNonQuery(sql.ToString());
                                    }


                                }
                            }


                        }
                    }

                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("Message:" + ex.Message + ";trace:" + ex.StackTrace);
                }

                System.Threading.Thread.Sleep(1000 * 30);
            }
        }
        private void BindEqualCoins()
        {
            // Clearing first means repeat calls do not stack duplicate entries.
            cboQuoteCoins.Items.Clear();
            CoinsPrice pprice = new CoinsPrice();
            string[] qtarr = pprice.GetEqualLists();
            cboQuoteCoins.Items.Add(BaseProcess.LocalizeString("选择币种"));
            for (int i = 0; i < qtarr.Length; i++)
            {
                cboQuoteCoins.Items.Add(qtarr[i]);
            }
        }
        /// <summary>
        /// Delegates that let the background refresh loops re-enter UpdateDvg and UpdateDvgN on the
        /// UI thread through Invoke.
        /// </summary>
        private delegate void UpdateDvgCallBack();
        private delegate void UpdateDvgNCallBack();
        /// <summary>
        /// 更新高频任务界面上各项数据
        /// </summary>
        private void DvgUpdate()
        {
            BaseProcess.DebugLog("界面线程启动(高频交易)");
            while (true)
            {
                // Refreshes the fast-cycle grid every 2 s. Errors are ignored, so a failed refresh
                // just waits for the next one.
                System.Threading.Thread.Sleep(2000);
                try
                {
                    UpdateDvg();


                }
                catch
                {

                }


            }

        }

        private delegate void UpdateProfitsCallBack(string str);
        /// <summary>
        /// Sets lblProfits from any thread. Off the UI thread it calls itself again through Invoke;
        /// any error is swallowed.
        /// </summary>
        private void UpdateProfits(string str)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateProfitsCallBack uCallBack = new UpdateProfitsCallBack(UpdateProfits);
                    this.Invoke(uCallBack, new object[] { str });
                }
                else
                {
                    lblProfits.Text = str;
                }
            }
            catch
            {

            }
        }

        private delegate void DeleteDgvItemCallBack(int foundIndex);
        /// <summary>
        /// Removes a fast-cycle grid row from any thread through the same Invoke pattern.
        /// </summary>
        private void DeleteDgvItem(int foundIndex)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    DeleteDgvItemCallBack uCallBack = new DeleteDgvItemCallBack(DeleteDgvItem);
                    this.Invoke(uCallBack, new object[] { foundIndex });
                }
                else
                {
                    // Runs on the UI thread. An index that no longer exists throws into the empty
                    // catch, and the removal is skipped quietly.
                    dgvList.Rows.RemoveAt(foundIndex);
                }
            }
            catch
            {

            }
        }
        private delegate void AddDgvItemCallBack(CoinsRuleInfo cri);
        /// <summary>
        /// Appends a fast-cycle row. The value order must match the grid columns: ID, the unticked
        /// chkTrade box, symbol@account@exchange, then the display fields through StatusName.
        /// </summary>
        private void AddDgvItem(CoinsRuleInfo cri)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    AddDgvItemCallBack uCallBack = new AddDgvItemCallBack(AddDgvItem);
                    this.Invoke(uCallBack, new object[] { cri });
                }
                else
                {
                    dgvList.Rows.Add(new object[]{
                            cri.ID,false,cri.Symbol+"@"+cri.AccountName+"@"+cri.ApiName, cri.RuleTag,
                            cri.CheckPointPrice, cri.CheckPointTime, cri.ReinforceTimesName, cri.CurrentPrice, cri.BuyPriceName, cri.MonetaryDetails, cri.PloyFollowDesc, cri.PreProfitsAmt,cri.ProfitsAmt, cri.LastMessage,cri.StatusName});
                }
            }
            catch
            {

            }
        }

        private delegate void UpdateDgvItemCallBack(int foundIndex, CoinsRuleInfo cri);
        /// <summary>
        /// Updates cells by column name, so column order does not matter here. ID and chkTrade are
        /// left alone, which keeps a row's tick across refreshes.
        /// </summary>
        private void UpdateDgvItem(int foundIndex, CoinsRuleInfo cri)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateDgvItemCallBack uCallBack = new UpdateDgvItemCallBack(UpdateDgvItem);
                    this.Invoke(uCallBack, new object[] { foundIndex, cri });
                }
                else
                {
                    dgvList.Rows[foundIndex].Cells["ApiName"].Value = cri.Symbol + "@" + cri.AccountName + "@" + cri.ApiName;
                    dgvList.Rows[foundIndex].Cells["RuleTag"].Value = cri.RuleTag;
                    dgvList.Rows[foundIndex].Cells["CheckPointPrice"].Value = cri.CheckPointPrice;
                    dgvList.Rows[foundIndex].Cells["CheckPointTime"].Value = cri.CheckPointTime;
                    dgvList.Rows[foundIndex].Cells["ReinforceTimesName"].Value = cri.ReinforceTimesName;
                    dgvList.Rows[foundIndex].Cells["CurrentPrice"].Value = cri.CurrentPrice;
                    dgvList.Rows[foundIndex].Cells["BuyPriceName"].Value = cri.BuyPriceName;
                    dgvList.Rows[foundIndex].Cells["labMonetaryDetails"].Value = cri.MonetaryDetails;//赋值购买详情
                    dgvList.Rows[foundIndex].Cells["PloyFollow"].Value = cri.PloyFollowDesc;
                    dgvList.Rows[foundIndex].Cells["PreProfitsAmt"].Value = cri.PreProfitsAmt;
                    dgvList.Rows[foundIndex].Cells["ProfitsAmt"].Value = cri.ProfitsAmt;
                    dgvList.Rows[foundIndex].Cells["LastMessage"].Value = cri.LastMessage;
                    dgvList.Rows[foundIndex].Cells["StatusName"].Value = cri.StatusName;



                }
            }
            catch
            {

            }
        }



        /// <summary>
        /// 更新常规买卖界面上各项数据
        /// </summary>
        private void DvgUpdateN()
        {
            BaseProcess.DebugLog("界面线程启动(常规交易)");
            while (true)
            {
                // The ordinary grid refreshes every 10 s. UpdateDvgN catches its own errors, so
                // this loop needs no try.
                System.Threading.Thread.Sleep(10000);
                UpdateDvgN();
            }

        }
        /// <summary>
        /// Runs on the UI thread, reached through Invoke when called from DvgUpdate. It rereads the
        /// rules under the current filters, updates or appends rows by ID, removes rows for rules
        /// that have gone, and rebuilds the totals label.
        /// </summary>
        private void UpdateDvg()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateDvgCallBack d = new UpdateDvgCallBack(UpdateDvg);
                    // Invoke blocks this background thread until the UI thread has finished the
                    // refresh.
                    this.Invoke(d, new object[] { });
                }
                else
                {
                    // Casts the filter selections. If either box has no selected item the cast
                    // throws and the catch skips this refresh.
                    string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
                    long AccountID = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;
                    string EqualCoinName = cboQuoteCoins.Text;
                    if (EqualCoinName == BaseProcess.LocalizeString("选择币种"))
                    {
                        EqualCoinName = "";
                    }
                    string RuleTag = cboRuleTags.Text;
                    if (RuleTag == BaseProcess.LocalizeString("筛选归类"))
                    {
                        RuleTag = "";
                    }
                    

                    CoinsRule _cr = new CoinsRule();
                    // false selects the fast-cycle rules, and the search box text applies, so the
                    // live grid keeps the same filter the user searched with.
                    CoinsRuleInfo[] task_list = _cr.GetList(EqualCoinName, RuleTag, ApiCode, AccountID, false, txtSearchKey.Text);
                    // Three totals tables keyed by quote coin, each value a decimal. allpreprofit
                    // is filled only while look is true.
                    Hashtable allprofit = new Hashtable();
                    Hashtable allpreprofit = new Hashtable();
                    Hashtable allinvest = new Hashtable();
                    for (int i = 0; i < task_list.Length; i++)
                    {
                        // Totals are keyed by the quote part of Symbol: "ETH/USDT" adds to "USDT".
                        // A symbol without exactly one '/' is shown but left out of the totals.
                        string[] pairarr = task_list[i].Symbol.Split('/');
                        if (pairarr.Length == 2)
                        {
                            if (allprofit.ContainsKey(pairarr[1]))
                            {
                                // Example: two USDT rules with profits 1.5 and 2.0 leave
                                // allprofit["USDT"] at 3.5.
                                allprofit[pairarr[1]] = (decimal)allprofit[pairarr[1]] + task_list[i].ProfitsAmt;
                                allinvest[pairarr[1]] = (decimal)allinvest[pairarr[1]] + task_list[i].InvestAmt;
                                // The floating-loss total is only gathered while the hidden
                                // Ctrl+Alt+K toggle is on.
                                if (this.look)
                                {
                                    allpreprofit[pairarr[1]] = (decimal)allpreprofit[pairarr[1]] + task_list[i].PreProfitsAmt;
                                }
                            }
                            else
                            {
                                allprofit.Add(pairarr[1], task_list[i].ProfitsAmt);
                                allinvest.Add(pairarr[1], task_list[i].InvestAmt);
                                if (this.look)
                                {
                                    allpreprofit.Add(pairarr[1], task_list[i].PreProfitsAmt);
                                }
                            }

                        }


                        bool isChild = false;
                        int foundIndex = -1;
                        for (int j = 0; j < dgvList.Rows.Count; j++)
                        {
                            // Rows are matched to rules by the hidden ID column as text, one
                            // linear scan per rule.
                            if (dgvList.Rows[j].Cells["ID"].Value.ToString() == task_list[i].ID.ToString())
                            {
                                isChild = true;
                                foundIndex = j;
                                break;
                            }
                        }
                        if (isChild)
                        {
                            // This branch already runs on the UI thread, so UpdateDgvItem and
                            // AddDgvItem act directly without a second Invoke.
                            UpdateDgvItem(foundIndex, task_list[i]);

                        }
                        else
                        {
                            AddDgvItem(task_list[i]);
                        }
                    }
                    //筛选一下是否有删除的
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        // A row stays only if its ID matches one of the freshly loaded rules.
                        bool isChild = false;
                        for (int j = 0; j < task_list.Length; j++)
                        {
                            if (dgvList.Rows[i].Cells["ID"].Value.ToString() == task_list[j].ID.ToString())
                            {
                                isChild = true;
                                break;
                            }
                        }
                        if (!isChild)
                        {
                            DeleteDgvItem(i);
                        }
                    }
                    //更改利润信息界面
                    string sum = "";
                    // Hashtable enumeration does not follow insertion order, so the order of coins
                    // in the label can vary between refreshes.
                    foreach (DictionaryEntry de in allprofit)
                    {
                        // Label format per quote coin is "USDT:12.345678; ", with 6 decimal
                        // places.
                        sum += de.Key.ToString() + ":" + Utils.RoundDecimal(Utils.GetDecimal(de.Value.ToString()), 6) + "; ";
                    }
                    string sumInvest = "";
                    foreach (DictionaryEntry de in allinvest)
                    {
                        sumInvest += de.Key.ToString() + ":" + Utils.RoundDecimal(Utils.GetDecimal(de.Value.ToString()), 6) + "; ";
                    }
                    if (this.look)
                    {
                        string sumpre = "";
                        foreach (DictionaryEntry de in allpreprofit)
                        {
                            sumpre += de.Key.ToString() + ":" + Utils.RoundDecimal(Utils.GetDecimal(de.Value.ToString()), 6) + "; ";
                        }
                        // The floating-loss part appears only while look is true. Otherwise the
                        // label shows profit and holdings only.
                        lblProfits.Text = BaseProcess.LocalizeString("利润合计：{0} 持仓：{1} 浮亏：{2}", sum, sumInvest, sumpre);
                    }
                    else
                    {
                        lblProfits.Text = BaseProcess.LocalizeString("利润合计：{0} 持仓：{1}", sum, sumInvest);
                    }

                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// 更新DGV行项
        /// </summary>
        private void UpdateDvgN()
        {
            // Same pattern as UpdateDvg for the ordinary grid, keyed by the IDN column. There are
            // no profit totals here.
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateDvgNCallBack d = new UpdateDvgNCallBack(UpdateDvgN);
                    this.Invoke(d, new object[] { });
                }
                else
                {
                    string ApiCode = ((CoinsApiInfo)cboApiCodeN.SelectedItem).ApiCode;
                    long AccountID = ((CoinsAccountInfo)cboAccountN.SelectedItem).ID;
                    // The quote-coin filter is the top panel's cboQuoteCoins. The ordinary-trade
                    // panel has no quote box of its own.
                    string EqualCoinName = cboQuoteCoins.Text;
                    if (EqualCoinName == BaseProcess.LocalizeString("选择币种"))
                    {
                        EqualCoinName = "";
                    }
                    string RuleTag = cboRuleTags.Text;
                    if (RuleTag == BaseProcess.LocalizeString("筛选归类"))
                    {
                        RuleTag = "";
                    }
                    CoinsRule _cr = new CoinsRule();
                    // true selects ordinary (non fast-cycle) rules. No search text is applied
                    // here.
                    CoinsRuleInfo[] task_list = _cr.GetList(EqualCoinName, RuleTag, ApiCode, AccountID, true, "");

                    for (int i = 0; i < task_list.Length; i++)
                    {
                        bool isChild = false;
                        int foundIndex = -1;
                        for (int j = 0; j < dgvListN.Rows.Count; j++)
                        {
                            if (dgvListN.Rows[j].Cells["IDN"].Value.ToString() == task_list[i].ID.ToString())
                            {
                                isChild = true;
                                foundIndex = j;
                                break;
                            }
                        }
                        if (isChild)
                        {
                            // Updating rows in place rather than clearing the grid keeps the
                            // user's current selection across refreshes.
                            dgvListN.Rows[foundIndex].Cells["ApiNameN"].Value = task_list[i].ApiName;
                            dgvListN.Rows[foundIndex].Cells["AccountNameN"].Value = task_list[i].AccountName;
                            dgvListN.Rows[foundIndex].Cells["CoinsNameN"].Value = task_list[i].Symbol;
                            dgvListN.Rows[foundIndex].Cells["CurrentPriceN"].Value = task_list[i].CurrentPrice;

                            dgvListN.Rows[foundIndex].Cells["RuleTypeN"].Value = task_list[i].RuleTypeName;
                            dgvListN.Rows[foundIndex].Cells["BuyPriceN"].Value = task_list[i].BuyPrice;
                            dgvListN.Rows[foundIndex].Cells["BuyAmtN"].Value = task_list[i].BuyAmt;
                            dgvListN.Rows[foundIndex].Cells["BuyTimeN"].Value = task_list[i].BuyTimeName;

                            dgvListN.Rows[foundIndex].Cells["LastMessageN"].Value = task_list[i].LastMessage;
                            dgvListN.Rows[foundIndex].Cells["StatusNameN"].Value = task_list[i].StatusName;

                        }
                        else
                        {
                            // The value order must match the dgvListN columns, starting with IDN
                            // and ending with StatusNameN.
                            dgvListN.Rows.Add(new object[]{
                                task_list[i].ID,
                                task_list[i].ApiName,
                                task_list[i].AccountName,
                                task_list[i].Symbol,

                                task_list[i].CurrentPrice,
                                task_list[i].RuleTypeName,
                                task_list[i].BuyPrice,
                                task_list[i].BuyAmt,
                                task_list[i].BuyTimeName,

                                task_list[i].LastMessage,

                                task_list[i].StatusName});
                        }
                    }
                    //筛选一下是否有删除的
                    for (int i = 0; i < dgvListN.Rows.Count; i++)
                    {
                        bool isChild = false;
                        for (int j = 0; j < task_list.Length; j++)
                        {
                            if (dgvListN.Rows[i].Cells["IDN"].Value.ToString() == task_list[j].ID.ToString())
                            {
                                isChild = true;
                                break;
                            }
                        }
                        if (!isChild)
                        {
                            dgvListN.Rows.RemoveAt(i);
                        }
                    }
                }
            }
            catch
            {

            }

        }


        /// <summary>
        /// 根据筛选条件绑定列表
        /// </summary>
        private void LoadData()
        {
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            // A null account selection is treated as account ID 0.
            CoinsAccountInfo curaccount = (CoinsAccountInfo)cboAccount.SelectedItem;
            long AccountID = 0;
            if (curaccount != null)
            {
                AccountID = curaccount.ID;
            }
            string EqualCoinName = cboQuoteCoins.Text;
            if (EqualCoinName == BaseProcess.LocalizeString("选择币种"))
            {
                EqualCoinName = "";
            }
            string RuleTag = cboRuleTags.Text;
            if (RuleTag == BaseProcess.LocalizeString("筛选归类"))
            {
                RuleTag = "";
            }

            CoinsRule _cr = new CoinsRule();
            CoinsRuleInfo[] task_list = _cr.GetList(EqualCoinName, RuleTag, ApiCode, AccountID, false, txtSearchKey.Text);
            // Rebuilding the grid clears every tick in the chkTrade column.
            dgvList.Rows.Clear();
            for (int i = 0; i < task_list.Length; i++)
            {
                // Uses the same column layout as AddDgvItem.
                dgvList.Rows.Add(new object[]{
                        task_list[i].ID,false,task_list[i].Symbol+"@"+task_list[i].AccountName+"@"+task_list[i].ApiName,
                        task_list[i].RuleTag,
                        task_list[i].CheckPointPrice, task_list[i].CheckPointTime, task_list[i].ReinforceTimesName, task_list[i].CurrentPrice, task_list[i].BuyPriceName, task_list[i].MonetaryDetails,task_list[i].PloyFollowDesc,task_list[i].PreProfitsAmt, task_list[i].ProfitsAmt, task_list[i].LastMessage,task_list[i].StatusName});
            }
        }

        /// <summary>
        /// 绑定交易所
        /// </summary>
        private void BindApiCode()
        {

            CoinsApi _proccess = new CoinsApi();
            // Only exchanges listed under "high" are offered. The same placeholder item heads both
            // exchange boxes.
            CoinsApiInfo[] rlist = _proccess.GetList("high");
            // The same placeholder object is both the leading item and the default selection, and
            // its empty ApiCode marks "no exchange" for the handlers.
            CoinsApiInfo ni = new CoinsApiInfo(); ni.ApiCode = ""; ni.ApiName = BaseProcess.LocalizeString("选择交易所");
            // Both exchange boxes get the same list and the same placeholder.
            BaseProcess.FillComboBox(this.cboApiCode, "ApiName", "ApiCode", rlist, ni, ni);
            BaseProcess.FillComboBox(this.cboApiCodeN, "ApiName", "ApiCode", rlist, ni, ni);

        }

        /// <summary>
        /// 选择账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboApiCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            //根据交易所绑定账户
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            CoinsAccount _account = new CoinsAccount();
            CoinsAccountInfo[] alist = null;
            // With the placeholder exchange ("" code) no accounts are loaded, and the quote list
            // falls back to all quote coins.
            if (ApiCode != "")
            {
                alist = _account.GetList(ApiCode);
            }
            CoinsAccountInfo momentdata = new CoinsAccountInfo();
            momentdata.ID = 0; momentdata.AccountName = BaseProcess.LocalizeString("选择账户");
            // alist stays null for the placeholder exchange and is passed as is. The account box
            // then starts on the placeholder with ID 0.
            BaseProcess.FillComboBox(cboAccount, "AccountName", "ID", alist, momentdata, momentdata);
            if (ApiCode != "")
            {

                cboQuoteCoins.Items.Clear();
                CoinsPrice pprice = new CoinsPrice();
                // The quote list narrows to the chosen exchange and is reset to the placeholder.
                string[] qtarr = pprice.GetEqualList(ApiCode);
                cboQuoteCoins.Items.Add(BaseProcess.LocalizeString("选择币种"));
                for (int i = 0; i < qtarr.Length; i++)
                {
                    cboQuoteCoins.Items.Add(qtarr[i]);
                }
                cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");

            }
            else
            {
                // With the placeholder exchange, the quote list goes back to every quote coin from
                // all exchanges.
                BindEqualCoins();
                cboQuoteCoins.Text = BaseProcess.LocalizeString("选择币种");
            }
        }

        /// <summary>
        /// 列表选择时，切换按钮提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvList_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows.Count > 0)
            {
                object id = BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID");
                object status = BaseProcess.FindKeyValueFormGridSingle(dgvList, "StatusName");
                if (id != null && status != null)
                {
                    // The button label follows the selected row's status text, but the click acts
                    // on ticked rows, not the selection.
                    if (status.ToString() == BaseProcess.LocalizeString("未开始"))
                    {
                        btnStatusOP.Enabled = true;
                        btnStatusOP.Text = BaseProcess.LocalizeString("执行&T");
                    }
                    else
                    {
                        btnStatusOP.Enabled = true;
                        btnStatusOP.Text = BaseProcess.LocalizeString("暂停&T");
                    }
                }
                else
                {
                    // When the selected row has no ID or status value, the button is disabled
                    // until another row is selected.
                    btnStatusOP.Enabled = false;
                }
            }


        }

        /// <summary>
        /// 操作状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStatusOP_Click(object sender, EventArgs e)
        {
            int selectItems = 0;
            if (dgvList.Rows.Count > 0)
            {
                // Ticked rows toggle 1 -> 0 and 0 -> 1. Other statuses, such as waiting to sell,
                // are left alone.
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("批量操作过程中将忽略待卖出状态，确认操作吗？")))
                {
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        // Convert.ToBoolean turns a null cell value into false, so a tick cell
                        // that was never set counts as unticked.
                        if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvList.Rows[i].Cells["chkTrade"]).Value))
                        {
                            selectItems++;
                            object id = dgvList.Rows[i].Cells["ID"].Value;
                            object status = dgvList.Rows[i].Cells["StatusName"].Value;
                            if (id != null)
                            {
                                long uid = Utils.GetLong(id.ToString());
                                CoinsRule pcr = new CoinsRule();
                                // The status comes fresh from the database, not from the
                                // StatusName text shown in the grid.
                                CoinsRuleInfo bri = pcr.GetItem(uid);
                                if (bri.Status == 1)
                                {
                                    pcr.SetStatus(uid, 0);

                                }
                                else if (bri.Status == 0)
                                {
                                    pcr.SetStatus(uid, 1);
                                }

                            }
                        }
                    }
                    // Reached only after the confirm. With no ticked rows the message is shown and
                    // the ticks stay as they are.
                    if (selectItems == 0)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("请选择记录"));
                        return;
                    }
                    // Clears all ticks so the next batch starts empty.
                    btnCheckCancel_Click(null, null);
                }

            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void FrmBoard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is always cancelled, which keeps the form and its handle alive for the
            // background threads that Invoke onto it.
            e.Cancel = true;

        }



        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInitJob_Click(object sender, EventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？")))
                {
                    int selectItems = 0;
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvList.Rows[i].Cells["chkTrade"]).Value))
                        {
                            selectItems++;
                            object id = dgvList.Rows[i].Cells["ID"].Value;
                            object status = dgvList.Rows[i].Cells["StatusName"].Value;
                            if (id != null)
                            {
                                long uid = Utils.GetLong(id.ToString());
                                CoinsRule pcr = new CoinsRule();
                                CoinsRuleInfo bri = pcr.GetItem(uid);
                                // A rule deleted since the grid was filled comes back with ID 0
                                // and is skipped.
                                if (bri.ID > 0)
                                {

                                    // Rules with LoopStop 0 get a full reset, and those with
                                    // LoopStop set use the non-loop reset.
                                    if (bri.LoopStop == 0)
                                    {
                                        pcr.ResetAll(bri.ID);
                                    }
                                    else
                                    {
                                        pcr.ResetAllNotLoop(bri.ID);
                                    }

                                }


                            }
                        }
                    }
                    if (selectItems == 0)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("请选择记录"));
                        return;
                    }
                    // Clears every tick after the reset so the next batch starts empty. The grid
                    // is not reloaded here; the refresh thread updates it.
                    btnCheckCancel_Click(null, null);
                }


            }



        }

        /// <summary>
        /// 批量操作选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The filtered rule list is loaded on every selection change, even for value 0 where
            // no branch runs.
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            long AccountID = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;
            string EqualCoinName = cboQuoteCoins.Text;
            if (EqualCoinName == BaseProcess.LocalizeString("选择币种"))
            {
                EqualCoinName = "";
            }
            string RuleTag = cboRuleTags.Text;
            if (RuleTag == BaseProcess.LocalizeString("筛选归类"))
            {
                RuleTag = "";
            }
            CoinsRule _cr = new CoinsRule();
            // Batch options act on every rule matching the current filters, not on ticked rows.
            // The search text is ignored.
            CoinsRuleInfo[] coinruleforcurrency = _cr.GetList(EqualCoinName, RuleTag, ApiCode, AccountID, false, "");

            // 1 pauses buying rules, 2 opens batch edit, 3 starts not-started rules, 4 resets all,
            // 5 deletes rules in status 0 or 1, 6 opens the fee dialog, and 7 opens batch clear.
            // Each branch resets the box to 0.
            int ci = ((KeyvalueInfo)cboOpType.SelectedItem).TypeValue;
            if (ci == 1)//暂停
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？只能暂停处于买入阶段的下单规则！")))
                {
                    int ok = 0;
                    for (int i = 0; i < coinruleforcurrency.Length; i++)
                    {
                        if (coinruleforcurrency[i].Status == 1)
                        {
                            // ok counts only the rules whose SetStatus call returned true.
                            if (_cr.SetStatus(coinruleforcurrency[i].ID, 0))
                            {
                                ok++;
                            }
                        }

                    }
                    BaseProcess.Msg(BaseProcess.LocalizeString("成功暂停[{0}]个", ok));
                    LoadData();
                }
                BindOpType(0);
            }

            if (ci == 2)//批量修改
            {
                if (BaseProcess.FollowPloyOnly == 1)
                {
                    // This return skips the BindOpType(0) reset, so the box keeps the batch-edit
                    // entry selected.
                    BaseProcess.Msg("您无限执行本操作");
                    return;
                }
                FrmCoinsRuleBatOP n = new FrmCoinsRuleBatOP();
                if (n.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
                BindOpType(0);

            }
            if (ci == 3)//执行所有规则
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认全部执行？")))
                {
                    int ok = 0;
                    for (int i = 0; i < coinruleforcurrency.Length; i++)
                    {
                        if (coinruleforcurrency[i].Status == 0)
                        {
                            if (_cr.SetStatus(coinruleforcurrency[i].ID, 1))
                            {
                                ok++;
                            }
                        }

                    }
                    BaseProcess.Msg(BaseProcess.LocalizeString("成功执行[{0}]个", ok));
                    LoadData();
                }
                BindOpType(0);

            }
            if (ci == 4)//全部重置
            {
                // Reset and delete-all both need the confirm dialog and then a second yes/no.
                FrmOPConfirm dialog = new FrmOPConfirm(BaseProcess.LocalizeString("全部初始化"));
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认执行“全部初始化”？")))
                    {
                        int ok = 0;
                        for (int i = 0; i < coinruleforcurrency.Length; i++)
                        {
                            // Reset applies to every filtered rule, whatever its status.
                            if (_cr.ResetAll(coinruleforcurrency[i].ID))
                            {
                                ok++;
                            }
                        }
                        BaseProcess.Msg(BaseProcess.LocalizeString("成功初始化[{0}]个", ok));
                        LoadData();
                    }
                }
                BindOpType(0);
            }

            if (ci == 5)//全部删除
            {
                FrmOPConfirm dialog = new FrmOPConfirm(BaseProcess.LocalizeString("全部停止并删除"));
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认操作？表格中全部“买入阶段”和“未开始”规则将被删除！")))
                    {
                        int ok = 0;
                        for (int i = 0; i < coinruleforcurrency.Length; i++)
                        {
                            // Only rules in status 0 or 1 are deleted. Rules in other stages are
                            // left in place and are not counted.
                            if (coinruleforcurrency[i].Status == 1 || coinruleforcurrency[i].Status == 0)
                            {
                                if (_cr.Delete(coinruleforcurrency[i].ID))
                                {
                                    ok++;
                                }
                            }
                        }
                        BaseProcess.Msg(BaseProcess.LocalizeString("成功删除[{0}]个", ok));
                        LoadData();
                    }
                }
                BindOpType(0);

            }
            if (ci == 6)
            {
                // The fee dialog's result is not checked, and the grid is not reloaded afterwards.
                FrmModifyBuyFee frb = new FrmModifyBuyFee();
                frb.ShowDialog();
                BindOpType(0);

            }

            if (ci == 7)
            {
                FrmOPConfirm dialog = new FrmOPConfirm(BaseProcess.LocalizeString("批量一键清仓"));
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    //将批量删除变更为选择币清仓控制
                    FrmBatchClear frb = new FrmBatchClear();
                    // The bulk clear runs inside FrmBatchClear. An OK result only reloads the
                    // grid.
                    if (frb.ShowDialog() == DialogResult.OK)
                    {
                        LoadData();
                    }
                }
                BindOpType(0);

            }


        }

        /// <summary>
        /// Works like cboApiCode_SelectedIndexChanged for the ordinary panel, except that the quote
        /// list is left unchanged.
        /// </summary>
        private void cboApiCodeN_SelectedIndexChanged(object sender, EventArgs e)
        {
            //根据交易所绑定账户
            string ApiCode = ((CoinsApiInfo)cboApiCodeN.SelectedItem).ApiCode;
            CoinsAccount _account = new CoinsAccount();
            CoinsAccountInfo[] alist = null;
            if (ApiCode != "")
            {
                alist = _account.GetList(ApiCode);
            }
            CoinsAccountInfo momentdata = new CoinsAccountInfo();
            momentdata.ID = 0; momentdata.AccountName = BaseProcess.LocalizeString("选择账户");
            BaseProcess.FillComboBox(cboAccountN, "AccountName", "ID", alist, momentdata, momentdata);
        }
        /// <summary>
        /// 常规买卖，检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchN_Click(object sender, EventArgs e)
        {
            LoadDataN();

        }




        /// <summary>
        /// 常规下单，新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNormal_Click(object sender, EventArgs e)
        {
            // With no arguments the dialog opens for a new ordinary rule. OK reloads the ordinary
            // grid.
            FrmCoinsReuleOPNormal n = new FrmCoinsReuleOPNormal();
            if (n.ShowDialog() == DialogResult.OK)
            {
                LoadDataN();
            }

        }

        /// <summary>
        /// 常规下单，修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyNormal_Click(object sender, EventArgs e)
        {
            object id = BaseProcess.FindKeyValueFormGridSingle(dgvListN, "IDN");
            if (id != null)
            {
                long uid = Utils.GetLong(id.ToString());
                CoinsRule _CR = new CoinsRule();
                CoinsRuleInfo _cri = _CR.GetItem(uid);
                if (_cri.ID > 0)
                {
                    // Ordinary rules can only be edited in status 1 or 3.
                    if (_cri.Status == 1 || _cri.Status == 3)//买入阶段允许修改、买入价或者买入数量
                    {
                        // The dialog opens on this rule for editing. OK reloads the ordinary grid.
                        FrmCoinsReuleOPNormal n = new FrmCoinsReuleOPNormal(_cri);
                        if (n.ShowDialog() == DialogResult.OK)
                        {
                            LoadDataN();
                        }
                    }
                    else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("状态：{0};不可执行本操作！", _cri.StatusName));
                    }

                }
                else
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("信息不存在"));
                }

            }
        }

        private void btnDeleteN_Click(object sender, EventArgs e)
        {
            object id = BaseProcess.FindKeyValueFormGridSingle(dgvListN, "IDN");
            if (id != null)
            {
                long uid = Utils.GetLong(id.ToString());
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认删除？")))
                {
                    CoinsRule _CR = new CoinsRule();
                    CoinsRuleInfo _cri = _CR.GetItem(uid);
                    // Only ordinary rules (RuleType > 0) are deleted here. A fast-cycle ID is
                    // reported as not found.
                    if (_cri.ID > 0 && _cri.RuleType > 0)
                    {
                        // A false result from Delete shows an error and leaves the grid as it was.
                        if (_CR.Delete(_cri.ID))
                        {
                            LoadDataN();
                        }
                        else
                        {
                            BaseProcess.Msg(BaseProcess.LocalizeString("系统故障，删除失败"));
                        }
                    }
                    else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("信息不存在"));
                    }


                }

            }

        }

        private void LoadDataN()
        {
            // No tag filter is passed here, but UpdateDvgN passes cboRuleTags, so the next timed
            // refresh applies the tag filter.
            string ApiCode = ((CoinsApiInfo)cboApiCodeN.SelectedItem).ApiCode;
            long AccountID = ((CoinsAccountInfo)cboAccountN.SelectedItem).ID;
            string EqualCoinName = cboQuoteCoins.Text;
            if (EqualCoinName == BaseProcess.LocalizeString("选择币种"))
            {
                EqualCoinName = "";
            }

            CoinsRule _cr = new CoinsRule();
            CoinsRuleInfo[] task_list = _cr.GetList(EqualCoinName, "", ApiCode, AccountID, true, "");
            // The ordinary grid is rebuilt from scratch here, unlike the in-place refresh in
            // UpdateDvgN.
            dgvListN.Rows.Clear();
            for (int i = 0; i < task_list.Length; i++)
            {
                dgvListN.Rows.Add(new object[]{
                                task_list[i].ID,
                                task_list[i].ApiName,
                                task_list[i].AccountName,
                                task_list[i].Symbol,

                                task_list[i].CurrentPrice,
                                task_list[i].RuleTypeName,
                                task_list[i].BuyPrice,
                                task_list[i].BuyAmt,
                                task_list[i].BuyTimeName,

                                task_list[i].LastMessage,

                                task_list[i].StatusName});
            }

        }

        /// <summary>
        /// 调整买入价格和数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyReinforce_Click(object sender, EventArgs e)
        {
            object id = BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID");
            object status = BaseProcess.FindKeyValueFormGridSingle(dgvList, "StatusName");
            if (id != null)
            {
                long uid = Utils.GetLong(id.ToString());
                CoinsRule _CR = new CoinsRule();
                // The rule is reread by ID, so a rule deleted since the grid refreshed gives the
                // "not found" message.
                CoinsRuleInfo _cri = _CR.GetItem(uid);
                if (_cri.ID > 0)
                {
                    // Followed rules only get the buy-amount dialog, because strategy sync
                    // rewrites their other parameters but not BuyAmt.
                    if (_cri.PloyID == null || _cri.PloyID == "")
                    {
                        FrmModifyPara frmpara = new FrmModifyPara(_cri);
                        frmpara.ShowDialog();
                    }
                    else
                    {
                        FrmCoinsRuleModifyBuyAmt p = new FrmCoinsRuleModifyBuyAmt(_cri);
                        p.ShowDialog();
                    }
                }
                else
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("信息不存在"));
                }

            }

        }

        /// <summary>
        /// 市价卖出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaleOut_Click(object sender, EventArgs e)
        {
            object id = BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID");
            object status = BaseProcess.FindKeyValueFormGridSingle(dgvList, "StatusName");
            if (id != null)
            {
                // Selling needs the status text to equal the localized "waiting to sell" label.
                if (status.ToString() == BaseProcess.LocalizeString("待卖出"))
                {
                    long uid = Utils.GetLong(id.ToString());
                    CoinsRule _CR = new CoinsRule();
                    CoinsRuleInfo _cri = _CR.GetItem(uid);
                    if (_cri.ID > 0)
                    {
                        // The dialog opens on this rule with the extra true argument. OK reloads
                        // the fast-cycle grid.
                        FrmCoinsReuleOPNormal n = new FrmCoinsReuleOPNormal(_cri, true);
                        if (n.ShowDialog() == DialogResult.OK)
                        {
                            LoadData();
                        }
                    }



                }
                else
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("当前订单不处于待卖出状态"));
                }


            }
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                if (BaseProcess.Confirm(BaseProcess.LocalizeString("批量操作只对未开始状态的记录有效,其他状态请先停止后再继续操作,确认操作？")))
                {
                    int selectItems = 0;
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvList.Rows[i].Cells["chkTrade"]).Value))
                        {
                            selectItems++;
                            // The ID cell is converted with ToString directly, with no null check.
                            long uid = Utils.GetLong(dgvList.Rows[i].Cells["ID"].Value.ToString());
                            CoinsRule pcr = new CoinsRule();
                            // Only not-started rules (Status 0) are deleted. Other ticked rows are
                            // skipped without a message.
                            if (pcr.GetItem(uid).Status == 0)
                            {
                                pcr.Delete(uid);
                            }

                        }
                    }
                    if (selectItems == 0)
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("请选择记录"));
                        return;
                    }
                    LoadData();
                }
            }
        }

        /// <summary>
        /// 显示录入界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The demo version skips the server and follow-only checks.
            if (!BaseProcess.IsDemoVersion)
            {
                if (!BaseProcess.ServerConnected)
                {
                    BaseProcess.Msg("尚未连接到服务器，请稍等");
                    return;
                }
                if (BaseProcess.FollowPloyOnly == 1)
                {
                    BaseProcess.Msg("您无限执行本操作");
                    return;
                }
            }


            // OK reloads the fast-cycle grid.
            FrmCoinsRuleOP opneri = new FrmCoinsRuleOP();
            if (opneri.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex != -1)
            {
                // Column 1 is chkTrade (ID is column 0). The grid is read-only, so the tick is
                // toggled here by code.
                if (e.ColumnIndex == 1)
                {
                    if (Convert.ToBoolean(dgvList.Rows[e.RowIndex].Cells["chkTrade"].Value))
                    {
                        dgvList.Rows[e.RowIndex].Cells["chkTrade"].Value = false;
                    }
                    else
                    {
                        dgvList.Rows[e.RowIndex].Cells["chkTrade"].Value = true;
                    }
                }
            }
        }


        private void btntemplate_Click(object sender, EventArgs e)
        {
            if (BaseProcess.FollowPloyOnly == 1)
            {
                BaseProcess.Msg("您无限执行本操作");
                return;
            }
            string apilist = "";
            if (dgvList.Rows.Count > 0)
            {

                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvList.Rows[i].Cells["chkTrade"]).Value))
                    {
                        // ApiName holds the combined symbol@account@exchange text, so the symbol
                        // is cut from it instead of read from its own column.
                        string symbol = dgvList.Rows[i].Cells["ApiName"].Value.ToString();
                        // Text before the first '@' of "symbol@account@exchange" is the symbol,
                        // e.g. "ETH/USDT". Symbols are joined with ';'.
                        apilist += symbol.Substring(0, symbol.IndexOf("@")) + ";";
                    }

                }
                if (apilist.EndsWith(";")) apilist = apilist.Substring(0, apilist.Length - 1);
            }
            if (apilist == "")
            {
                BaseProcess.Msg("没有选择任何规则");
                return;
            }
            // FrmSwitchTemplate receives the ';'-joined symbols, for example "ETH/USDT;BTC/USDT",
            // and returns the chosen TemplateID.
            FrmSwitchTemplate rp = new FrmSwitchTemplate(apilist);
            if (rp.ShowDialog() == DialogResult.OK)
            {
                long TemplateID = rp.TemplateID;
                if (dgvList.Rows.Count > 0)
                {
                    if (BaseProcess.Confirm(BaseProcess.LocalizeString("您确认要切换模板吗?")))
                    {
                        CoinsRuleTemplate _rt = new CoinsRuleTemplate();
                        CoinsRule _ctr = new CoinsRule();

                        for (int i = 0; i < dgvList.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvList.Rows[i].Cells["chkTrade"]).Value))
                            {
                                object id = dgvList.Rows[i].Cells["ID"].Value;
                                // The template is fetched once per ticked row. A missing template
                                // (ID 0) skips that row.
                                CoinsRuleTemplateInfo rti = _rt.GetItem(TemplateID);
                                if (rti.ID > 0)
                                {
                                    CoinsRuleInfo _cri = _ctr.GetItem(Utils.GetLong(id));
                                    if (_cri.ID > 0)
                                    {
                                        // Unlike strategy sync, a manual switch also copies
                                        // BuyAmt, CloseGridProfit and CancelExpireLenUnit from the
                                        // template.
                                        _cri.BuyTimeLimit = rti.BuyTimeLimit;
                                        _cri.BuyPercentLimit = rti.BuyPercentLimit;
                                        _cri.SellPercentLimit = rti.SellPercentLimit;
                                        _cri.BuyAmt = rti.BuyAmt;
                                        _cri.ReinforceTimes = rti.ReinforceTimes;
                                        _cri.ExceptPercent = rti.ExceptPercent;
                                        _cri.DropPercent = rti.DropPercent;
                                        _cri.PullTime = rti.PullTime;
                                        _cri.PullUpRate = rti.PullUpRate;
                                        _cri.PullStopLen = rti.PullStopLen;
                                        _cri.PullAddBuyRate = rti.PullAddBuyRate;
                                        _cri.ReinforceRate = rti.ReinforceRate;
                                        _cri.BuyPercentBack = rti.BuyPercentBack;
                                        _cri.SellPercentBack = rti.SellPercentBack;
                                        _cri.ReinforcePercent = rti.ReinforcePercent;
                                        _cri.ReinforcePercentBack = rti.ReinforcePercentBack;
                                        _cri.DepthType = rti.DepthType;
                                        _cri.CheckAmt = rti.CheckAmt;
                                        _cri.LoopStop = rti.LoopStop;
                                        _cri.ReinforceSale = rti.ReinforceSale;
                                        //增强方式
                                        _cri.ReinforceType = rti.ReinforceType;
                                        _cri.CancelExpireLen = rti.CancelExpireLen;
                                        _cri.CancelPartialType = rti.CancelPartialType;
                                        //增强策略
                                        _cri.ReinforceFeeType = rti.ReinforceFeeType;
                                        _cri.ReinforceConfigJson = rti.ReinforceConfigJson;
                                        _cri.PullType = rti.PullType;
                                        _cri.AmendPercentBack = rti.AmendPercentBack;
                                        _cri.CloseGridPosition = rti.CloseGridPosition;
                                        _cri.EnableEQPriceCheck = rti.EnableEQPriceCheck;
                                        _cri.CloseGridProfit = rti.CloseGridProfit;
                                        _cri.CancelExpireLenUnit = rti.CancelExpireLenUnit;
                                        //最低交易金额
                                        _cri.MinTradeAmt = rti.MinTradeAmt;
                                        // Update writes all the copied fields. The PloyID change
                                        // follows as a separate call.
                                        _ctr.Update(_cri);
                                        // Sets the rule's PloyID to 0 after switching.
                                        _ctr.SetPloyID(_cri.ApiCode, _cri.AccountID, _cri.CoinsName, _cri.EqualCoinName, 0);

                                    }
                                }

                            }
                        }

                        // Clears the ticks. The refresh thread shows the new parameters on its
                        // next cycle.
                        btnCheckCancel_Click(null, null);
                    }
                }
            }
        }
        //全选
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    dgvList.Rows[i].Cells["chkTrade"].Value = true;
                }
            }
        }
        //反选
        private void btnInverse_Click(object sender, EventArgs e)
        {
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    // EditedFormattedValue is read, so a tick still being edited counts in its
                    // displayed state.
                    if ((Boolean)(dgvList.Rows[i].Cells["chkTrade"]).EditedFormattedValue)
                    {
                        dgvList.Rows[i].Cells["chkTrade"].Value = false;
                    }
                    else
                    {
                        dgvList.Rows[i].Cells["chkTrade"].Value = true;
                    }
                }
            }
        }
        //取消
        private void btnCheckCancel_Click(object sender, EventArgs e)
        {
            // Also called with null arguments by the batch handlers to clear ticks when they
            // finish.
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    dgvList.Rows[i].Cells["chkTrade"].Value = false;
                }
            }
        }
        /// <summary>
        /// Hidden toggle: Ctrl+Alt+K shows the floating-loss total and Ctrl+Alt+Y hides it. It is
        /// not saved between runs.
        /// </summary>
        public bool look = false;
        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            // The modifier test is exact, so Ctrl+Alt+Shift+K does not match. The keys act only
            // while dgvList has focus.
            if (e.Modifiers == (Keys.Control | Keys.Alt) && e.KeyCode == Keys.K)
            {
                this.look = true;
            }

            if (e.Modifiers == (Keys.Control | Keys.Alt) && e.KeyCode == Keys.Y)
            {
                this.look = false;
            }
        }

        private void cboQuoteCoins_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the quote coin reloads the fast-cycle grid at once instead of waiting for
            // the next refresh.
            LoadData();

        }

        private void btnArchive_Click(object sender, EventArgs e)
        {
            string apilist = "";
            ArrayList selectrules = new ArrayList();
            if (dgvList.Rows.Count > 0)
            {

                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    // The tick cell and ID are read for every row, but only ticked rows are used.
                    DataGridViewCheckBoxCell cell = ((DataGridViewCheckBoxCell)dgvList.Rows[i].Cells["chkTrade"]);
                    object id = dgvList.Rows[i].Cells["ID"].Value;
                    if (Convert.ToBoolean(cell.Value))
                    {
                        string symbol = dgvList.Rows[i].Cells["ApiName"].Value.ToString();
                        apilist += symbol.Substring(0, symbol.IndexOf("@")) + ";";
                        if (id != null)
                        {
                            selectrules.Add(Utils.GetLong(id.ToString()));
                        }
                    }

                }
                if (apilist.EndsWith(";")) apilist = apilist.Substring(0, apilist.Length - 1);
            }
            // selectrules holds boxed longs, and ToArray(typeof(long)) unboxes them into a long
            // array.
            long[] rulestarr = (long[])selectrules.ToArray(typeof(long));
            if (rulestarr.Length > 0)
            {
                // FrmSetRuleTag gets the ';'-joined symbols and the ticked rule IDs. On OK the tag
                // filter list is rebuilt so any new tag appears in it.
                FrmSetRuleTag p = new FrmSetRuleTag(apilist, rulestarr);
                if (p.ShowDialog() == DialogResult.OK)
                {
                    BindRuleTagsList();
                    LoadData();
                }
            }
            else
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("请选择记录"));
            }


        }

        /// <summary>
        /// 绑定机器策略分组列表
        /// </summary>
        private void BindRuleTagsList()
        {
            // Tags come from the rules themselves, so the list shows only tags that some rule
            // currently has.
            CoinsRule _cr = new CoinsRule();
            string[] tagarr = _cr.GetRuleTagList();

            cboRuleTags.Items.Clear();
            cboRuleTags.Items.Add(BaseProcess.LocalizeString("筛选归类"));
            for (int i = 0; i < tagarr.Length; i++)
            {
                cboRuleTags.Items.Add(tagarr[i]);
            }

        }

        private void cboRuleTags_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A tag change reloads the fast-cycle grid at once.
            LoadData();
        }

        /// <summary>
        /// 调仓，调整买入比例和数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeBill_Click(object sender, EventArgs e)
        {
            object id = BaseProcess.FindKeyValueFormGridSingle(dgvList, "ID");
            if (id != null)
            {
                long uid = Utils.GetLong(id.ToString());
                CoinsRule _CR = new CoinsRule();
                CoinsRuleInfo _cri = _CR.GetItem(uid);
                // A rule removed since the grid was filled gives the "not found" message.
                if (_cri.ID <= 0)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("信息不存在"));
                    return;
                }
                // Status 2 and 4 are blocked from rebalancing.
                if (_cri.Status == 2 || _cri.Status == 4)//待卖出状态
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("状态：{0};不可执行本操作！", _cri.StatusName));
                    return;
                }
                FrmSetPosition fsp = new FrmSetPosition(_cri);
                if (fsp.ShowDialog() == DialogResult.OK)
                {
                    //传回来的结果
                    string[] arr = fsp.Result.Split(',');
                    // Split always returns at least one element, so this check passes for any
                    // non-null result string.
                    if (arr.Length >= 1)//0:0,0:0
                    {
                        //需要检测是否存在传递第三个参数
                        int newReinforceTimes = arr.Length - 1;
                        int oldReinforceTimes = _cri.ReinforceTimes;
                        bool updateReinforceTimes = false;
                        if (newReinforceTimes > _cri.ReinforceTimes)//如果大于原来设置需要修改参数
                        {
                            oldReinforceTimes = newReinforceTimes;
                            updateReinforceTimes = true;
                        }
                        CoinsRecord cointradelist = new CoinsRecord();
                        string n_record_gid = _cri.CurrentRecordGID;
                        // The existing record group is kept. A new GID is made only when the rule
                        // has none.
                        if (_cri.CurrentRecordGID == "")
                        {
                            // Utils.GID provides the new record group ID.
                            n_record_gid = Utils.GID;
                        }
                        // Old buy records are removed first. New ones are written only if that
                        // delete reports success.
                        if (cointradelist.DeleteBuyRecord(_cri.CurrentRecordGID))
                        {
                            for (int i = 0; i < arr.Length; i++)
                            {
                                //成交价：成交数量
                                string[] ppr = arr[i].Split(':');
                                if (ppr.Length == 2)
                                {
                                    // The first part is parsed as TradeCoinAmt and the second as
                                    // TradePrice. Entries with a zero or negative part are
                                    // dropped.
                                    decimal TradeCoinAmt = Utils.GetDecimal(ppr[0]);
                                    decimal TradePrice = Utils.GetDecimal(ppr[1]);
                                    // Example: "0.5:2100" gives TradeCoinAmt 0.5 and TradePrice
                                    // 2100, while "0:0" is dropped.
                                    if (TradeCoinAmt > 0 && TradePrice > 0)
                                    {
                                        //把数据插入到合并数据的GID中
                                        CoinsRecordInfo current_cri = new CoinsRecordInfo();
                                        current_cri.AccountID = _cri.AccountID;
                                        current_cri.ApiBillID = "none";
                                        current_cri.ApiCode = _cri.ApiCode;
                                        current_cri.CancelConfirmed = 0;
                                        current_cri.CoinsName = _cri.CoinsName;
                                        current_cri.EqualCoinName = _cri.EqualCoinName;
                                        current_cri.ProfitsAmt = 0;
                                        current_cri.RecordGID = n_record_gid;
                                        current_cri.RecordType = 0;
                                        current_cri.ReverseID = 0;
                                        current_cri.RuleType = 0;
                                        current_cri.SaleRecordID = 0;
                                        current_cri.Status = 2;
                                        current_cri.TradeCoinAmt = TradeCoinAmt;
                                        current_cri.TradePrice = TradePrice;
                                        current_cri.TradeRemark = BaseProcess.LocalizeString("手动调仓");
                                        // Each kept entry becomes a record with Status 2,
                                        // RecordType 0 and ApiBillID "none", all placed in group
                                        // n_record_gid.
                                        cointradelist.AddByUser(current_cri);
                                    }

                                }

                            }
                            // Link the group to the rule and recompute its buy details only after
                            // all new records exist.
                            _CR.SetCurrentRecordGID(_cri.ID, n_record_gid);
                            _CR.ReSumBuyDetal(n_record_gid);//重新计算记录信息
                            //如果调仓时需要更改规则，同步更改
                            if (updateReinforceTimes)
                            {
                                // ChangeReinforce receives the new, larger reinforcement count.
                                _CR.ChangeReinforce(_cri.ID, oldReinforceTimes);
                            }

                        }
                        else
                        {
                            // When the delete of old buy records fails, nothing new is written and
                            // the rule's record group is left unchanged.
                            BaseProcess.Msg(BaseProcess.LocalizeString("操作失败，清空所有持仓数据失败"));
                        }




                    }

                }

            }

        }
        /// <summary>
        /// 回测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackTest_Click(object sender, EventArgs e)
        {

            // Back-testing is allowed only in the demo version.
            if (!BaseProcess.IsDemoVersion)
            {
                BaseProcess.Msg("回测请在模拟版中完成！");
                return;
            }
            // The back-test dialog runs modally, and the cleanup below runs only after it closes.
            FrmRuleBackTest frt = new FrmRuleBackTest();
            if (frt.ShowDialog() == DialogResult.OK)
            {
                // Whatever the dialog result, the flag, the file cache and the time offset are
                // cleared so workers return to live timing.
                FrmBoard.BackTestWorking = false;
            }
            else
            {
                FrmBoard.BackTestWorking = false;
            }
            if (RuleUtils.BackTestFileDataCache != null)
            {
                // RuleUtils.BackTestFileDataCache is cleared only when it exists.
                RuleUtils.BackTestFileDataCache.Clear();
            }
            // Resetting TimeDiff to 0 sets BaseProcess's time offset back to zero for live work.
            BaseProcess.TimeDiff = 0;
        }

        /// <summary>
        /// 策略跟随
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPloyFollow_Click(object sender, EventArgs e)
        {
            // Strategy follow needs the full version and a server connection.
            if (BaseProcess.IsDemoVersion)
            {
                BaseProcess.Msg("模拟版不可进行策略跟随");
                return;
            }
            if (!BaseProcess.ServerConnected)
            {
                BaseProcess.Msg("还没有连接到服务器，请稍后再试");
                return;
            }
            FrmCoinRuleFollow fc = new FrmCoinRuleFollow();

            // The dialog opens modally with this form as its owner.
            fc.ShowDialog(this);
        }

        private void btnClearFinished_Click(object sender, EventArgs e)
        {
            if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认删除所有“交易完成”规则？")))
            {
                // Deletes completed ordinary rules and reports how many went.
                int s = new CoinsRule().DeleteFinishedForNormalBill();
                BaseProcess.Msg(BaseProcess.LocalizeString("成功删除{0}条交易完成记录", s));
                // Only the ordinary grid is reloaded, since the deletion targets ordinary rules.
                LoadDataN();
            }
        }
    }
}
