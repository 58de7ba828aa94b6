/*
 * Data access for contract rules and the write-back path used by worker threads. Select swaps
 * INNER joins (enabled rules, whose exchange and account still exist) for LEFT joins (all rows).
 * User edits go through Update, which writes only SettingColumns. Workers take rules from
 * GetEnableListByIDS, which snapshots them per thread in WorkerRowCache; SaveCachedData later
 * writes only the columns the worker changed and skips rows whose Status was changed in the table
 * meanwhile. Pre-order data is buffered in locked dictionaries until SaveCachedPreOrderData
 * flushes it. DataRows and WorkerRowCache are helpers also meant for the trend and template
 * classes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 高频合约规则(表CoinsContract)。状态: 0未开始 1待开仓 2开仓待确认 3待平仓 4平仓待确认。
    /// ApiName与AccountName不存表, 由CoinsApi与CoinsAccount连出。
    /// 启用的规则: 交易所(CoinsApi)与账户(CoinsAccount)都还在的规则, 不论状态;
    /// 已停的规则(状态0)也在其中, 清理预挂单的线程要处理它们。
    /// </summary>
    public class CoinsContract
    {
        private const string Table = "CoinsContract";

        /// <summary>
        /// {0} becomes INNER or LEFT for both joins at once.
        /// </summary>
        private const string SelectSql = "SELECT c.*, a.ApiName AS ApiName, ac.AccountName AS AccountName FROM CoinsContract c {0} JOIN CoinsApi a ON a.ApiCode=c.ApiCode {0} JOIN CoinsAccount ac ON ac.ID=c.AccountID";

        /// <summary>
        /// 规则的设置: Update只写这些列。运行状态(状态, 持仓, 价格, 利润, 记录GID, 预挂单...)只由各自的方法和工作线程写,
        /// 编辑窗体用新建的对象保存, 写全部列会把运行中的持仓清掉。
        /// </summary>
        private static readonly string[] SettingColumns = {
            "ApiCode", "AccountID", "CoinsName", "EqualCoinName", "OpenType", "LeverageType", "OpenDirect", "IndicatorName", "IndicatorKline",
            "OpenTimeLimit", "OpenPercentLimit", "OpenPercentBack", "ClosePercentLimit", "ClosePercentBack", "OpenAmt", "OpenAmtLimit", "MaxReinforceAmount",
            "ReinforceFeeType", "ReinforceRate", "ReinforcePercent", "ReinforcePercentBack", "ReinforceType", "ReinforceConfigJson", "KlineType",
            "DropPercent", "AmendPercentBack", "CancelExpireLen", "DropAmt", "StopOpen", "PreClosePositionAmt", "ChangeLeverageLoss",
            "MarketOrderEnabled", "StopOpenTimeAfterLoss", "OrderPriceFloat", "OpenGridPosition", "RevTrendAmtRate", "DynamicTimeEnable",
            "StopLoopAfterLoss", "EnablePreOpen", "PreOpenPriceDiff", "EnablePreClose", "PreClosePriceDiff", "LoopStop", "PloyID" };

        /// <summary>
        /// 工作线程手中的规则(GetEnableListByIDS取出的), SaveCachedData写回; 期间被用户改了状态(暂停、重置、平仓)的规则不写回
        /// </summary>
        private static readonly WorkerRowCache<CoinsContractInfo> WorkerRows = new WorkerRowCache<CoinsContractInfo>(Table, null, "Status");

        /// <summary>
        /// One lock guards both pre-order dictionaries. For each rule ID only the last value set
        /// before a flush is written.
        /// </summary>
        private static readonly object PreOrderLock = new object();
        private static readonly Dictionary<long, string> PreOpenCache = new Dictionary<long, string>();
        private static readonly Dictionary<long, string> PreCloseCache = new Dictionary<long, string>();

        private static CoinsContractInfo[] Select(bool enabledOnly, string where, params object[] args)
        {
            // Callers pass a where clause whose @pN placeholders match the positions of args, and
            // a WHERE is always appended.
            return BaseProcess.Query<CoinsContractInfo>(string.Format(SelectSql, enabledOnly ? "INNER" : "LEFT") + " WHERE " + where + " ORDER BY c.ID", args);
        }

        /// <summary>
        /// 列表; 空串、0与-1表示不按该项过滤。equalCoinName为周期(CW/NW/CQ/NQ/PC), searchKey匹配币种名的一部分
        /// </summary>
        public CoinsContractInfo[] GetList(string equalCoinName, string apiCode, long accountID, string searchKey, int status)
        {
            List<object> args = new List<object>();
            // Each condition takes the next placeholder number from args.Count, so the SQL and
            // args stay in step. Example: with equalCoinName and apiCode given, accountID becomes
            // @p2.
            string where = "1=1" + BaseProcess.Filter("c.EqualCoinName=", equalCoinName, args) + BaseProcess.Filter("c.ApiCode=", apiCode, args);
            if (accountID > 0)
            {
                where += " AND c.AccountID=@p" + args.Count;
                args.Add(accountID);
            }
            if (!string.IsNullOrEmpty(searchKey))
            {
                where += " AND c.CoinsName LIKE @p" + args.Count;
                // The key is wrapped in %, so "BT" matches "BTC"; % or _ typed by the user also
                // act as LIKE wildcards.
                args.Add("%" + searchKey + "%");
            }
            // status is compared with >= 0 because 0 (not started) is a real status; only negative
            // values turn the filter off.
            if (status >= 0)
            {
                where += " AND c.Status=@p" + args.Count;
                args.Add(status);
            }
            return Select(false, where, args.ToArray());
        }

        /// <summary>
        /// 一条规则; 不存在时ID为0
        /// </summary>
        public CoinsContractInfo GetItem(long ID)
        {
            CoinsContractInfo[] list = Select(false, "c.ID=@p0", ID);
            // The LEFT joins still find a rule whose exchange or account is gone.
            return list.Length > 0 ? list[0] : new CoinsContractInfo();
        }

        /// <summary>
        /// 跟随该策略的规则
        /// </summary>
        public CoinsContractInfo[] GetListByPloyID(string ployID)
        {
            // PloyID<>'' keeps an empty ployID from matching every rule that follows no strategy.
            return Select(false, "c.PloyID=@p0 AND c.PloyID<>''", ployID);
        }

        /// <summary>
        /// 启用的规则
        /// </summary>
        public CoinsContractInfo[] GetEnableList()
        {
            // "1=1" is needed because Select always appends WHERE.
            return Select(true, "1=1");
        }

        /// <summary>
        /// 启用的规则中ID在逗号分隔的ids里的, 交给工作线程; 线程在内存中改动的列由SaveCachedData写回
        /// </summary>
        public CoinsContractInfo[] GetEnableListByIDS(string ids)
        {
            List<object> args = new List<object>();
            string marks = BaseProcess.InList(ids, args, true);
            // When no IDs are given, the method returns before Keep, so this thread's pending
            // batch stays as it was.
            if (marks == "")
            {
                return new CoinsContractInfo[0];
            }
            CoinsContractInfo[] list = Select(true, "c.ID IN (" + marks + ")", args.ToArray());
            // The snapshot belongs to the calling thread. That thread must call SaveCachedData to
            // write its changes, and calling this method again first replaces the batch that was
            // not saved.
            WorkerRows.Keep(list);
            return list;
        }

        /// <summary>
        /// 要与交易所持仓同步的启用规则: 待开仓(1)与待平仓(3)的
        /// </summary>
        public CoinsContractInfo[] GetEnableForSyncList()
        {
            return Select(true, "c.Status IN (1,3)");
        }

        /// <summary>
        /// 同一交易所、账户、币种、周期(不分大小写)、方向是否已有规则
        /// </summary>
        public bool IsExisted(string apiCode, long accountID, string coinsName, string equalCoinName, int openType)
        {
            // UPPER makes coin and period case-insensitive, while ApiCode, AccountID and OpenType
            // must match exactly.
            object cnt = BaseProcess.ExecuteScalar("SELECT COUNT(*) FROM CoinsContract WHERE ApiCode=@p0 AND AccountID=@p1 AND UPPER(CoinsName)=UPPER(@p2) AND UPPER(EqualCoinName)=UPPER(@p3) AND OpenType=@p4",
                apiCode, accountID, coinsName, equalCoinName, openType);
            return Utils.GetLong(cnt) > 0;
        }

        /// <summary>
        /// 新增; 没有创建时间时记下当前时间
        /// </summary>
        public bool Add(CoinsContractInfo info)
        {
            if (info.CreateTime == DateTime.MinValue)
            {
                info.CreateTime = BaseProcess.DateTimeNow;
            }
            return BaseProcess.InsertEntity(Table, info) > 0;
        }

        /// <summary>
        /// 保存规则的设置(SettingColumns), 运行状态不动
        /// </summary>
        public bool Update(CoinsContractInfo info)
        {
            // Passing SettingColumns limits the UPDATE to those columns.
            return BaseProcess.UpdateEntity(Table, info, SettingColumns) > 0;
        }

        public bool Delete(long ID)
        {
            return BaseProcess.ExecuteNonQuery("DELETE FROM CoinsContract WHERE ID=@p0", ID) > 0;
        }

        public bool SetStatus(long ID, int status)
        {
            // Because WorkerRows guards on Status, a later SaveCachedData from a worker that held
            // this rule does not overwrite this new status.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET Status=@p0 WHERE ID=@p1", status, ID) > 0;
        }

        public bool SetLoopStop(long ID, int loopStop)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET LoopStop=@p0 WHERE ID=@p1", loopStop, ID) > 0;
        }

        /// <summary>
        /// 把该交易所、账户、币种、周期、方向的规则挂到策略ployID下; ployID不大于0时解除跟随
        /// </summary>
        public bool SetPloyID(string apiCode, long accountID, string coinsName, string equalCoinName, int openType, long ployID)
        {
            // PloyID is stored as text, and a value of 0 or less stores "".
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET PloyID=@p0 WHERE ApiCode=@p1 AND AccountID=@p2 AND UPPER(CoinsName)=UPPER(@p3) AND UPPER(EqualCoinName)=UPPER(@p4) AND OpenType=@p5",
                ployID > 0 ? ployID.ToString() : "", apiCode, accountID, coinsName, equalCoinName, openType) > 0;
        }

        /// <summary>
        /// 策略已删除: 跟随它的规则解除跟随
        /// </summary>
        public bool DisablePloyFollow(string ployID)
        {
            // PloyID<>'' keeps a call with "" from touching rules that follow no strategy.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET PloyID='' WHERE PloyID=@p0 AND PloyID<>''", ployID) > 0;
        }

        /// <summary>
        /// ployIDs为仍有效的策略('12','15'); 跟随其他策略的规则解除跟随。列表为空时不动
        /// </summary>
        public bool DisablePloyFollowByPloyIDS(string ployIDs)
        {
            List<object> args = new List<object>();
            // An empty list returns before any SQL, so an empty keep-list never unlinks every
            // rule.
            string marks = BaseProcess.InList(ployIDs, args, false);
            if (marks == "")
            {
                return false;
            }
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET PloyID='' WHERE PloyID IS NOT NULL AND PloyID<>'' AND PloyID NOT IN (" + marks + ")", args.ToArray()) > 0;
        }

        /// <summary>
        /// 清掉持仓, 开始新一轮: 记下loopStop; 未开始的规则仍未开始, 其他规则loopStop为0时回到待开仓, 否则停下(未开始)
        /// </summary>
        public bool Reset(long ID, int loopStop)
        {
            // Status trace: 0 stays 0; 3 with loopStop 0 becomes 1; 3 with loopStop 1 becomes 0.
            // Position, counters, check point, record GID and both pre-order columns are cleared
            // in the same statement.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET Status=CASE WHEN Status=0 OR @p0<>0 THEN 0 ELSE 1 END, LoopStop=@p0, PositionPrice=0, CoinsAmt=0, InvestAmt=0, HasReinforceTimes=0, LastChange=0, CheckPointPrice=0, CheckPointTime=NULL, CurrentRecordGID='', PreOpenData='', PreCloseData='' WHERE ID=@p1",
                loopStop, ID) > 0;
        }

        /// <summary>
        /// 所有规则的利润合计归零(回测开始时); 改动的条数
        /// </summary>
        public int ClearProfitTotal()
        {
            // There is no WHERE, so every row is reset; the return value is the row count.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET ProfitsAmt=0");
        }

        /// <summary>
        /// 首次开仓数量; 跟随的规则的各数量下次同步时按它换算
        /// </summary>
        public bool UpdateOpenAmt(long ID, decimal openAmt)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET OpenAmt=@p0 WHERE ID=@p1", openAmt, ID) > 0;
        }

        /// <summary>
        /// 持仓均价(与交易所持仓同步时)
        /// </summary>
        public bool UpdatePositionPrice(long ID, decimal positionPrice)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET PositionPrice=@p0 WHERE ID=@p1", positionPrice, ID) > 0;
        }

        public bool UpdateForbiddenEndTime(long ID, DateTime forbiddenEndTime)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET ForbiddenEndTime=@p0 WHERE ID=@p1", forbiddenEndTime, ID) > 0;
        }

        /// <summary>
        /// 记下预开仓挂单(价格,张数,单号,类型), 由SaveCachedPreOrderData写入
        /// </summary>
        public void SetPreOpenData(long ID, string preOpenData)
        {
            lock (PreOrderLock)
            {
                PreOpenCache[ID] = preOpenData;
            }
        }

        /// <summary>
        /// 记下预平仓挂单(价格,张数,单号,类型), 由SaveCachedPreOrderData写入
        /// </summary>
        public void SetPreCloseData(long ID, string preCloseData)
        {
            lock (PreOrderLock)
            {
                PreCloseCache[ID] = preCloseData;
            }
        }

        /// <summary>
        /// 写入记下的预挂单数据并清空; 写入的条数
        /// </summary>
        public static int SaveCachedPreOrderData()
        {
            Dictionary<long, string> opens;
            Dictionary<long, string> closes;
            // The dictionaries are copied and cleared under the lock, and the database writes
            // happen outside it. Values set during the writes go into the next flush instead of
            // being lost.
            lock (PreOrderLock)
            {
                opens = new Dictionary<long, string>(PreOpenCache);
                closes = new Dictionary<long, string>(PreCloseCache);
                PreOpenCache.Clear();
                PreCloseCache.Clear();
            }
            int saved = 0;
            foreach (KeyValuePair<long, string> kv in opens)
            {
                // Each call adds the affected row count, so an ID whose rule was deleted adds 0.
                saved += BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET PreOpenData=@p0 WHERE ID=@p1", kv.Value, kv.Key);
            }
            foreach (KeyValuePair<long, string> kv in closes)
            {
                saved += BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET PreCloseData=@p0 WHERE ID=@p1", kv.Value, kv.Key);
            }
            return saved;
        }

        /// <summary>
        /// 本线程上次GetEnableListByIDS取出的规则中, 工作线程在内存里改动的列写回表; 写回的条数
        /// </summary>
        public static int SaveCachedData()
        {
            // Only the batch taken by the calling thread is saved.
            return WorkerRows.Save();
        }

        /// <summary>
        /// 交易所上的持仓写回本地: 均价、持仓量、合约ID及持仓的价值(投入金额, 结算币), 状态为待平仓;
        /// 原先不是待平仓的(新开仓)记下开仓时间
        /// </summary>
        public bool RewriteLocal(CoinsContractInfo local, CoinsContractInfo remote)
        {
            // PositionTime is kept when the rule was already 3, so only a new position gets the
            // current time. InvestAmt keeps its old value when RuleUtils.PositionValue gives 0 or
            // less.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsContract SET PositionTime=CASE WHEN Status=3 THEN PositionTime ELSE @p0 END, Status=3, PositionPrice=@p1, CoinsAmt=@p2, InstrumentID=@p3, InvestAmt=CASE WHEN @p4>0 THEN @p4 ELSE InvestAmt END WHERE ID=@p5",
                BaseProcess.DateTimeNow, remote.PositionPrice, remote.CoinsAmt, remote.InstrumentID, RuleUtils.PositionValue(local, remote.CoinsAmt, remote.PositionPrice), local.ID) > 0;
        }

        /// <summary>
        /// 规则的设置是否与策略模板一致(策略跟随同步时)。数量类(最大持仓, 止损数量, 预平仓持仓量, 改杠杆亏损)
        /// 按 规则OpenAmt/模板OpenAmt 换算后比较(模板没有OpenAmt时不换算); LoopStop不比较, 由跟随方式另行设置
        /// </summary>
        public bool IsEqual(CoinsContractTemplateInfo cti, CoinsContractInfo cci)
        {
            // Example: template OpenAmt 10 and rule OpenAmt 30 give rate 3, so a template
            // MaxReinforceAmount of 50 is compared with 150. A template OpenAmt of 0 gives rate 1.
            decimal rate = cti.OpenAmt != 0 ? cci.OpenAmt / cti.OpenAmt : 1;
            return cti.OpenDirect == cci.OpenDirect && cti.OpenTimeLimit == cci.OpenTimeLimit
                && DataRows.Same(cti.OpenPercentLimit, cci.OpenPercentLimit) && DataRows.Same(cti.OpenPercentBack, cci.OpenPercentBack)
                && DataRows.Same(cti.ClosePercentLimit, cci.ClosePercentLimit) && DataRows.Same(cti.ClosePercentBack, cci.ClosePercentBack)
                && DataRows.Same(cti.MaxReinforceAmount * rate, cci.MaxReinforceAmount) && DataRows.Same(cti.DropAmt * rate, cci.DropAmt)
                && DataRows.Same(cti.PreClosePositionAmt * rate, cci.PreClosePositionAmt) && DataRows.Same(cti.ChangeLeverageLoss * rate, cci.ChangeLeverageLoss)
                && cti.ReinforceFeeType == cci.ReinforceFeeType && DataRows.Same(cti.ReinforceRate, cci.ReinforceRate)
                && DataRows.Same(cti.ReinforcePercent, cci.ReinforcePercent) && DataRows.Same(cti.ReinforcePercentBack, cci.ReinforcePercentBack)
                && cti.ReinforceType == cci.ReinforceType && cti.KlineType == cci.KlineType && DataRows.Same(cti.DropPercent, cci.DropPercent)
                && DataRows.Same(cti.AmendPercentBack, cci.AmendPercentBack) && cti.CancelExpireLen == cci.CancelExpireLen && cti.StopOpen == cci.StopOpen
                && cti.EnablePreOpen == cci.EnablePreOpen && DataRows.Same(cti.PreOpenPriceDiff, cci.PreOpenPriceDiff)
                && cti.EnablePreClose == cci.EnablePreClose && DataRows.Same(cti.PreClosePriceDiff, cci.PreClosePriceDiff)
                && DataRows.Same(cti.ReinforceConfigJson, cci.ReinforceConfigJson) && cti.MarketOrderEnabled == cci.MarketOrderEnabled
                && cti.StopOpenTimeAfterLoss == cci.StopOpenTimeAfterLoss && DataRows.Same(cti.IndicatorName, cci.IndicatorName)
                && cti.IndicatorKline == cci.IndicatorKline && DataRows.Same(cti.OrderPriceFloat, cci.OrderPriceFloat)
                && cti.OpenGridPosition == cci.OpenGridPosition && DataRows.Same(cti.RevTrendAmtRate, cci.RevTrendAmtRate);
        }
    }

    /// <summary>
    /// 合约、趋势及其模板的数据类共用的小工具
    /// </summary>
    internal static class DataRows
    {
        /// <summary>
        /// 实体中存表的属性(可读写, 除ID及不存表的连出列ApiName/AccountName); skip中的也除去
        /// </summary>
        public static string[] Columns(Type type, params string[] skip)
        {
            List<string> names = new List<string>();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Only properties with both getter and setter count. ID is left out as the key,
                // and ApiName and AccountName are left out because they come from joins.
                if (p.CanRead && p.CanWrite && p.Name != "ID" && p.Name != "ApiName" && p.Name != "AccountName" && Array.IndexOf(skip, p.Name) < 0)
                {
                    names.Add(p.Name);
                }
            }
            return names.ToArray();
        }

        /// <summary>
        /// 数量比较到8位小数(存表经过浮点)
        /// </summary>
        public static bool Same(decimal a, decimal b)
        {
            // Both sides are rounded to 8 places before comparing, so 1.000000001 and 1.000000002
            // compare equal.
            return Utils.RoundDecimal(a, 8) == Utils.RoundDecimal(b, 8);
        }

        /// <summary>
        /// 文本比较, null与空串相同
        /// </summary>
        public static bool Same(string a, string b)
        {
            // A null and "" are treated as the same value.
            return (a ?? "") == (b ?? "");
        }
    }

    /// <summary>
    /// 工作线程手中的规则: 取出时记下各列(默认全部存表列)的值, 保存时只把与取出时不同的列写回。
    /// 按线程分开, 每个线程保存的是它自己上次取出的那批; 没被工作线程改过的列(例如界面刚改的状态)不会被旧值盖掉。
    /// 给了guardColumn时, 库中该列既不是取出时的也不是内存中的新值(期间被用户改过)的行不写, 以那次修改为准
    /// </summary>
    internal class WorkerRowCache<T> where T : class
    {
        private readonly string Table;
        private readonly PropertyInfo[] Props;
        private readonly PropertyInfo IDProp;
        private readonly int GuardIndex;
        /// <summary>
        /// Each thread sees its own Value, which starts as null, so one worker's Keep never
        /// replaces another's batch.
        /// </summary>
        private readonly ThreadLocal<List<KeyValuePair<T, object[]>>> Pending = new ThreadLocal<List<KeyValuePair<T, object[]>>>();

        public WorkerRowCache(string table, string[] columns = null, string guardColumn = null)
        {
            Table = table;
            // With no column list, all stored columns are used; for CoinsContract this includes
            // Status, so its guard is found.
            columns = columns ?? DataRows.Columns(typeof(T));
            Props = new PropertyInfo[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                Props[i] = typeof(T).GetProperty(columns[i]);
            }
            IDProp = typeof(T).GetProperty("ID");
            // GuardIndex is -1 when no guard is given or the guard column is not in the list, and
            // then Save adds no guard clause.
            GuardIndex = guardColumn == null ? -1 : Array.IndexOf(columns, guardColumn);
        }

        /// <summary>
        /// The values are boxed by reflection, and Save compares them with object.Equals, so
        /// numbers compare by value and strings by content.
        /// </summary>
        private object[] Values(T item)
        {
            object[] values = new object[Props.Length];
            for (int i = 0; i < Props.Length; i++)
            {
                values[i] = Props[i].GetValue(item, null);
            }
            return values;
        }

        /// <summary>
        /// 记下本线程取出的这批(替换上一批)
        /// </summary>
        public void Keep(T[] items)
        {
            List<KeyValuePair<T, object[]>> list = new List<KeyValuePair<T, object[]>>();
            for (int i = 0; i < items.Length; i++)
            {
                // The item objects themselves are kept, so Save sees the changes the worker later
                // makes to them.
                list.Add(new KeyValuePair<T, object[]>(items[i], Values(items[i])));
            }
            Pending.Value = list;
        }

        /// <summary>
        /// 写回本线程那批中改动过的列并清空; 写回的条数
        /// </summary>
        public int Save()
        {
            List<KeyValuePair<T, object[]>> list = Pending.Value;
            // The batch is cleared before writing, so a second Save without a new Keep returns 0.
            Pending.Value = null;
            int saved = 0;
            if (list == null)
            {
                return 0;
            }
            foreach (KeyValuePair<T, object[]> row in list)
            {
                object[] now = Values(row.Key);
                List<string> changed = new List<string>();
                for (int i = 0; i < Props.Length; i++)
                {
                    // The static Equals handles null on either side.
                    if (!Equals(now[i], row.Value[i]))
                    {
                        changed.Add(Props[i].Name);
                    }
                }
                if (changed.Count > 0)
                {
                    List<object> args = new List<object>();
                    // SetClause appends one arg per changed column, and the ID takes the next
                    // number. Example: with CoinsAmt and Status changed, they use @p0 and @p1, the
                    // ID uses @p2, and the guard values use @p3 and @p4.
                    string sql = "UPDATE " + Table + " SET " + BaseProcess.SetClause(row.Key, changed, args) + " WHERE ID=@p" + args.Count;
                    args.Add(IDProp.GetValue(row.Key, null));
                    if (GuardIndex >= 0)
                    {
                        // The row is written only if the table still holds the snapshot value or
                        // already holds the worker's new value. Example: snapshot 1, worker set 3,
                        // user paused to 0; 0 is in neither, so the pause stands.
                        sql += " AND " + Props[GuardIndex].Name + " IN (@p" + args.Count + ",@p" + (args.Count + 1) + ")";
                        args.Add(row.Value[GuardIndex]);
                        args.Add(now[GuardIndex]);
                    }
                    // ExecuteNonQuery reports affected rows, so rows skipped by the guard are not
                    // counted.
                    saved += BaseProcess.ExecuteNonQuery(sql, args.ToArray());
                }
            }
            return saved;
        }
    }
}
