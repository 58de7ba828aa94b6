/*
 * Runs the background loops that drive the contract rules, and keeps this form's rule grid in step
 * with storage. WorkThreadDist spreads the IDs returned by CoinsContract.GetEnableList across the
 * slots of the static WorktThreadDict. Each WorkThread reads only its own slot and passes those
 * rules to RuleUtils.ProcessContract. Other loops resync stored positions with remote positions,
 * place, keep or cancel pre-open and pre-close resting orders according to each rule's settings
 * and status, and pull ploy-follow records from the server into local rules. DvgUpdate calls
 * UpdateDvg once per second; that call moves onto the UI thread and adds, updates or removes grid
 * rows by ID. FrmCoinsContract_Load must create the slot keys, each holding null, for distribution
 * and work to begin.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Entity;
using System.Collections;
using DataProcess;
using FuncUtility;
using System.Threading;

namespace IxriVex
{
    public partial class FrmCoinsContract
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of the form and by every thread
        /// started from it.
        /// </summary>
        private static readonly object lockHelper = new object();
        
        /// <summary>
        /// 批量平仓的规则ID
        /// </summary>
        public static string BatClosePositionIDS = "";

        /// <summary>
        /// 回测状态
        /// </summary>
        public static bool BackTestWorking = false;
        /// <summary>
        /// 回测索引文件，锁定时间段,键值为：回测日期20150409，时间数组BackTestPosition内序号
        /// </summary>
        public static Dictionary<string, System.Collections.ArrayList> BackTestDataIndex = new Dictionary<string, ArrayList>();

        /// <summary>
        /// 回测数据目录
        /// </summary>
        public static string BackTestDataFolder = "";
        /// <summary>
        /// 回测时间戳
        /// </summary>
        public static long BackTestStartTime = 946656000;

        /// <summary>
        /// 默认并发
        /// </summary>
        public static int MaxWorkThread = 1;

        /// <summary>
        /// 工作线程
        /// </summary>
        public static Dictionary<int, long[]> WorktThreadDict = new Dictionary<int, long[]>();

        #region 线程

        /// <summary>
        /// 工作线程
        /// </summary>
        /// <param name="windex"></param>
        private void WorkThread(object windex)
        {
            // The boxed slot key handed over by FrmCoinsContract_Load through
            // ParameterizedThreadStart. It is also this thread's key in WorktThreadDict, so it
            // must be unboxed as int to find the right slot.
            int index = (int)windex;
            // Logs the slot number once at start, which tells apart the otherwise identical worker
            // threads in the debug log.
            BaseProcess.DebugLog("高频合约工作线程【" + index + "】启动");
            // One CoinsContract accessor per worker, created once and reused on every pass of the
            // endless loop below.
            CoinsContract newCoinsContract = new CoinsContract();
            // The loop has no exit condition. The thread is started as a background thread, so it
            // ends with the process rather than through any flag.
            while (true)
            {
                try
                {
                    // While BaseProcess.IsCanUseSoft is false a pass does nothing except sleep, so
                    // the rules assigned to this slot are held until the flag turns true.
                    if (BaseProcess.IsCanUseSoft)
                    {
                        // The key exists once Load has added it, but its value starts as null and
                        // stays null until WorkThreadDist assigns IDs. A fresh worker therefore
                        // idles until the first distribution, which comes at least 2 s after the
                        // distributor starts.
                        if (WorktThreadDict.ContainsKey(index))
                        {
                            // The slot's array reference is read once for the pass. WorkThreadDist
                            // always stores a newly built array instead of editing one in place,
                            // so this local array keeps the same contents even if the slot is
                            // reassigned during the pass.
                            long[] ids = WorktThreadDict[index];
                            if (ids != null && ids.Length > 0)
                            {
                                // Builds the comma-separated ID list that GetEnableListByIDS
                                // expects. For ids {3, 7} the loop produces "3,7," and the
                                // trailing comma is then cut, leaving "3,7".
                                string idstr = "";
                                for (int i = 0; i < ids.Length; i++)
                                {
                                    idstr += ids[i] + ",";
                                }
                                // Drops only the final separator. With a non-empty ids array the
                                // result is never empty, so the check on the next test only
                                // matters for an empty list.
                                if (idstr.EndsWith(","))
                                    idstr = idstr.Substring(0, idstr.Length - 1);

                                if (idstr != "")
                                {
                                    // Only rules that are still enabled come back for these IDs. A
                                    // rule disabled after it was assigned drops out here on the
                                    // next pass, even before WorkThreadDist prunes it from the
                                    // slot.
                                    CoinsContractInfo[] cciitems = newCoinsContract.GetEnableListByIDS(idstr);
                                    // An empty result skips both processing and the cache save for
                                    // this pass.
                                    if (cciitems.Length > 0)
                                    {
                                        // Rules are processed one after another in the order the
                                        // query returned them. A slow rule delays every later rule
                                        // in the same slot, but not rules in other slots.
                                        for (int i = 0; i < cciitems.Length; i++)
                                        {
                                            // Each rule gets the current batch-close ID string and
                                            // the backtest flag. Both are static fields written
                                            // from the UI thread: btnClosePosition_Click resets
                                            // BatClosePositionIDS and btnBackTest_Click clears
                                            // BackTestWorking. Each call sees whatever values they
                                            // hold at that moment.
                                            RuleUtils.ProcessContract(cciitems[i], BatClosePositionIDS, BackTestWorking);
                                        }
                                        // Cached rule data is saved once, after every rule in the
                                        // slot has been processed, rather than after each rule. It
                                        // is saved only when at least one rule was returned.
                                        CoinsContract.SaveCachedData();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    // An exception ends only the current pass. It is written to error.log, and the
                    // loop resumes after the normal sleep. A failing rule therefore also skips the
                    // rules after it in this slot for that pass, but not on later passes.
                    BaseProcess.DebugLog("message:" + err.Message + ";trace:" + err.StackTrace, "error.log");
                }

                // During a backtest the worker sleeps 10 ms instead of 100 ms, so it can run up to
                // ten passes for each one in normal mode. The time spent processing adds to both
                // intervals.
                if (BackTestWorking)
                    Thread.Sleep(10);
                else
                    Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 分发
        /// </summary>
        private void WorkThreadDist()
        {
            
            // Waits 2 s before the first pass. FrmCoinsContract_Load starts this thread before it
            // adds the worker slots, and nothing is distributed while WorktThreadDict is empty
            // anyway.
            Thread.Sleep(2000);
            BaseProcess.DebugLog("高频合约工作线程维护启动");
            // One accessor is reused for the life of the distributor. Its GetEnableList result is
            // the only source that decides which IDs belong in slots.
            CoinsContract newCoinsContract = new CoinsContract();
            // Endless loop on a background thread with a 500 ms pause. Each pass first prunes,
            // then adds.
            while (true)
            {
                try
                {
                    // With no slots there is nowhere to put IDs. This is the state before Load has
                    // added the worker keys.
                    if (WorktThreadDict.Count > 0)
                    {
                        // The full enabled list is re-read every pass. IDs missing from it are
                        // removed from their slots, and IDs present in it but in no slot are added
                        // to one.
                        CoinsContractInfo[] cciitems = newCoinsContract.GetEnableList();
                        // Per-slot capacity is floor(rules / MaxWorkThread) + 1. With 12 enabled
                        // rules and 5 workers that is floor(2.4) + 1 = 3; with 10 rules it is
                        // floor(2) + 1 = 3; with 1 worker it is rules + 1. The combined capacity
                        // of all slots is therefore always larger than the number of rules. An
                        // empty list gives a capacity of 1.
                        int maxlen = Convert.ToInt32( Math.Floor((decimal)(cciitems.Length) / (decimal)(MaxWorkThread))) + 1;

                        // 移除已经不需要处理的
                        Dictionary<int, long[]> tmp = new Dictionary<int, long[]>();
                        // First phase, pruning. For each non-null slot, only the IDs still present
                        // in the enabled list are kept. A slot is marked for rewrite only when at
                        // least one of its IDs has gone, so unchanged slots keep their existing
                        // array.
                        foreach (KeyValuePair<int, long[]> kv in WorktThreadDict)
                        {
                            if (kv.Value != null)
                            {
                                long[] tmpIds = kv.Value;
                                // Surviving IDs are gathered in their original order, so pruning
                                // never reorders a worker's rules.
                                ArrayList x = new ArrayList();
                                bool needchange = false;
                                // Nested linear search over slot IDs and enabled rules. The cost
                                // per pass grows with the number of assigned IDs times the number
                                // of enabled rules.
                                for (int i = 0; i < tmpIds.Length; i++)
                                {
                                    bool found = false;
                                    for (int j = 0; j < cciitems.Length; j++)
                                    {
                                        if (tmpIds[i] == cciitems[j].ID)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (found)
                                    {
                                        x.Add(tmpIds[i]);
                                    }
                                    else
                                    {
                                        needchange = true;
                                    }
                                }

                                // The pruned array is staged in tmp instead of being written back
                                // at once, because assigning into WorktThreadDict while the
                                // foreach above enumerates it can invalidate that enumerator.
                                if (needchange)
                                {
                                    // ArrayList.ToArray(typeof(long)) yields a new long[]. A slot
                                    // that lost every ID becomes an empty array, not null, so it
                                    // still counts as a slot with 0 IDs.
                                    long[] aim = (long[])x.ToArray(typeof(long));
                                    tmp.Add(kv.Key, aim);
                                }
                            }
                        }
                        // Applies the pruned arrays after enumeration has finished. The
                        // ContainsKey check means this step can only replace existing slots, never
                        // create new ones.
                        if (tmp.Count > 0)
                        {
                            foreach (KeyValuePair<int, long[]> kv in tmp)
                            {
                                if (WorktThreadDict.ContainsKey(kv.Key))
                                {
                                    WorktThreadDict[kv.Key] = kv.Value;
                                }
                            }
                        }

                        // 增加未分配的

                        ArrayList uns = new ArrayList();
                        // Second phase. It collects enabled IDs that appear in no slot, such as
                        // rules enabled since the last pass.
                        for (int i = 0; i < cciitems.Length; i++)
                        {
                            bool found = false;
                            // The break leaves only the inner foreach, so the remaining slots are
                            // still scanned after a match. The outcome, found or not, is the same
                            // either way.
                            foreach (KeyValuePair<int, long[]> kv in WorktThreadDict)
                            {
                                if (kv.Value != null)
                                {
                                    long[] tmpids = kv.Value;
                                    foreach (long tmp2 in tmpids)
                                    {
                                        if (tmp2 == cciitems[i].ID)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                }
                            }


                            // Each ID is checked against all slots, so an ID already assigned
                            // anywhere is never added a second time.
                            if (!found)
                            {
                                uns.Add(cciitems[i].ID);
                            }
                        }
                        if (uns.Count > 0)
                        {
                            // Each unassigned ID is written straight into WorktThreadDict inside
                            // this loop, so every later ID in the list sees the updated slot
                            // lengths.
                            Dictionary<int, long[]> willAdd = new Dictionary<int, long[]>();
                            for (int i = 0; i < uns.Count; i++)
                            {
                                // Placement is first-fit in the dictionary's enumeration order. An
                                // ID goes to the first slot that is null or holds fewer than
                                // maxlen IDs. With 12 new rules and 5 empty slots this fills the
                                // slots 3, 3, 3, 3, 0, not 3, 3, 2, 2, 2.
                                long aimID = (long)uns[i];
                                // Starts at slot 0 as a fallback. Since the combined capacity
                                // exceeds the rule count and no ID is placed twice, some slot
                                // always has room, so the loop below normally overrides this
                                // value.
                                int aimdictIndex = 0;
                                foreach (KeyValuePair<int, long[]> kv in WorktThreadDict)
                                {
                                    if (kv.Value != null)
                                    {
                                        // A slot already holding maxlen or more IDs is passed
                                        // over. This can happen after the enabled count shrinks
                                        // and lowers maxlen; such a slot keeps its extra IDs until
                                        // they are pruned.
                                        if (kv.Value.Length < maxlen)
                                        {
                                            aimdictIndex = kv.Key;
                                            break;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // A null slot, never assigned since Load created it, is
                                        // taken at once, whatever the capacity.
                                        aimdictIndex = kv.Key;
                                        break;
                                    }
                                }
                                // The slot key came from the dictionary itself, or is the 0
                                // fallback, so this check only fails if slot 0 does not exist.
                                if (WorktThreadDict.ContainsKey(aimdictIndex))
                                {
                                    if (WorktThreadDict[aimdictIndex] == null) 
                                    {
                                        // A null slot becomes a one-element array holding the ID.
                                        long[] tmpIDS = new long[1];
                                        tmpIDS[0] = aimID;
                                        WorktThreadDict[aimdictIndex] = tmpIDS;
                                    }
                                    else
                                    {
                                        // An existing slot is copied into an ArrayList, the ID is
                                        // appended, and a new long[] is stored. A worker that
                                        // already read the old array keeps that array's contents
                                        // unchanged.
                                        long[] tmpIDS = WorktThreadDict[aimdictIndex];
                                        ArrayList newvalue = new ArrayList();
                                        for (int k = 0; k < tmpIDS.Length; k++)
                                        {
                                            newvalue.Add(tmpIDS[k]);
                                        }
                                        newvalue.Add(aimID);

                                        WorktThreadDict[aimdictIndex] = (long[])newvalue.ToArray(typeof(long));
                                    }
                                }
                            }
                        }
                    }
                    
                    
                }
                catch (Exception err)
                {
                    // As in WorkThread, an exception abandons only the current pass and is logged
                    // to error.log.
                    BaseProcess.DebugLog("message:" + err.Message + ";trace:" + err.StackTrace, "error.log");
                }
                // Redistribution runs every 500 ms. A newly enabled rule reaches a worker within
                // about half a second plus that worker's own 100 ms polling interval.
                Thread.Sleep(500);
            }
        }
        

        /// <summary>
        /// Pulls ploy-follow records from the server and pushes each ploy's template settings into
        /// every local rule bound to that PloyID. It also applies the record's direction filter and
        /// disables deleted ploys. Each cycle waits 120 s before and 120 s after the query, so the
        /// server is asked about every four minutes. Nothing is requested during the first two
        /// minutes after this method begins.
        /// </summary>
        private void QueryPloyFollow()
        {
            CoinsPrice newCoinsPrice = new CoinsPrice();
            while (true)
            {
                // The first wait comes before any work, which gives other startup steps time to
                // connect to the server before the first query.
                Thread.Sleep(120000);
                // 查查策略跟随的
                if (BaseProcess.ServerConnected)
                {
                    // A single try covers the whole cycle. Any exception, including one from a
                    // malformed record, abandons the remaining records until the next cycle, and
                    // writes to the default debug log rather than error.log.
                    try
                    {
                        // Both the token string and the machine code must be non-empty before a
                        // request is made; otherwise the cycle is skipped without a log entry.
                        SoftBindInfo bindinfo = BaseProcess.GetAccessToken();
                        if (bindinfo.TokenString != "" && bindinfo.MachineCode != "")
                        {
                            // A GET URL on BaseProcess.BaseDomain carrying the access token and
                            // the current Unix timestamp from Utils.Unix_TimeStamp.
                            string http_url = BaseProcess.BaseDomain + "/m/data/GetPloyFollowRecord.aspx?token=" + bindinfo.TokenString + "&time=" + Utils.Unix_TimeStamp(DateTime.UtcNow);
                            string reqResult = HttpWebRequestUtils.Request(http_url, "GET", "", System.Text.Encoding.UTF8);
                            // A null or empty response skips the cycle; stored rules are left
                            // untouched.
                            if (reqResult != null && reqResult != "")
                            {
                                // Parsed with Newtonsoft's JObject. A response that is not a JSON
                                // object throws here and ends up in the catch.
                                Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(reqResult);
                                // Only a response whose "ret" field reads "0" is applied. If "ret"
                                // is missing, the ToString call throws and the cycle is logged and
                                // skipped.
                                if (json["ret"].ToString() == "0")
                                {
                                    CoinsContract newCoinsContract = new CoinsContract();
                                    // Collects single-quoted PloyIDs, for example "'12','15'", for
                                    // the DisablePloyFollowByPloyIDS call made after all records
                                    // have been processed.
                                    string enableIDS = "";

                                    // Each child of "list" is one ploy record. A missing "list"
                                    // throws and abandons the cycle.
                                    foreach (Newtonsoft.Json.Linq.JToken node in json["list"].Children())
                                    {

                                        // Every field is read through node[key].ToString() before
                                        // conversion, so a record missing any of these seven keys
                                        // throws and ends processing of the rest of the list for
                                        // this cycle.
                                        long PloyID = Utils.GetLong(node["PloyID"].ToString());
                                        string PloyName = Utils.SafeString(node["PloyName"].ToString());
                                        string EqualCoin = Utils.SafeString(node["EqualCoin"].ToString());
                                        string CoinList = Utils.SafeString(node["CoinList"].ToString());
                                        string PloyJson = Utils.SafeString(node["PloyJson"].ToString());
                                        int PloyType = Utils.GetInt(node["PloyType"].ToString());
                                        int IsDelete = Utils.GetInt(node["IsDelete"].ToString());


                                        // MaxJsonLength is raised to Int32.MaxValue so that a
                                        // large PloyJson template does not run into
                                        // JavaScriptSerializer's default length limit.
                                        System.Web.Script.Serialization.JavaScriptSerializer ser = new System.Web.Script.Serialization.JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
                                        // The record's PloyJson is deserialized into a
                                        // CoinsContractTemplateInfo. Its fields are the values
                                        // copied into every rule that follows this PloyID.
                                        CoinsContractTemplateInfo cti = (CoinsContractTemplateInfo)ser.Deserialize(PloyJson, typeof(CoinsContractTemplateInfo));

                                        // The template's own leverage decides eligibility. The
                                        // rule's LeverageType is never copied from it below.
                                        int LeverageType = cti.LeverageType;

                                        // Only records with a positive PloyID, PloyType 1 and a
                                        // template LeverageType above 0 are handled. Any other
                                        // record is neither applied, nor disabled, nor added to
                                        // enableIDS.
                                        if (PloyID > 0 && PloyType == 1 && LeverageType > 0)
                                        {

                                            // Every qualifying PloyID, deleted or not, goes into
                                            // the list, so the final call receives every PloyID
                                            // this response reported as eligible.
                                            enableIDS += "'" + PloyID + "',";

                                            // IsDelete 0 syncs the bound rules. Any other value
                                            // calls DisablePloyFollow for this PloyID instead.
                                            if (IsDelete == 0)
                                            {

                                                // Every local rule bound to this PloyID is visited,
                                                // whatever its status or direction.
                                                CoinsContractInfo[] aims = newCoinsContract.GetListByPloyID(PloyID.ToString());
                                                for (int i = 0; i < aims.Length; i++)
                                                {

                                                    // IsEqual decides whether the rule differs from the
                                                    // template. Only then are values copied and Update
                                                    // called, so rules that already match cost no write.
                                                    if (!newCoinsContract.IsEqual(cti, aims[i]))
                                                    {
                                                        // Amount-like settings are scaled by the ratio of
                                                        // the rule's own OpenAmt to the template's. For
                                                        // example, rule 200 and template 100 give rate 2, so
                                                        // a template MaxReinforceAmount of 500 becomes 1000.
                                                        // A template OpenAmt of 0 makes this decimal
                                                        // division throw, which ends the cycle in the catch.
                                                        decimal rate = aims[i].OpenAmt / cti.OpenAmt;

                                                        // OpenAmt and LeverageType are not in this copy
                                                        // list, so every follower keeps its own size and
                                                        // leverage. The rate therefore stays based on the
                                                        // follower's own size at the next sync.
                                                        aims[i].OpenDirect = cti.OpenDirect;
                                                        aims[i].OpenTimeLimit = cti.OpenTimeLimit;
                                                        aims[i].OpenPercentLimit = cti.OpenPercentLimit;
                                                        aims[i].OpenPercentBack = cti.OpenPercentBack;
                                                        aims[i].ClosePercentLimit = cti.ClosePercentLimit;
                                                        aims[i].ClosePercentBack = cti.ClosePercentBack;
                                                        aims[i].MaxReinforceAmount = cti.MaxReinforceAmount * rate;
                                                        aims[i].ReinforceFeeType = cti.ReinforceFeeType;
                                                        aims[i].ReinforceRate = cti.ReinforceRate;
                                                        aims[i].ReinforcePercent = cti.ReinforcePercent;
                                                        aims[i].ReinforcePercentBack = cti.ReinforcePercentBack;
                                                        aims[i].ReinforceType = cti.ReinforceType;
                                                        aims[i].KlineType = cti.KlineType;
                                                        aims[i].DropPercent = cti.DropPercent;
                                                        aims[i].AmendPercentBack = cti.AmendPercentBack;
                                                        aims[i].CancelExpireLen = cti.CancelExpireLen;
                                                        // DropAmt, PreClosePositionAmt and
                                                        // ChangeLeverageLoss are scaled by rate like
                                                        // MaxReinforceAmount. Percentages, flags, types and
                                                        // time limits are copied unscaled.
                                                        aims[i].DropAmt = cti.DropAmt * rate;
                                                        aims[i].StopOpen = cti.StopOpen;
                                                        aims[i].PreClosePositionAmt = cti.PreClosePositionAmt * rate;
                                                        aims[i].ChangeLeverageLoss = cti.ChangeLeverageLoss * rate;
                                                        aims[i].EnablePreOpen = cti.EnablePreOpen;
                                                        aims[i].PreOpenPriceDiff = cti.PreOpenPriceDiff;
                                                        aims[i].EnablePreClose = cti.EnablePreClose;
                                                        aims[i].PreClosePriceDiff = cti.PreClosePriceDiff;
                                                        aims[i].LoopStop = cti.LoopStop;

                                                        // ReinforceConfigJson is copied as an opaque string,
                                                        // so nothing inside it is scaled by rate.
                                                        aims[i].ReinforceConfigJson = cti.ReinforceConfigJson;
                                                        aims[i].MarketOrderEnabled = cti.MarketOrderEnabled;
                                                        aims[i].StopOpenTimeAfterLoss = cti.StopOpenTimeAfterLoss;
                                                        aims[i].IndicatorName = cti.IndicatorName;
                                                        aims[i].IndicatorKline = cti.IndicatorKline;
                                                        aims[i].OrderPriceFloat = cti.OrderPriceFloat;
                                                        aims[i].OpenGridPosition = cti.OpenGridPosition;
                                                        aims[i].RevTrendAmtRate = cti.RevTrendAmtRate;


                                                        // Persists the edited object. The CoinList branches
                                                        // below can still change LoopStop or Status on the
                                                        // stored record afterwards through SetLoopStop and
                                                        // SetStatus.
                                                        newCoinsContract.Update(aims[i]);
                                                    }
                                                    // CoinList "0" or empty means no direction filter,
                                                    // and only LoopStop is synced. A rule that differed
                                                    // already received cti.LoopStop above, so this
                                                    // comparison fires only for rules that IsEqual
                                                    // reported as equal while their LoopStop still
                                                    // differs.
                                                    if (CoinList == "0" || CoinList == "")
                                                    {
                                                        if (aims[i].LoopStop != cti.LoopStop)
                                                        {
                                                            // LoopStop is written on its own, without a full
                                                            // Update.
                                                            newCoinsContract.SetLoopStop(aims[i].ID, (int)cti.LoopStop);
                                                        }
                                                    }

                                                    // 只买
                                                    if (CoinList == "1")
                                                    {
                                                        // CoinList "1" treats rules by OpenType. OpenType 0
                                                        // rules in Status 0 get LoopStop synced.
                                                        if (aims[i].Status == 0 && aims[i].OpenType == 0)
                                                        {
                                                            if (aims[i].LoopStop != cti.LoopStop)
                                                            {
                                                                newCoinsContract.SetLoopStop(aims[i].ID, (int)cti.LoopStop);
                                                            }
                                                        }
                                                        // OpenType 1 rules that are not in Status 0 are
                                                        // stopped: a rule in Status 1 is set back to Status
                                                        // 0, and any other non-zero status gets LoopStop 1
                                                        // rather than a status change.
                                                        if (aims[i].Status != 0 && aims[i].OpenType == 1)
                                                        {
                                                            if (aims[i].Status == 1)
                                                            {
                                                                newCoinsContract.SetStatus(aims[i].ID, 0);
                                                            }
                                                            else
                                                            {
                                                                newCoinsContract.SetLoopStop(aims[i].ID, 1);
                                                            }
                                                        }
                                                    }
                                                    // 只卖
                                                    if (CoinList == "2")
                                                    {
                                                        // CoinList "2" mirrors the "1" case with OpenType 0
                                                        // and 1 swapped. OpenType 1 rules in Status 0 get
                                                        // LoopStop synced, and OpenType 0 rules in a
                                                        // non-zero status are stopped.
                                                        if (aims[i].Status == 0 && aims[i].OpenType == 1)
                                                        {
                                                            if (aims[i].LoopStop != cti.LoopStop)
                                                            {
                                                                newCoinsContract.SetLoopStop(aims[i].ID, (int)cti.LoopStop);
                                                            }
                                                        }
                                                        if (aims[i].Status != 0 && aims[i].OpenType == 0)
                                                        {
                                                            if (aims[i].Status == 1)
                                                            {
                                                                newCoinsContract.SetStatus(aims[i].ID, 0);
                                                            }
                                                            else
                                                            {
                                                                newCoinsContract.SetLoopStop(aims[i].ID, 1);
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // A record flagged IsDelete does not touch its rules
                                                // field by field; the whole PloyID goes through
                                                // DisablePloyFollow.
                                                newCoinsContract.DisablePloyFollow(PloyID.ToString());
                                            }
                                        }

                                    }

                                    // Removes only the final comma so that the list can be used as
                                    // a comma-separated sequence of quoted IDs.
                                    if (enableIDS.EndsWith(","))
                                    {
                                        enableIDS = enableIDS.Substring(0, enableIDS.Length - 1);
                                    }
                                    // When no record qualified, for instance with an empty list,
                                    // this call is skipped, so nothing is disabled by ID in that
                                    // cycle.
                                    if (enableIDS != "")
                                    {
                                        newCoinsContract.DisablePloyFollowByPloyIDS(enableIDS);
                                    }

                                }
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        // Errors from this loop go to the default debug log, unlike the other
                        // loops, which write to error.log.
                        BaseProcess.DebugLog("Message:" + err.Message + ";trace:" + err.StackTrace);
                    }
                }
                // The second two-minute wait, after the cycle. Together with the first one, cycles
                // are about four minutes apart.
                Thread.Sleep(120000);
            }
        }

        /// <summary>
        /// 清理预挂单
        /// </summary>
        private void ClearPreOrder()
        {
            
            // Every 180 s, cancels the direction-matching pre-open and pre-close orders of enabled
            // rules that are in Status 0 and have either feature enabled. QueryPreOrder places and
            // maintains such orders only for rules in Status 3.
            CoinsContract newCoinsContract = new CoinsContract();
            CoinsAccount newCoinsAccount = new CoinsAccount();
            while (true)
            {
                try
                {
                    // Enabled rules are re-read every cycle, so a rule that has just dropped to
                    // Status 0 has its orders cleared within one 180 s interval.
                    CoinsContractInfo[] cciitems = newCoinsContract.GetEnableList();
                    if (cciitems.Length > 0)
                    {
                        for (int i = 0; i < cciitems.Length; i++)
                        {
                            // Only Status 0 rules are cleared. Rules in any other status are left
                            // to QueryPreOrder or skipped.
                            if (cciitems[i].Status == 0)
                            {
                                // Rules with neither pre-open nor pre-close enabled are skipped
                                // without a remote query.
                                if (cciitems[i].EnablePreOpen == 1 || cciitems[i].EnablePreClose == 1)
                                {
                                    bool remoteProblem = false;
                                    // Looks up the rule's account. An ID of 0 or less means no
                                    // account was found, and the rule is skipped.
                                    CoinsAccountInfo ccai = newCoinsAccount.GetItem(cciitems[i].AccountID);
                                    if (ccai.ID > 0)
                                    {
                                        // GetPreOrder sets remoteProblem when the remote query
                                        // fails. In that case nothing is cancelled for this rule
                                        // in this cycle.
                                        ContractPreOrderInfo[] cpois = RuleUtils.GetPreOrder(ccai, cciitems[i], ref remoteProblem);
                                        if (remoteProblem == false)
                                        {
                                            ArrayList tmpCpois = new ArrayList();
                                            ArrayList tmpCpcis = new ArrayList();
                                            for (int j = 0; j < cpois.Length; j++)
                                            {
                                                // Orders are split by the rule's OpenType. For
                                                // OpenType 0, OrderType 1 is the pre-open order and
                                                // 3 the pre-close order; for OpenType 1 they are 2
                                                // and 4. These are the same codes QueryPreOrder
                                                // passes to PlaceContract. Orders of other types are
                                                // left alone.
                                                if (cciitems[i].OpenType == 0)
                                                {
                                                    if (cpois[j].OrderType == 1)
                                                    {
                                                        tmpCpois.Add(cpois[j]);
                                                    }
                                                    if (cpois[j].OrderType == 3)
                                                    {
                                                        tmpCpcis.Add(cpois[j]);
                                                    }
                                                }
                                                if (cciitems[i].OpenType == 1)
                                                {
                                                    if (cpois[j].OrderType == 2)
                                                    {
                                                        tmpCpois.Add(cpois[j]);
                                                    }
                                                    if (cpois[j].OrderType == 4)
                                                    {
                                                        tmpCpcis.Add(cpois[j]);
                                                    }
                                                }
                                            }
                                            // ArrayList.ToArray(typeof(...)) turns the filtered
                                            // lists into typed arrays for the cancel loops.
                                            ContractPreOrderInfo[] newCpois = (ContractPreOrderInfo[])tmpCpois.ToArray(typeof(ContractPreOrderInfo));
                                            ContractPreOrderInfo[] newCpcis = (ContractPreOrderInfo[])tmpCpcis.ToArray(typeof(ContractPreOrderInfo));

                                            // Every matching order is cancelled, with no
                                            // newCoinsRecord.IsExisted check unlike QueryPreOrder,
                                            // and with a 100 ms pause after each request. A rule
                                            // with n such orders therefore spends about n × 100 ms
                                            // here.
                                            for (int j = 0; j < newCpois.Length; j++)
                                            {
                                                RuleUtils.CancelContractOrder(cciitems[i], ccai, newCpois[j].OrderID);
                                                Thread.Sleep(100);
                                            }
                                            for (int j = 0; j < newCpcis.Length; j++)
                                            {
                                                RuleUtils.CancelContractOrder(cciitems[i], ccai, newCpcis[j].OrderID);
                                                Thread.Sleep(100);
                                            }
                                        }
                                    }
                                }
                            }
                            
                        }
                    }
                }
                catch (Exception err)
                {
                    // An exception abandons the rest of the cycle, including the remaining rules,
                    // and is logged to error.log.
                    BaseProcess.DebugLog("message:" + err.Message + ";trace:" + err.StackTrace, "error.log");
                }

                // Three minutes between cycles, counted from the end of the previous cycle.
                Thread.Sleep(180000);
            }
        }

        /// <summary>
        /// 查询挂单
        /// </summary>
        private void QueryPreOrder()
        {
            // Every 40 s, reconciles the resting pre-open and pre-close orders of enabled Status 3
            // rules with what each rule should have at this moment. It cancels stray orders,
            // places a missing one, and stores the current order data with SetPreOpenData or
            // SetPreCloseData.
            BaseProcess.DebugLog("同步合约预挂单线程启动");
            // The four accessors are created once and reused across all cycles.
            CoinsContract newCoinsContract = new CoinsContract();
            CoinsAccount newCoinsAccount = new CoinsAccount();
            CoinsPrice newCoinsPrice = new CoinsPrice();
            CoinsRecord newCoinsRecord = new CoinsRecord();
            while (true)
            {
                try
                {
                    CoinsContractInfo[] cciitems = newCoinsContract.GetEnableList();
                    if (cciitems.Length > 0)
                    {
                        for (int i = 0; i < cciitems.Length; i++)
                        {
                            // Only Status 3 rules are maintained here. ClearPreOrder handles
                            // Status 0, and every other status is skipped by both loops.
                            if (cciitems[i].Status == 3)
                            {
                                // A rule with neither pre-open nor pre-close enabled gets no
                                // remote query.
                                if (cciitems[i].EnablePreOpen == 1 || cciitems[i].EnablePreClose == 1)
                                {
                                    bool remoteProblem = false;
                                    // The account lookup must succeed (ID > 0) before anything is
                                    // queried.
                                    CoinsAccountInfo ccai = newCoinsAccount.GetItem(cciitems[i].AccountID);
                                    if (ccai.ID > 0)
                                    {
                                        // As in ClearPreOrder, a failed remote query leaves this
                                        // rule's orders untouched for the cycle, so no cancel or
                                        // placement is based on an incomplete list.
                                        ContractPreOrderInfo[] cpois = RuleUtils.GetPreOrder(ccai, cciitems[i], ref remoteProblem);
                                        if (remoteProblem == false)
                                        {
                                            ArrayList tmpCpois = new ArrayList();
                                            ArrayList tmpCpcis = new ArrayList();
                                            // Same split as in ClearPreOrder: newCpois holds this
                                            // rule's pre-open orders and newCpcis its pre-close
                                            // orders, chosen by OpenType and OrderType.
                                            for (int j = 0; j < cpois.Length; j++)
                                            {
                                                if (cciitems[i].OpenType == 0)
                                                {
                                                    if (cpois[j].OrderType == 1)
                                                    {
                                                        tmpCpois.Add(cpois[j]);
                                                    }
                                                    if (cpois[j].OrderType == 3)
                                                    {
                                                        tmpCpcis.Add(cpois[j]);
                                                    }
                                                }
                                                if (cciitems[i].OpenType == 1)
                                                {
                                                    if (cpois[j].OrderType == 2)
                                                    {
                                                        tmpCpois.Add(cpois[j]);
                                                    }
                                                    if (cpois[j].OrderType == 4)
                                                    {
                                                        tmpCpcis.Add(cpois[j]);
                                                    }
                                                }
                                            }
                                            ContractPreOrderInfo[] newCpois = (ContractPreOrderInfo[])tmpCpois.ToArray(typeof(ContractPreOrderInfo));
                                            ContractPreOrderInfo[] newCpcis = (ContractPreOrderInfo[])tmpCpcis.ToArray(typeof(ContractPreOrderInfo));

                                            // 检查开仓预挂单
                                            if (cciitems[i].EnablePreOpen == 1)
                                            {
                                                // A PreOpenPriceDiff of 0 or less goes to the else
                                                // branch, which cancels every pre-open order that
                                                // CoinsRecord does not already know.
                                                if (cciitems[i].PreOpenPriceDiff > 0)
                                                {
                                                    // A pre-open order needs an existing position. Both
                                                    // the average PositionPrice and the contract count
                                                    // CoinsAmt must be positive; otherwise this branch
                                                    // neither places nor cancels anything, and existing
                                                    // orders stay.
                                                    if (cciitems[i].PositionPrice > 0 && cciitems[i].CoinsAmt > 0)
                                                    {
                                                        decimal addPrice = 0;
                                                        int addAmount = 0;

                                                        int PriceStep = 0;

                                                        // Price metadata for the rule's exchange, coin and
                                                        // quote coin. When no record is found, addPrice
                                                        // stays 0 and nothing is placed.
                                                        CoinsPriceInfo ccpi = newCoinsPrice.GetItem(cciitems[i].ApiCode, cciitems[i].CoinsName, cciitems[i].EqualCoinName);
                                                        if (ccpi.ID > 0)
                                                        {
                                                            // A PriceStep of 0 or less is treated as 1, which
                                                            // keeps the division and multiplication below
                                                            // defined.
                                                            int btick = ccpi.PriceStep;
                                                            if (btick <= 0)
                                                                btick = 1;
                                                            if (cciitems[i].OpenType == 0)
                                                            {
                                                                // For OpenType 0 the order is priced below the
                                                                // average; for OpenType 1 above it. The price is
                                                                // divided by the step, rounded by RoundDecimalDrop
                                                                // to PricePrecision decimals, and multiplied back by
                                                                // the step. Example: PositionPrice 100,
                                                                // PreOpenPriceDiff 2, step 1 gives 100 × 0.98 = 98
                                                                // for OpenType 0 and 102 for OpenType 1, before
                                                                // rounding.
                                                                addPrice = Utils.RoundDecimalDrop(cciitems[i].PositionPrice * (Convert.ToDecimal(1) - cciitems[i].PreOpenPriceDiff / 100) / Convert.ToDecimal(btick), ccpi.PricePrecision) * Convert.ToDecimal(btick);
                                                            }
                                                            else
                                                            {
                                                                addPrice = Utils.RoundDecimalDrop(cciitems[i].PositionPrice * (Convert.ToDecimal(1) + cciitems[i].PreOpenPriceDiff / 100) / Convert.ToDecimal(btick), ccpi.PricePrecision) * Convert.ToDecimal(btick);
                                                            }
                                                            // The size comes from the rule's last reinforce
                                                            // config: CoinsAmt × ReinforceRate / 100, rounded by
                                                            // RoundDecimalDrop to 0 decimals. For example, 10
                                                            // contracts at ReinforceRate 50 give 5. When there
                                                            // is no config, or its ReinforcePercent is not
                                                            // positive, the size stays 0 and nothing is placed.
                                                            CoinReinforceInfo ccri = RuleUtils.GetContractReinforceLastConfig(cciitems[i]);
                                                            if (ccri != null && ccri.ReinforcePercent > 0)
                                                            {
                                                                addAmount = Convert.ToInt32(Utils.RoundDecimalDrop(cciitems[i].CoinsAmt * (ccri.ReinforceRate / 100), 0));
                                                            }
                                                        }

                                                        // Both price and size must be positive. If either is
                                                        // missing, existing pre-open orders are left
                                                        // untouched, unlike the PreOpenPriceDiff ≤ 0 case.
                                                        if (addPrice > 0 && addAmount > 0)
                                                        {
                                                            bool found = false;
                                                            ContractPreOrderInfo tmp = null;
                                                            ArrayList normalFoundMore = new ArrayList();

                                                            // Scans existing pre-open orders. Orders matching
                                                            // both price and TicketAmt exactly are gathered in
                                                            // normalFoundMore. Any other order is cancelled,
                                                            // with a 100 ms pause, unless CoinsRecord already
                                                            // holds its OrderID under this ApiCode, in which
                                                            // case it is left in place.
                                                            for (int j = 0; j < newCpois.Length; j++)
                                                            {
                                                                if (newCpois[j].OrderPrice == addPrice && newCpois[j].TicketAmt == addAmount)
                                                                {
                                                                    found = true;
                                                                    tmp = newCpois[j];
                                                                    normalFoundMore.Add(tmp);
                                                                }
                                                                else
                                                                {
                                                                    if (newCoinsRecord.IsExisted(cciitems[i].ApiCode, newCpois[j].OrderID) == false)
                                                                    {
                                                                        RuleUtils.CancelContractOrder(cciitems[i], ccai, newCpois[j].OrderID);
                                                                        Thread.Sleep(100);
                                                                    }
                                                                }
                                                            }
                                                            // No order matches the wanted price and size, so one
                                                            // is placed, but only after a fresh remote check.
                                                            if (found == false)
                                                            {

                                                                // opentype is 1 for OpenType 0 and 2 for OpenType 1,
                                                                // the same codes used to pick pre-open orders out of
                                                                // the remote list.
                                                                int opentype = 1;
                                                                if (cciitems[i].OpenType == 0)
                                                                {
                                                                    opentype = 1;
                                                                }
                                                                else
                                                                {
                                                                    opentype = 2;
                                                                }

                                                                bool ret = false;
                                                                string aimOrder = "";
                                                                // 向远端确认一次，确保没有同步问题
                                                                bool needOpen = true;
                                                                bool remoteProblem2 = false;
                                                                // Remote positions are fetched again right before
                                                                // placing. Placement goes ahead only if this query
                                                                // succeeds, a position with the same account, coin,
                                                                // quote coin and OpenType exists, and that position
                                                                // agrees with the local rule within 0.5% on price
                                                                // and exactly on InstrumentID and CoinsAmt.
                                                                CoinsContractInfo[] positions = RuleUtils.GetRemotePositions(ccai, ref remoteProblem2);
                                                                if (remoteProblem2)
                                                                {
                                                                    // If the remote query fails, nothing is placed in
                                                                    // this cycle; the next 40 s cycle tries again.
                                                                    needOpen = false;
                                                                }
                                                                else
                                                                {

                                                                    CoinsContractInfo tmp2 = null;
                                                                    for (int i2 = 0; i2 < positions.Length; i2++)
                                                                    {
                                                                        // The first remote position matching all four keys
                                                                        // is used, and later matches are ignored.
                                                                        if (cciitems[i].AccountID == positions[i2].AccountID
                                                                        && cciitems[i].CoinsName == positions[i2].CoinsName
                                                                        && cciitems[i].EqualCoinName == positions[i2].EqualCoinName
                                                                        && cciitems[i].OpenType == positions[i2].OpenType)
                                                                        {
                                                                            tmp2 = positions[i2];
                                                                            break;
                                                                        }
                                                                    }
                                                                    if (tmp2 != null)
                                                                    {
                                                                        decimal diffper2 = Convert.ToDecimal(0);
                                                                        if (tmp2.PositionPrice > 0)
                                                                        {
                                                                            // Relative price gap against the local average.
                                                                            // Remote 100.6 against local 100 gives 0.006, which
                                                                            // exceeds the 0.005 limit, so nothing is placed. A
                                                                            // non-positive remote price leaves the gap at 0, and
                                                                            // only InstrumentID and CoinsAmt decide.
                                                                            diffper2 = (tmp2.PositionPrice - cciitems[i].PositionPrice) / cciitems[i].PositionPrice;
                                                                        }
                                                                        // Takes the absolute value, so a remote price below
                                                                        // or above the local one counts the same.
                                                                        if (diffper2 < 0)
                                                                        {
                                                                            diffper2 = Convert.ToDecimal(0) - diffper2;
                                                                        }

                                                                        if (diffper2 > Convert.ToDecimal(0.005) || tmp2.InstrumentID != cciitems[i].InstrumentID || tmp2.CoinsAmt != cciitems[i].CoinsAmt)
                                                                        {
                                                                            needOpen = false;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // No matching remote position at all also blocks
                                                                        // placement, because the local rule's position could
                                                                        // not be confirmed.
                                                                        needOpen = false;
                                                                    }
                                                                }



                                                                // Dispatches on ApiCode. Each branch calls its own
                                                                // PlaceContract; an ApiCode matched by no branch
                                                                // leaves ret false, so nothing is stored.
                                                                if (needOpen)
                                                                {
                                                                    // The quantity is MinAmt × addAmount / addPrice,
                                                                    // unrounded. For example, MinAmt 100 with 5
                                                                    // contracts at price 50 gives 10. new_amount,
                                                                    // new_price and new_tick go in by ref, and their
                                                                    // returned values are used for aimOrder.
                                                                    if (cciitems[i].ApiCode == "okc")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = 0;
                                                                        okc_addAmt = ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice;

                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        // Besides the order data, PlaceContract receives the
                                                                        // rule's LeverageType and the account's API
                                                                        // credentials. Its bool result decides whether
                                                                        // anything is stored.
                                                                        ret = OKCUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);
                                                                        // aimOrder records the returned price, the tick
                                                                        // count, the error text and opentype,
                                                                        // comma-separated, in that order.
                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }

                                                                    // The quantity depends on the price record. When its
                                                                    // coin equals its settle coin, or the settle coin is
                                                                    // empty, it is MinAmt × addAmount / addPrice;
                                                                    // otherwise MinAmt × addAmount × addPrice. Both are
                                                                    // rounded by RoundDecimalDrop to 8 decimals. For
                                                                    // example, MinAmt 0.01 with 5 contracts at price 50
                                                                    // gives 0.001 in the first case and 2.5 in the
                                                                    // second.
                                                                    if (cciitems[i].ApiCode == "oku")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = 0;
                                                                        if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                        }
                                                                        else
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                        }
                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        ret = OKUUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);
                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }

                                                                    // Same unrounded quantity as the okc branch.
                                                                    if (cciitems[i].ApiCode == "oks")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = 0;
                                                                        okc_addAmt = ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice;

                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        ret = OKSUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);
                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }

                                                                    // Same two-way quantity rule as the oku branch,
                                                                    // rounded to 8 decimals.
                                                                    if (cciitems[i].ApiCode == "okp")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = 0;
                                                                        if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                        }
                                                                        else
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                        }
                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        ret = OKPUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }

                                                                    // Same two-way quantity rule as the oku branch.
                                                                    if (cciitems[i].ApiCode == "bgu")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = 0;
                                                                        if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                        }
                                                                        else
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                        }
                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        ret = BGUUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }

                                                                    // Unrounded MinAmt × addAmount / addPrice, as in the
                                                                    // okc branch.
                                                                    if (cciitems[i].ApiCode == "bgs")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice;
                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        ret = BGSUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }
                                                                    // Same quantity as the okc branch. This
                                                                    // PlaceContract also takes ccai.PrivateKey, in
                                                                    // addition to the key, secret and public key the
                                                                    // other branches pass.
                                                                    if (cciitems[i].ApiCode == "hbc")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice;
                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        ret = HBCUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, ccai.PrivateKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }
                                                                    // Like the hbc branch, including the extra
                                                                    // PrivateKey argument.
                                                                    if (cciitems[i].ApiCode == "hbs")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice;
                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        ret = HBSUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, ccai.PrivateKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }
                                                                    // Same two-way quantity rule as the oku branch.
                                                                    if (cciitems[i].ApiCode == "bmc")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = 0;
                                                                        if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                        }
                                                                        else
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                        }
                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        ret = BMCUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }
                                                                    // Same two-way quantity rule as the oku branch.
                                                                    if (cciitems[i].ApiCode == "fmc")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = 0;
                                                                        if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                        }
                                                                        else
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                        }
                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        ret = FMCUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }
                                                                    // Same two-way quantity rule as the oku branch.
                                                                    if (cciitems[i].ApiCode == "bac")
                                                                    {
                                                                        string order_id = "";
                                                                        decimal okc_addAmt = 0;
                                                                        if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                        }
                                                                        else
                                                                        {
                                                                            okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                        }
                                                                        decimal new_amount = okc_addAmt;
                                                                        decimal new_price = addPrice;
                                                                        string error = "";
                                                                        decimal new_tick = Convert.ToDecimal(addAmount);

                                                                        ret = BACUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                        aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                                    }

                                                                    // Only a successful placement with a non-empty
                                                                    // aimOrder updates the stored pre-open data; a
                                                                    // failed placement leaves the previous value.
                                                                    if (ret && aimOrder != null && aimOrder != "")
                                                                    {
                                                                        newCoinsContract.SetPreOpenData(cciitems[i].ID, aimOrder);
                                                                    }
                                                                }

                                                            }
                                                            else if (tmp != null)
                                                            {
                                                                // Several identical orders exist. The last one found
                                                                // is kept, and each earlier one is cancelled unless
                                                                // CoinsRecord already knows its OrderID.
                                                                if (normalFoundMore.Count > 1)
                                                                {
                                                                    tmp = (ContractPreOrderInfo)normalFoundMore[normalFoundMore.Count - 1];
                                                                    for (int k = 0; k < normalFoundMore.Count - 1; k++)
                                                                    {
                                                                        ContractPreOrderInfo tmpk = (ContractPreOrderInfo)normalFoundMore[k];
                                                                        if (newCoinsRecord.IsExisted(cciitems[i].ApiCode, tmpk.OrderID) == false)
                                                                        {
                                                                            RuleUtils.CancelContractOrder(cciitems[i], ccai, tmpk.OrderID);
                                                                            Thread.Sleep(100);
                                                                        }
                                                                    }
                                                                }
                                                                // The kept order's price, TicketAmt, OrderID and
                                                                // OrderType are stored, so the stored pre-open data
                                                                // follows the remote order even in cycles where
                                                                // nothing was placed.
                                                                string aimOrder = tmp.OrderPrice + "," + tmp.TicketAmt + "," + tmp.OrderID + "," + tmp.OrderType;
                                                                if (aimOrder != null && aimOrder != "")
                                                                {
                                                                    newCoinsContract.SetPreOpenData(cciitems[i].ID, aimOrder);
                                                                }
                                                            }

                                                        }
                                                    }


                                                }
                                                else
                                                {
                                                    // PreOpenPriceDiff is 0 or less, so every pre-open
                                                    // order that CoinsRecord does not know is cancelled,
                                                    // with a 100 ms pause after each request.
                                                    for (int j = 0; j < newCpois.Length; j++)
                                                    {
                                                        if (newCoinsRecord.IsExisted(cciitems[i].ApiCode, newCpois[j].OrderID) == false)
                                                        {
                                                            RuleUtils.CancelContractOrder(cciitems[i], ccai, newCpois[j].OrderID);
                                                            Thread.Sleep(100);
                                                        }
                                                    }
                                                }
                                            }


                                            // 检查平仓预挂单
                                            if (cciitems[i].EnablePreClose == 1)
                                            {
                                                // A pre-close order needs a position and an
                                                // InvestAmt of at least PreClosePositionAmt.
                                                // Otherwise the else branch cancels every pre-close
                                                // order that CoinsRecord does not know.
                                                if (cciitems[i].PositionPrice > 0 && cciitems[i].CoinsAmt > 0 && cciitems[i].InvestAmt >= cciitems[i].PreClosePositionAmt)
                                                {
                                                    decimal addPrice = 0;
                                                    int addAmount = 0;
                                                    // The pre-close size is the whole CoinsAmt rounded
                                                    // by RoundDecimalDrop to 0 decimals; 12 contracts
                                                    // give 12. It does not depend on a reinforce config.
                                                    addAmount = Convert.ToInt32(Utils.RoundDecimalDrop(cciitems[i].CoinsAmt, 0));
                                                    CoinsPriceInfo ccpi = newCoinsPrice.GetItem(cciitems[i].ApiCode, cciitems[i].CoinsName, cciitems[i].EqualCoinName);
                                                    // Without price metadata addPrice stays 0, and the
                                                    // section below places nothing and cancels nothing.
                                                    if (ccpi.ID > 0)
                                                    {
                                                        // The price offset is the smaller of
                                                        // ClosePercentLimit and PreClosePriceDiff. With 3
                                                        // and 1.5, the value 1.5 is used.
                                                        decimal closePercent = cciitems[i].ClosePercentLimit;
                                                        if (cciitems[i].PreClosePriceDiff < closePercent)
                                                        {
                                                            closePercent = cciitems[i].PreClosePriceDiff;
                                                        }
                                                        // As in pre-open, a PriceStep of 0 or less is
                                                        // treated as 1.
                                                        int btick = ccpi.PriceStep;
                                                        if (btick <= 0)
                                                            btick = 1;

                                                        // The direction is the reverse of pre-open: OpenType
                                                        // 0 closes above the average and OpenType 1 below
                                                        // it. For example, PositionPrice 200 with offset 1.5
                                                        // and OpenType 0 gives 200 × 1.015 = 203 before step
                                                        // rounding.
                                                        if (cciitems[i].OpenType == 0)
                                                        {
                                                            addPrice = Utils.RoundDecimalDrop(cciitems[i].PositionPrice * (Convert.ToDecimal(1) + closePercent / 100) / Convert.ToDecimal(btick), ccpi.PricePrecision) * Convert.ToDecimal(btick);
                                                        }
                                                        else
                                                        {
                                                            addPrice = Utils.RoundDecimalDrop(cciitems[i].PositionPrice * (Convert.ToDecimal(1) - closePercent / 100) / Convert.ToDecimal(btick), ccpi.PricePrecision) * Convert.ToDecimal(btick);
                                                        }
                                                    }
                                                    if (addPrice > 0 && addAmount > 0)
                                                    {
                                                        bool found = false;
                                                        ContractPreOrderInfo tmp = null;
                                                        // Unlike pre-open, matching duplicates are not
                                                        // collected. The last match becomes tmp and earlier
                                                        // matches are left in place. Non-matching orders
                                                        // that CoinsRecord does not know are cancelled.
                                                        for (int j = 0; j < newCpcis.Length; j++)
                                                        {
                                                            if (newCpcis[j].OrderPrice == addPrice && newCpcis[j].TicketAmt == addAmount)
                                                            {
                                                                found = true;
                                                                tmp = newCpcis[j];
                                                            }
                                                            else
                                                            {
                                                                if (newCoinsRecord.IsExisted(cciitems[i].ApiCode, newCpcis[j].OrderID) == false)
                                                                {
                                                                    RuleUtils.CancelContractOrder(cciitems[i], ccai, newCpcis[j].OrderID);
                                                                    Thread.Sleep(100);
                                                                }
                                                            }
                                                        }
                                                        // No fresh remote position check is made before
                                                        // placing a pre-close order, unlike the pre-open
                                                        // path.
                                                        if (found == false)
                                                        {
                                                            // opentype is 3 for OpenType 0 and 4 for OpenType 1,
                                                            // matching the OrderType codes used to pick
                                                            // pre-close orders.
                                                            int opentype = 1;
                                                            if (cciitems[i].OpenType == 0)
                                                            {
                                                                opentype = 3;
                                                            }
                                                            else
                                                            {
                                                                opentype = 4;
                                                            }

                                                            bool ret = false;
                                                            string aimOrder = "";

                                                            // Each ApiCode branch below uses the same quantity
                                                            // formula as its pre-open counterpart. The branch
                                                            // order differs, okp before oks, which has no effect
                                                            // because the codes are distinct.
                                                            if (cciitems[i].ApiCode == "okc")
                                                            {
                                                                string order_id = "";

                                                                decimal okc_addAmt = ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice;


                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                // aimOrder is built exactly as for pre-open orders,
                                                                // from the values returned by reference.
                                                                ret = OKCUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);
                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }
                                                            if (cciitems[i].ApiCode == "oku")
                                                            {
                                                                string order_id = "";
                                                                decimal okc_addAmt = 0;
                                                                if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                }
                                                                else
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                }
                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                ret = OKUUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);
                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }

                                                            if (cciitems[i].ApiCode == "okp")
                                                            {
                                                                string order_id = "";
                                                                decimal okc_addAmt = 0;
                                                                if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                }
                                                                else
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                }
                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                ret = OKPUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);
                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }

                                                            if (cciitems[i].ApiCode == "oks")
                                                            {
                                                                string order_id = "";

                                                                decimal okc_addAmt = ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice;


                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                ret = OKSUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);
                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }

                                                            if (cciitems[i].ApiCode == "bgu")
                                                            {
                                                                string order_id = "";

                                                                decimal okc_addAmt = 0;

                                                                if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                }
                                                                else
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                }


                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                ret = BGUUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }

                                                            if (cciitems[i].ApiCode == "bgs")
                                                            {
                                                                string order_id = "";
                                                                decimal okc_addAmt = ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice;
                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                ret = BGSUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }
                                                            if (cciitems[i].ApiCode == "hbc")
                                                            {
                                                                string order_id = "";
                                                                decimal okc_addAmt = ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice;
                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                // As with pre-open orders, the hbc and hbs calls
                                                                // take ccai.PrivateKey as well.
                                                                ret = HBCUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, ccai.PrivateKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }
                                                            if (cciitems[i].ApiCode == "hbs")
                                                            {
                                                                string order_id = "";
                                                                decimal okc_addAmt = ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice;
                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                ret = HBSUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, ccai.PrivateKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }
                                                            if (cciitems[i].ApiCode == "bmc")
                                                            {
                                                                string order_id = "";
                                                                decimal okc_addAmt = 0;
                                                                if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                }
                                                                else
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                }
                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                ret = BMCUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }
                                                            if (cciitems[i].ApiCode == "fmc")
                                                            {
                                                                string order_id = "";
                                                                decimal okc_addAmt = 0;
                                                                if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                }
                                                                else
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                }
                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                ret = FMCUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }
                                                            if (cciitems[i].ApiCode == "bac")
                                                            {
                                                                string order_id = "";
                                                                decimal okc_addAmt = 0;
                                                                if (ccpi.CoinName == ccpi.SettleCoin || ccpi.SettleCoin == "")
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) / addPrice, 8);
                                                                }
                                                                else
                                                                {
                                                                    okc_addAmt = Utils.RoundDecimalDrop(ccpi.MinAmt * Convert.ToDecimal(addAmount) * addPrice, 8);
                                                                }
                                                                decimal new_amount = okc_addAmt;
                                                                decimal new_price = addPrice;
                                                                string error = "";
                                                                decimal new_tick = Convert.ToDecimal(addAmount);

                                                                ret = BACUtils.PlaceContract(ref order_id, cciitems[i].CoinsName, cciitems[i].EqualCoinName, cciitems[i].LeverageType, okc_addAmt, addPrice, opentype, ccai.ApiKey, ccai.ApiSecret, ccai.PublicKey, 0, ref new_amount, ref new_price, ref new_tick, ref error);

                                                                aimOrder = new_price + "," + new_tick + "," + error + "," + opentype;
                                                            }

                                                            // A successful placement stores its data through
                                                            // SetPreCloseData; a failure leaves the previous
                                                            // value.
                                                            if (ret && aimOrder != null && aimOrder != "")
                                                            {
                                                                newCoinsContract.SetPreCloseData(cciitems[i].ID, aimOrder);
                                                            }
                                                        }
                                                        else if (tmp != null)
                                                        {
                                                            // An existing matching order is recorded as price,
                                                            // TicketAmt, OrderID and OrderType, so the stored
                                                            // pre-close data follows the remote order.
                                                            string aimClose = tmp.OrderPrice + "," + tmp.TicketAmt + "," + tmp.OrderID + "," + tmp.OrderType;
                                                            if (aimClose != null && aimClose != "")
                                                            {
                                                                newCoinsContract.SetPreCloseData(cciitems[i].ID, aimClose);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Pre-close conditions are not met, so every
                                                    // pre-close order that CoinsRecord does not know is
                                                    // cancelled, with a 100 ms pause after each request.
                                                    for (int j = 0; j < newCpcis.Length; j++)
                                                    {
                                                        if (newCoinsRecord.IsExisted(cciitems[i].ApiCode, newCpcis[j].OrderID) == false)
                                                        {
                                                            RuleUtils.CancelContractOrder(cciitems[i], ccai, newCpcis[j].OrderID);
                                                            Thread.Sleep(100);
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }


                        // Cached pre-order data is saved once per cycle, after all rules have been
                        // handled, and only when the enabled list was non-empty.
                        CoinsContract.SaveCachedPreOrderData();
                    }
                }
                catch (Exception err)
                {
                    // An exception abandons the rest of the cycle, including the cache save, and
                    // is logged to error.log.
                    BaseProcess.DebugLog("message:" + err.Message + ";trace:" + err.StackTrace, "error.log");
                }

                // 40 s between cycles, on top of the 100 ms pauses taken inside the cycle.
                Thread.Sleep(40000);
            }
        }

        private void QueryContractPositionStatus()
        {
            // Every pass gathers the distinct accounts of the enabled rules, fetches each
            // account's remote positions once, and reconciles each rule of that account against
            // them, except near a delivery time. It waits 11 s after each account and 10 s after
            // the whole pass.
            BaseProcess.DebugLog("同步合约线程启动");
            CoinsContract newCoinsContract = new CoinsContract();
            CoinsAccount newCoinsAccount = new CoinsAccount();
            while (true)
            {
                try
                {
                    // The enabled list is read once per pass. Each rule is re-read further down
                    // before a decision is made.
                    CoinsContractInfo[] cciitems = newCoinsContract.GetEnableList();
                    if (cciitems.Length > 0)
                    {
                        // The Hashtable acts as a set of distinct AccountIDs; key and value are
                        // the same boxed long.
                        Hashtable accounts = new Hashtable();
                        for (int i = 0; i < cciitems.Length; i++)
                        {
                            if (!accounts.ContainsKey(cciitems[i].AccountID))
                            {
                                accounts.Add(cciitems[i].AccountID, cciitems[i].AccountID);
                            }
                        }

                        foreach (DictionaryEntry de in accounts)
                        {
                            // The unboxing cast needs the stored value to be a boxed long, which
                            // holds as long as AccountID is a long.
                            CoinsAccountInfo ccai = newCoinsAccount.GetItem((long)de.Value);
                            if (ccai.ID > 0)
                            {
                                bool remoteProblem = false;
                                // One remote query per account covers all of that account's rules.
                                CoinsContractInfo[] positions = RuleUtils.GetRemotePositions(ccai, ref remoteProblem);
                                // When the remote query failed, no rule of this account is touched
                                // in this pass. A failed query therefore never leads to a Reset,
                                // as an empty position list would.
                                if (remoteProblem == false)
                                {
                                    for (int i = 0; i < cciitems.Length; i++)
                                    {
                                        // Rules of other accounts are skipped here and handled in
                                        // their own account's iteration.
                                        if (cciitems[i].AccountID == ccai.ID)
                                        {
                                            // Delivery times come from RuleUtils for the "CW"
                                            // code. A rule is skipped when
                                            // BaseProcess.DateTimeUtcNow lies strictly between 5
                                            // minutes before and 15 minutes after either the next
                                            // or the previous delivery time. For a delivery at
                                            // 08:00, the window runs from 07:55 to 08:15.
                                            DateTime aim = RuleUtils.GetDeliveryTime(cciitems[i].ApiCode, "CW");
                                            DateTime prev_aim = RuleUtils.GetPreDeliveryTime(cciitems[i].ApiCode, "CW");

                                            DateTime aimTimeBg = aim.AddMinutes(-5);
                                            DateTime aimTimeEd = aim.AddMinutes(15);
                                            bool inside = false;
                                            if (aimTimeBg < BaseProcess.DateTimeUtcNow && BaseProcess.DateTimeUtcNow < aimTimeEd)
                                            {
                                                inside = true;
                                            }

                                            DateTime prev_aimTimeBg = prev_aim.AddMinutes(-5);
                                            DateTime prev_aimTimeEd = prev_aim.AddMinutes(15);
                                            if (prev_aimTimeBg < BaseProcess.DateTimeUtcNow && BaseProcess.DateTimeUtcNow < prev_aimTimeEd)
                                            {
                                                inside = true;
                                            }

                                            // The rule is re-read with GetItem, so Status and
                                            // amounts reflect what is stored now rather than the
                                            // snapshot from the start of the pass, which can be
                                            // several 11 s account waits old.
                                            CoinsContractInfo tmp = newCoinsContract.GetItem(cciitems[i].ID);

                                            // 交割时间附近的时间
                                            if (inside == false)
                                            {
                                                // Status 3 rules are checked against the remote
                                                // position: update it, rewrite it, or reset the rule
                                                // when no position exists.
                                                if (tmp.Status == 3)
                                                {
                                                    // 如果是新开仓
                                                    CoinsContractInfo position = null;
                                                    // A remote position matches on AccountID, CoinsName,
                                                    // EqualCoinName and OpenType; the first match is
                                                    // used.
                                                    for (int i1 = 0; i1 < positions.Length; i1++)
                                                    {
                                                        if (tmp.AccountID == positions[i1].AccountID
                                                        && tmp.CoinsName == positions[i1].CoinsName
                                                        && tmp.EqualCoinName == positions[i1].EqualCoinName
                                                        && tmp.OpenType == positions[i1].OpenType)
                                                        {
                                                            position = positions[i1];
                                                            break;
                                                        }
                                                    }

                                                    if (position != null)
                                                    {
                                                        // 需更新
                                                        decimal diffper = Convert.ToDecimal(0);
                                                        if (position.PositionPrice > 0)
                                                        {
                                                            // Relative price gap against the stored average; a
                                                            // remote price of 0 or less leaves it at 0.
                                                            diffper = (position.PositionPrice - tmp.PositionPrice) / tmp.PositionPrice;
                                                        }
                                                        if (diffper < 0)
                                                        {
                                                            diffper = Convert.ToDecimal(0) - diffper;
                                                        }

                                                        // A mismatch means the gap exceeds 0.5%, or
                                                        // InstrumentID differs, or CoinsAmt differs.
                                                        // Example: stored 100 and remote 100.6 with the same
                                                        // amount give a gap of 0.006. A gap of 0.003 with
                                                        // the same InstrumentID and amount changes nothing.
                                                        if (diffper > Convert.ToDecimal(0.005) || position.InstrumentID != tmp.InstrumentID || position.CoinsAmt != tmp.CoinsAmt)
                                                        {
                                                            // With equal CoinsAmt and a gap above 0.05%, only
                                                            // PositionPrice is refreshed, even if InstrumentID
                                                            // differs. In the 0.006 example only the price
                                                            // becomes 100.6.
                                                            if (tmp.CoinsAmt == position.CoinsAmt && diffper > Convert.ToDecimal(0.0005))
                                                            {
                                                                newCoinsContract.UpdatePositionPrice(tmp.ID, position.PositionPrice);
                                                            }
                                                            else
                                                            {
                                                                // Otherwise the whole stored record is rewritten
                                                                // from the remote position, but only for rules whose
                                                                // OpenGridPosition is 0; other rules are left
                                                                // unchanged.
                                                                if (tmp.OpenGridPosition == 0)
                                                                    newCoinsContract.RewriteLocal(tmp, position);
                                                            }
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // No remote position. Rules with OpenGridPosition 0
                                                        // are reset with their LoopStop kept; rules with it
                                                        // set are left as they are.
                                                        if (tmp.OpenGridPosition == 0)
                                                        {
                                                            // 没仓位，需重置信息
                                                            newCoinsContract.Reset(tmp.ID, tmp.LoopStop);
                                                            // The dynamic price entry for this rule is keyed
                                                            // "ApiCode-Symbol-AccountID-OpenType" and is cleared
                                                            // together with the reset.
                                                            RuleUtils.ClearContractDynamicPrice(tmp.ApiCode + "-" + tmp.Symbol + "-" + tmp.AccountID.ToString() + "-" + tmp.OpenType.ToString());
                                                        }
                                                    }
                                                }

                                                // Checks tmp as re-read before the Status 3 branch,
                                                // so a rule just reset there is not also handled
                                                // here in the same pass.
                                                if (tmp.Status == 1)
                                                {
                                                    // 如果是新开仓
                                                    CoinsContractInfo position = null;
                                                    for (int i1 = 0; i1 < positions.Length; i1++)
                                                    {
                                                        if (tmp.AccountID == positions[i1].AccountID
                                                        && tmp.CoinsName == positions[i1].CoinsName
                                                        && tmp.EqualCoinName == positions[i1].EqualCoinName
                                                        && tmp.OpenType == positions[i1].OpenType)
                                                        {
                                                            position = positions[i1];
                                                            break;
                                                        }
                                                    }

                                                    // A Status 1 rule with a matching remote position
                                                    // and OpenGridPosition 0 is rewritten from it.
                                                    // Without a match nothing happens.
                                                    if (position != null && tmp.OpenGridPosition == 0)
                                                    {
                                                        // 需更新
                                                        newCoinsContract.RewriteLocal(tmp, position);
                                                    }
                                                }
                                            }



                                        }
                                    }
                                }

                            }
                            // An 11 s pause after every account, including accounts that were not
                            // found or whose query failed.
                            Thread.Sleep(11000);
                        }

                    }
                }
                catch (Exception err)
                {
                    // An exception abandons the rest of the pass and is logged to error.log.
                    BaseProcess.DebugLog("message:" + err.Message + ";trace:" + err.StackTrace, "error.log");
                }
                // 10 s after a full pass, in addition to the per-account waits.
                Thread.Sleep(10000);
            }
        }

        private void QueryContractStatus()
        {
            // Performs the same reconciliation as QueryContractPositionStatus, with three
            // differences. Rules come from GetEnableForSyncList. All accounts' positions are
            // gathered into one list before any rule is examined. OpenGridPosition is not
            // consulted, so Reset and RewriteLocal apply to every matching rule.
            BaseProcess.DebugLog("同步合约线程启动");
            CoinsContract newCoinsContract = new CoinsContract();
            CoinsAccount newCoinsAccount = new CoinsAccount();
            while (true)
            {
                try
                {
                    // A different rule source from the other loops, GetEnableForSyncList, but with
                    // the same per-account grouping.
                    CoinsContractInfo[] cciitems = newCoinsContract.GetEnableForSyncList();
                    if (cciitems.Length > 0)
                    {
                        Hashtable accounts = new Hashtable();
                        for (int i = 0; i < cciitems.Length; i++)
                        {
                            if (!accounts.ContainsKey(cciitems[i].AccountID))
                            {
                                accounts.Add(cciitems[i].AccountID, cciitems[i].AccountID);
                            }
                        }

                        // All positions from all queried accounts are gathered here, so a rule is
                        // matched against the combined list; its AccountID check keeps the matches
                        // correct.
                        ArrayList positions = new ArrayList();
                        // Marks an ApiCode as failed when any of its accounts reports a remote
                        // problem. Every rule on that ApiCode is then skipped for the pass,
                        // including rules on accounts whose own query succeeded.
                        Hashtable apiCodes = new Hashtable();

                        foreach (DictionaryEntry de in accounts)
                        {
                            CoinsAccountInfo ccai = newCoinsAccount.GetItem((long)de.Value);
                            if (ccai.ID > 0)
                            {
                                bool remoteProblem = false;
                                // The returned positions are kept even when a problem is flagged,
                                // but the rules of a flagged ApiCode never read them.
                                CoinsContractInfo[] tmps = RuleUtils.GetRemotePositions(ccai,ref remoteProblem);
                                if (remoteProblem == true)
                                {
                                    if (apiCodes.ContainsKey(ccai.ApiCode))
                                    {
                                        apiCodes[ccai.ApiCode] = true;
                                    }
                                    else
                                    {
                                        apiCodes.Add(ccai.ApiCode, true);
                                    }
                                }
                                if (tmps != null && tmps.Length > 0)
                                {
                                    for (int i = 0; i < tmps.Length; i++)
                                    {
                                        positions.Add(tmps[i]);
                                    }
                                }
                                // 200 ms between accounts, much shorter than the 11 s used by
                                // QueryContractPositionStatus.
                                Thread.Sleep(200);
                            }

                        }
                        CoinsContractInfo[] all_positions = (CoinsContractInfo[])positions.ToArray(typeof(CoinsContractInfo));

                        for (int i1 = 0; i1 < cciitems.Length; i1++)
                        {
                            bool isProblem = false;
                            if (apiCodes.ContainsKey(cciitems[i1].ApiCode))
                            {
                                // A missing entry means no account on this ApiCode failed.
                                isProblem = (bool)apiCodes[cciitems[i1].ApiCode];
                            }

                            if (isProblem == false)
                            {
                                // Same delivery window as in QueryContractPositionStatus: 5
                                // minutes before to 15 minutes after the next or the previous "CW"
                                // delivery time.
                                DateTime aim = RuleUtils.GetDeliveryTime(cciitems[i1].ApiCode, "CW");
                                DateTime prev_aim = RuleUtils.GetPreDeliveryTime(cciitems[i1].ApiCode, "CW");
                                DateTime aimTimeBg = aim.AddMinutes(-5);
                                DateTime aimTimeEd = aim.AddMinutes(15);
                                bool inside = false;
                                if (aimTimeBg < BaseProcess.DateTimeUtcNow && BaseProcess.DateTimeUtcNow < aimTimeEd)
                                {
                                    inside = true;
                                }

                                DateTime prev_aimTimeBg = prev_aim.AddMinutes(-5);
                                DateTime prev_aimTimeEd = prev_aim.AddMinutes(15);
                                if (prev_aimTimeBg < BaseProcess.DateTimeUtcNow && BaseProcess.DateTimeUtcNow < prev_aimTimeEd)
                                {
                                    inside = true;
                                }

                                // The rule is re-read, so the decision uses its current stored
                                // state.
                                CoinsContractInfo tmp = newCoinsContract.GetItem(cciitems[i1].ID);

                                // 交割时间附近的时间
                                if (inside == false)
                                {
                                    if (tmp.Status == 3)
                                    {
                                        // 如果是新开仓
                                        CoinsContractInfo position = null;
                                        for (int i = 0; i < all_positions.Length; i++)
                                        {
                                            if (tmp.AccountID == all_positions[i].AccountID
                                            && tmp.CoinsName == all_positions[i].CoinsName
                                            && tmp.EqualCoinName == all_positions[i].EqualCoinName
                                            && tmp.OpenType == all_positions[i].OpenType)
                                            {
                                                position = all_positions[i];
                                                break;
                                            }
                                        }

                                        if (position != null)
                                        {
                                            // 需更新
                                            decimal diffper = Convert.ToDecimal(0);
                                            if (position.PositionPrice > 0)
                                            {
                                                diffper = (position.PositionPrice - tmp.PositionPrice) / tmp.PositionPrice;
                                            }
                                            if (diffper < 0)
                                            {
                                                diffper = Convert.ToDecimal(0) - diffper;
                                            }

                                            // Same thresholds as in QueryContractPositionStatus: a
                                            // mismatch above 0.5% or a differing InstrumentID or
                                            // CoinsAmt. An equal amount with a gap above 0.05%
                                            // only refreshes the price; otherwise RewriteLocal
                                            // runs, whatever OpenGridPosition is.
                                            if (diffper > Convert.ToDecimal(0.005) || position.InstrumentID != tmp.InstrumentID || position.CoinsAmt != tmp.CoinsAmt)
                                            {
                                                if (tmp.CoinsAmt == position.CoinsAmt && diffper > Convert.ToDecimal(0.0005))
                                                {
                                                    newCoinsContract.UpdatePositionPrice(tmp.ID, position.PositionPrice);
                                                }
                                                else
                                                    newCoinsContract.RewriteLocal(tmp, position);
                                            }

                                        }
                                        else
                                        {
                                            // 没仓位，需重置信息
                                            newCoinsContract.Reset(tmp.ID, tmp.LoopStop);
                                            // No remote position: the rule is reset and its
                                            // "ApiCode-Symbol-AccountID-OpenType" dynamic price is
                                            // cleared, whatever OpenGridPosition is.
                                            RuleUtils.ClearContractDynamicPrice(tmp.ApiCode + "-" + tmp.Symbol + "-" + tmp.AccountID.ToString() + "-" + tmp.OpenType.ToString());
                                        }
                                    }

                                    if (tmp.Status == 1)
                                    {
                                        // 如果是新开仓
                                        CoinsContractInfo position = null;
                                        for (int i = 0; i < all_positions.Length; i++)
                                        {
                                            if (tmp.AccountID == all_positions[i].AccountID
                                            && tmp.CoinsName == all_positions[i].CoinsName
                                            && tmp.EqualCoinName == all_positions[i].EqualCoinName
                                            && tmp.OpenType == all_positions[i].OpenType)
                                            {
                                                position = all_positions[i];
                                                break;
                                            }
                                        }

                                        // A Status 1 rule with a matching remote position is
                                        // always rewritten from it here.
                                        if (position != null)
                                        {
                                            // 需更新
                                            newCoinsContract.RewriteLocal(tmp, position);
                                        }
                                    }
                                }



                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    BaseProcess.DebugLog("message:" + err.Message + ";trace:" + err.StackTrace, "error.log");
                }
                // 40 s between passes.
                Thread.Sleep(40000);
            }
        }
        #endregion

        #region 界面

        /// <summary>
        /// These delegate types match UpdateDvg, AddDgvItem, UpdateDgvItem and DeleteDgvItem, so
        /// each of those methods can call itself again on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void UpdateDvgCallBack();
        private delegate void UpdateProfitsCallBack(string str);
        private delegate void AddDgvItemCallBack(CoinsContractInfo cri);
        private delegate void UpdateDgvItemCallBack(int foundIndex,CoinsContractInfo cri);
        private delegate void DeleteDgvItemCallBack(int foundIndex);

        /// <summary>
        /// 内容刷新
        /// </summary>
        private void DvgUpdate()
        {
            // Refreshes the grid once per second for the life of the process. Any exception from
            // UpdateDvg is swallowed, so a failed refresh does not stop the loop.
            BaseProcess.DebugLog("界面线程启动(合约交易)");
            while (true)
            {
                Thread.Sleep(1000);
                try
                {
                    UpdateDvg();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 表格页面刷新
        /// </summary>
        private void UpdateDvg()
        {
            try
            {
                // Called from the DvgUpdate thread, so InvokeRequired is true and the method calls
                // itself again synchronously on the UI thread. All of the work below runs there,
                // which is why the Add, Update and Delete helpers take their direct branch.
                if (this.InvokeRequired)
                {
                    UpdateDvgCallBack d = new UpdateDvgCallBack(UpdateDvg);
                    this.Invoke(d);
                }
                else
                {
                    // Reads the same filters as LoadData, so the refresh shows the filter the user
                    // has set at this moment. The casts expect each combo's SelectedItem to be a
                    // CoinsApiInfo or CoinsAccountInfo; a null item throws, and the refresh is
                    // logged and skipped.
                    string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
                    long AccountID = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;
                    string coinName = cboQuoteCoins.Text;
                    // The placeholder entry maps to an empty coin filter.
                    if (coinName == BaseProcess.LocalizeString("选择币种"))
                    {
                        coinName = "";
                    }
                    CoinsContract newCoinsContract = new CoinsContract();
                    // The query runs on every tick, so the grid reflects storage changes made by
                    // the worker and sync threads within about a second.
                    CoinsContractInfo[] ccis = newCoinsContract.GetList(coinName, ApiCode, AccountID, txtSearchKey.Text, -1);
                    Hashtable PofitsAmt = new Hashtable();
                    Hashtable PreProfitsAmt = new Hashtable();
                    for (int i = 0; i < ccis.Length; i++)
                    {
                        // Profits are summed under a key: the rule's coin name by default, "XBT"
                        // for bmc rules, and "USDT" for oku, okp, bac and bgu rules. For example,
                        // two okp rules with ProfitsAmt 1.5 and 2 add up to USDT 3.5.
                        string btick = ccis[i].CoinsName;
                        if (ccis[i].ApiCode == "bmc")
                            btick = "XBT";
                        if (ccis[i].ApiCode == "oku" || ccis[i].ApiCode == "okp" || ccis[i].ApiCode == "bac" || ccis[i].ApiCode == "bgu")
                            btick = "USDT";

                        if (PofitsAmt.ContainsKey(btick))
                        {
                            // The Hashtable stores boxed decimals, so each addition unboxes the
                            // current total and stores a new box.
                            PofitsAmt[btick] = (decimal)PofitsAmt[btick] + ccis[i].ProfitsAmt;
                        }
                        else
                        {
                            PofitsAmt.Add(btick, ccis[i].ProfitsAmt);
                        }
                        // Floating-profit totals are collected only while look is true;
                        // dgvList_KeyDown switches look.
                        if (look)
                        {
                            if (PreProfitsAmt.ContainsKey(btick))
                            {
                                PreProfitsAmt[btick] = (decimal)PreProfitsAmt[btick] + ccis[i].PreProfitsAmt;
                            }
                            else
                            {
                                PreProfitsAmt.Add(btick, ccis[i].PreProfitsAmt);
                            }
                        }

                        bool found = false;
                        int foundIndex = -1;
                        // Rows are matched by the hidden ID column's string value. A found row is
                        // updated in place and a new ID gets an appended row, so check marks on
                        // existing rows survive the refresh.
                        for (int j = 0; j < dgvList.Rows.Count; j++)
                        {
                            if (dgvList.Rows[j].Cells["ID"].Value.ToString() == ccis[i].ID.ToString())
                            {
                                found = true;
                                foundIndex = j;
                                break;
                            }
                        }
                        if (found)
                        {
                            UpdateDgvItem(foundIndex,ccis[i]);
                        }
                        else
                        {
                            AddDgvItem(ccis[i]);
                        }
                    }
                    // Next, rows whose ID no longer appears in the filtered list are removed.
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        bool found = false;
                        for (int j = 0; j < ccis.Length; j++)
                        {
                            if (dgvList.Rows[i].Cells["ID"].Value.ToString() == ccis[j].ID.ToString())
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found == false)
                        {
                            DeleteDgvItem(i);
                        }
                    }

                    // Builds "KEY:value; " pairs, each total rounded to 6 decimals by
                    // Utils.RoundDecimal; the okp example gives "USDT:3.5; ".
                    string proStr = "";
                    foreach (DictionaryEntry de in PofitsAmt)
                    {
                        proStr += (de.Key.ToString() + ":" + Utils.RoundDecimal(Utils.GetDecimal(de.Value.ToString()), 6) + "; ");
                    }

                    if (look)
                    {
                        string prePro = "";
                        foreach (DictionaryEntry de in PreProfitsAmt)
                        {
                            prePro += (de.Key.ToString() + ":" + Utils.RoundDecimal(Utils.GetDecimal(de.Value.ToString()), 6) + "; ");
                        }
                        // With look on, the label shows both the profit totals and the floating
                        // totals; otherwise it shows the profit totals only.
                        lblProfits.Text = BaseProcess.LocalizeString("利润合计：{0} 浮亏：{1}", new object[] { proStr, prePro });
                    }
                    else
                    {
                        lblProfits.Text = BaseProcess.LocalizeString("利润合计：{0}", new object[] { proStr });
                    }

                }
            }
            catch (Exception err)
            {
                // Refresh errors go to the default debug log.
                BaseProcess.DebugLog("Message:" + err.Message + ";trace:" + err.StackTrace);
            }
        }

        /// <summary>
        /// 删除条目
        /// </summary>
        /// <param name="foundIndex"></param>
        private void DeleteDgvItem(int foundIndex)
        {
            try
            {
                // Same pattern as UpdateDvg: a call from a worker thread is sent to the UI thread,
                // and a call already on the UI thread removes the row directly.
                if (this.InvokeRequired)
                {
                    DeleteDgvItemCallBack d = new DeleteDgvItemCallBack(DeleteDgvItem);
                    this.Invoke(d, foundIndex);
                }
                else
                {
                    // An out-of-range index throws, and the empty catch discards the exception, so
                    // the method fails without any sign.
                    dgvList.Rows.RemoveAt(foundIndex);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 增加条目
        /// </summary>
        /// <param name="cri"></param>
        private void AddDgvItem(CoinsContractInfo cri)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    AddDgvItemCallBack d = new AddDgvItemCallBack(AddDgvItem);
                    this.Invoke(d, cri);
                }
                else
                {
                    // Values follow the grid's column order: the hidden ID, an unchecked chkTrade,
                    // then the display fields. TimeTypeName and OpenTypeName share one column, and
                    // PreProfitsPercent is rounded to 2 decimals with "%" appended, so 3.456 shows
                    // as "3.46%".
                    dgvList.Rows.Add(new object[] {
						cri.ID,
                        false,
						cri.CoinDisplayNameSimple,
						cri.AccountName,
                        cri.TimeTypeName + cri.OpenTypeName,
                        cri.PloyFollowDesc,
                        cri.CheckPointPrice,
                        cri.CheckPointTime,
						cri.CurrentPrice,
						cri.PositionPriceName,
						cri.PositionDetails,
						cri.CoinsAmt,
                        cri.PreProfitsAmt,
                        Utils.RoundDecimal(cri.PreProfitsPercent, 2)+"%",
                        cri.ProfitsAmt,
                        cri.LastMessage,
						cri.StatusName
					});
                }
            }
            catch { }
        }

        /// <summary>
        /// 更新条目
        /// </summary>
        /// <param name="foundIndex"></param>
        /// <param name="cri"></param>
        private void UpdateDgvItem(int foundIndex, CoinsContractInfo cri)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateDgvItemCallBack d = new UpdateDgvItemCallBack(UpdateDgvItem);
                    this.Invoke(d, foundIndex,cri);
                }
                else
                {
                    // Updates every display column by name but leaves ID and the chkTrade check
                    // box as they are, so the user's check marks persist across the one-second
                    // refresh.
                    dgvList.Rows[foundIndex].Cells["ApiName"].Value = cri.CoinDisplayNameSimple;
                    dgvList.Rows[foundIndex].Cells["AccountName"].Value = cri.AccountName;
                    dgvList.Rows[foundIndex].Cells["TimeTypeName"].Value = cri.TimeTypeName + cri.OpenTypeName;
                    dgvList.Rows[foundIndex].Cells["PloyFollow"].Value = cri.PloyFollowDesc;
                    dgvList.Rows[foundIndex].Cells["CheckPointPrice"].Value = cri.CheckPointPrice;
                    dgvList.Rows[foundIndex].Cells["CheckPointTime"].Value = cri.CheckPointTime;
                    dgvList.Rows[foundIndex].Cells["CurrentPrice"].Value = cri.CurrentPrice;
                    dgvList.Rows[foundIndex].Cells["PositionPriceName"].Value = cri.PositionPriceName;
                    dgvList.Rows[foundIndex].Cells["PositionDetails"].Value = cri.PositionDetails;
                    dgvList.Rows[foundIndex].Cells["CoinsAmt"].Value = cri.CoinsAmt;
                    dgvList.Rows[foundIndex].Cells["PreProfitsAmt"].Value = cri.PreProfitsAmt;
                    // Formatted exactly as in AddDgvItem and LoadData, so a row reads the same
                    // whether it was added or updated.
                    dgvList.Rows[foundIndex].Cells["PreProfitsPercent"].Value = Utils.RoundDecimal(cri.PreProfitsPercent, 2) + "%";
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
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // Full reload, used on form load, on search and after edits. It uses the same filter
            // as UpdateDvg.
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            long AccountID = ((CoinsAccountInfo)cboAccount.SelectedItem).ID;
            string coinName = cboQuoteCoins.Text;
            if (coinName == BaseProcess.LocalizeString("选择币种"))
            {
                coinName = "";
            }
            CoinsContract newCoinsContract = new CoinsContract();
            CoinsContractInfo[] ccis = newCoinsContract.GetList(coinName, ApiCode, AccountID, txtSearchKey.Text, -1);
            // Clearing all rows also drops every chkTrade check, unlike the incremental refresh.
            dgvList.Rows.Clear();
            for (int i = 0; i < ccis.Length; i++)
            {
                dgvList.Rows.Add(new object[] {
						ccis[i].ID,
                        false,
						ccis[i].CoinDisplayNameSimple,
						ccis[i].AccountName,
                        ccis[i].TimeTypeName+ccis[i].OpenTypeName,
                        ccis[i].PloyFollowDesc,
                        ccis[i].CheckPointPrice,
                        ccis[i].CheckPointTime,
						ccis[i].CurrentPrice,
                        ccis[i].PositionPriceName,
						ccis[i].PositionDetails,
						ccis[i].CoinsAmt,
						ccis[i].PreProfitsAmt,
                        Utils.RoundDecimal(ccis[i].PreProfitsPercent, 2)+"%",
                        ccis[i].ProfitsAmt,
                        ccis[i].LastMessage,
						ccis[i].StatusName
					});
            }
        }


        /// <summary>
        /// 绑定平台代码
        /// </summary>
        private void BindApiCode()
        {
            // Lists the APIs of kind "contract", led by a placeholder item whose ApiCode is "".
            // cboApiCode_SelectedIndexChanged and BindEqualCoins treat that empty code as no
            // exchange chosen.
            CoinsApi newCoinsApi = new CoinsApi();
            CoinsApiInfo[] ccis = newCoinsApi.GetList("contract");
            CoinsApiInfo defau = new CoinsApiInfo();
            defau.ApiCode = "";
            defau.ApiName = BaseProcess.LocalizeString("选择交易所");
            // The placeholder item is passed to FillComboBox twice, in both of its default-item
            // positions.
            BaseProcess.FillComboBox(cboApiCode, "ApiName", "ApiCode", ccis, defau, defau);
        }

        /// <summary>
        /// 绑定交易币种
        /// </summary>
        private void BindEqualCoins()
        {
            // Rebuilds the quote-coin list for the selected exchange. The list always starts with
            // the placeholder that UpdateDvg and LoadData map to an empty coin filter; with no
            // exchange chosen, only the placeholder is listed.
            string ApiCode = ((CoinsApiInfo)cboApiCode.SelectedItem).ApiCode;
            cboQuoteCoins.Items.Clear();
            CoinsPrice newCoinsPrice = new CoinsPrice();
            cboQuoteCoins.Items.Add(BaseProcess.LocalizeString("选择币种"));
            if (ApiCode != "")
            {
                // Quote coins come from the price table for this ApiCode and are added in the
                // order returned.
                string[] equalList = newCoinsPrice.GetEqualList(ApiCode);
                for (int i = 0; i < equalList.Length; i++)
                {
                    cboQuoteCoins.Items.Add(equalList[i]);
                }
            }
        }
        #endregion
    }
}
