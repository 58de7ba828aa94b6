/*
 * Stores and queries trend-trading rules in the CoinsTrend table, joining CoinsApi and
 * CoinsAccount to fill ApiName and AccountName. Every read goes through Select, which uses LEFT
 * joins for listings and INNER joins for the worker list, so enabled rows always have both an
 * exchange and an account. GetEnableList hands rows to the worker thread and records them in the
 * static WorkerRows cache, and SaveCachedData writes back what that cache holds. Update and
 * UpdateBat touch only setting columns. Run state is changed through SetStatus, ResetAll and the
 * worker write-back.
 */
using System;
using System.Collections.Generic;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 趋势交易规则(表CoinsTrend)。状态见Entity.TrendStatus; 暂停/运行见EnumCoinsTrendStatus。
    /// ApiName与AccountName不存表, 由CoinsApi与CoinsAccount连出。
    /// 启用的规则: 没有暂停(状态不为0), 且交易所(CoinsApi)与账户(CoinsAccount)都还在的规则;
    /// 交易完成的(5)也在其中, 由工作线程决定何时再买。
    /// </summary>
    public class CoinsTrend
    {
        private const string Table = "CoinsTrend";

        /// <summary>
        /// Select fills both {0} slots with the same word. With INNER, a rule whose ApiCode or
        /// AccountID matches no row drops out. With LEFT, the rule stays and its joined names come
        /// back null.
        /// </summary>
        private const string SelectSql = "SELECT t.*, a.ApiName AS ApiName, ac.AccountName AS AccountName FROM CoinsTrend t {0} JOIN CoinsApi a ON a.ApiCode=t.ApiCode {0} JOIN CoinsAccount ac ON ac.ID=t.AccountID";

        /// <summary>
        /// 规则的设置: Update只写这些列, 运行状态(状态, 买入价, 持仓, 利润, 记录GID...)不动
        /// </summary>
        private static readonly string[] SettingColumns = {
            "ApiCode", "AccountID", "CoinsName", "EqualCoinName", "BuyAmt", "SellPercentLimit", "SellPercentBack", "SellPercentEnabled",
            "ReinforceRate", "ReinforceFeeType", "ReinforcePercent", "ReinforcePercentBack", "ReinforceTimes", "ReinforceType", "ReinforceSale",
            "ReinforceConfigJson", "DropPercent", "DepthType", "CheckAmt", "KlineType", "CancelExpireLen", "CancelPartialType",
            "BuyIndicators", "BuyIndicatorAmt", "SellIndicators", "SellIndicatorAmt", "MarketOrderEnabled" };

        /// <summary>
        /// 工作线程手中的规则(GetEnableList取出的), SaveCachedData写回
        /// </summary>
        private static readonly WorkerRowCache<CoinsTrendInfo> WorkerRows = new WorkerRowCache<CoinsTrendInfo>(Table);

        private static CoinsTrendInfo[] Select(bool enabledOnly, string where, params object[] args)
        {
            return BaseProcess.Query<CoinsTrendInfo>(string.Format(SelectSql, enabledOnly ? "INNER" : "LEFT") + " WHERE " + where + " ORDER BY t.ID", args);
        }

        /// <summary>
        /// 列表; 空串与0表示不按该项过滤。equalCoinName为计价币, searchKey匹配币种名的一部分
        /// </summary>
        public CoinsTrendInfo[] GetList(string equalCoinName, string apiCode, long accountID, string searchKey)
        {
            // Later conditions number their parameters from args.Count, so each one takes the next
            // free index. For example, if Filter adds one parameter for each of the two strings,
            // accountID becomes @p2 and the search key becomes @p3.
            List<object> args = new List<object>();
            string where = "1=1" + BaseProcess.Filter("t.EqualCoinName=", equalCoinName, args) + BaseProcess.Filter("t.ApiCode=", apiCode, args);
            if (accountID > 0)
            {
                where += " AND t.AccountID=@p" + args.Count;
                args.Add(accountID);
            }
            if (!string.IsNullOrEmpty(searchKey))
            {
                where += " AND t.CoinsName LIKE @p" + args.Count;
                // The % signs on both sides let LIKE match the key anywhere in the name, so 'BT'
                // matches 'BTC'. Any % or _ typed by the user keeps its wildcard meaning.
                args.Add("%" + searchKey + "%");
            }
            // The LEFT joins keep rules whose exchange or account row is gone visible in listings.
            return Select(false, where, args.ToArray());
        }

        /// <summary>
        /// 一条规则; 不存在时ID为0
        /// </summary>
        public CoinsTrendInfo GetItem(long ID)
        {
            return First(Select(false, "t.ID=@p0", ID));
        }

        /// <summary>
        /// 该账户该交易对的规则(币名不分大小写); 不存在时ID为0
        /// </summary>
        public CoinsTrendInfo GetItem(long accountID, string coinsName, string equalCoinName)
        {
            // UPPER on both sides makes the match case-insensitive, so 'btc' finds 'BTC'. If
            // several rows match, First takes the lowest ID.
            return First(Select(false, "t.AccountID=@p0 AND UPPER(t.CoinsName)=UPPER(@p1) AND UPPER(t.EqualCoinName)=UPPER(@p2)", accountID, coinsName, equalCoinName));
        }

        /// <summary>
        /// 跟随该策略的第一条规则; 没有时ID为0
        /// </summary>
        public CoinsTrendInfo GetItemByPloyID(string ployID)
        {
            return First(GetListByPloyID(ployID));
        }

        /// <summary>
        /// 跟随该策略的规则
        /// </summary>
        public CoinsTrendInfo[] GetListByPloyID(string ployID)
        {
            // Unfollowing stores '', so the PloyID<>'' test stops an empty ployID from matching
            // every rule that follows nothing.
            return Select(false, "t.PloyID=@p0 AND t.PloyID<>''", ployID);
        }

        private static CoinsTrendInfo First(CoinsTrendInfo[] list)
        {
            // An empty result gives a fresh CoinsTrendInfo instead of null, and callers read its
            // ID of 0 as not found.
            return list.Length > 0 ? list[0] : new CoinsTrendInfo();
        }

        /// <summary>
        /// 启用的规则, 交给工作线程; 线程在内存中改动的列由SaveCachedData写回
        /// </summary>
        public CoinsTrendInfo[] GetEnableList()
        {
            // The INNER joins plus Status<>0 keep only unpaused rules whose exchange and account
            // still exist. Keep records these rows so that SaveCachedData can later write back the
            // worker's changes.
            CoinsTrendInfo[] list = Select(true, "t.Status<>0");
            WorkerRows.Keep(list);
            return list;
        }

        /// <summary>
        /// 本线程上次GetEnableList取出的规则中, 工作线程在内存里改动的列写回表; 写回的条数
        /// </summary>
        public static int SaveCachedData()
        {
            return WorkerRows.Save();
        }

        /// <summary>
        /// 同一交易所、账户、交易对(币名不分大小写)是否已有规则
        /// </summary>
        public bool IsExisted(string apiCode, long accountID, string coinsName, string equalCoinName)
        {
            // Unlike GetItem(accountID, ...), this count also matches ApiCode, so the same pair
            // under another exchange does not count as existing.
            object cnt = BaseProcess.ExecuteScalar("SELECT COUNT(*) FROM CoinsTrend WHERE ApiCode=@p0 AND AccountID=@p1 AND UPPER(CoinsName)=UPPER(@p2) AND UPPER(EqualCoinName)=UPPER(@p3)",
                apiCode, accountID, coinsName, equalCoinName);
            // GetLong turns the scalar into a long, whatever numeric type it is returned as,
            // before the > 0 test.
            return Utils.GetLong(cnt) > 0;
        }

        /// <summary>
        /// 新增; 没有创建时间时记下当前时间
        /// </summary>
        public bool Add(CoinsTrendInfo info)
        {
            // An unset (MinValue) time means the caller gave none.
            if (info.CreateTime == DateTime.MinValue)
            {
                info.CreateTime = BaseProcess.DateTimeNow;
            }
            return BaseProcess.InsertEntity(Table, info) > 0;
        }

        /// <summary>
        /// 保存规则的设置(SettingColumns), 运行状态不动
        /// </summary>
        public bool Update(CoinsTrendInfo info)
        {
            // Run-state columns are not in SettingColumns, so saving a form cannot overwrite the
            // position, profit or record GID that the worker keeps.
            return BaseProcess.UpdateEntity(Table, info, SettingColumns) > 0;
        }

        /// <summary>
        /// 批量修改: info的交易所、账户、计价币(空时不限)下的全部规则改用info的设置(交易对不变); 改动的条数
        /// </summary>
        public int UpdateBat(CoinsTrendInfo info)
        {
            // SetClause puts the setting values into args first, so the WHERE placeholders start
            // at args.Count. There are 23 columns from index 4 of 27, so if SetClause adds one
            // parameter per column, ApiCode becomes @p23 and AccountID becomes @p24.
            List<object> args = new List<object>();
            // SettingColumns的前四项是交易所、账户、交易对, 批量修改不改它们
            string sql = "UPDATE CoinsTrend SET " + BaseProcess.SetClause(info, new ArraySegment<string>(SettingColumns, 4, SettingColumns.Length - 4), args)
                + " WHERE ApiCode=@p" + args.Count + " AND AccountID=@p" + (args.Count + 1);
            // These two are added after the SQL text is built so that their positions match the
            // numbers taken from args.Count above.
            args.Add(info.ApiCode);
            args.Add(info.AccountID);
            // Filter runs after the two WHERE parameters, so any parameter it adds takes the next
            // index.
            sql += BaseProcess.Filter("EqualCoinName=", info.EqualCoinName, args);
            // Returns the number of rows changed, which is 0 when none match.
            return BaseProcess.ExecuteNonQuery(sql, args.ToArray());
        }

        /// <summary>
        /// Returns true only when a row was deleted.
        /// </summary>
        public bool Delete(long ID)
        {
            return BaseProcess.ExecuteNonQuery("DELETE FROM CoinsTrend WHERE ID=@p0", ID) > 0;
        }

        /// <summary>
        /// Only Status is written. Holdings and other run state stay, unlike in ResetAll.
        /// </summary>
        public bool SetStatus(long ID, int status)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsTrend SET Status=@p0 WHERE ID=@p1", status, ID) > 0;
        }

        /// <summary>
        /// 清掉持仓, 开始新一轮: 暂停的规则仍暂停, 其他回到待买入
        /// </summary>
        public bool ResetAll(long ID)
        {
            // The CASE keeps a paused status of 0 at 0 and turns every other status into 1. Price,
            // holdings, investment, reinforce count, LastChange and the record GID are cleared in
            // the same statement, so the next round starts from zero.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsTrend SET Status=CASE WHEN Status=0 THEN 0 ELSE 1 END, BuyPrice=0, CoinsAmt=0, InvestAmt=0, HasReinforceTimes=0, LastChange=0, CurrentRecordGID='' WHERE ID=@p0", ID) > 0;
        }

        /// <summary>
        /// 把该交易所、账户、交易对的规则挂到策略ployID下; ployID不大于0时解除跟随
        /// </summary>
        public bool SetPloyID(string apiCode, long accountID, string coinsName, string equalCoinName, long ployID)
        {
            // PloyID is stored as text, so 12 becomes '12' while 0 or a negative id becomes '',
            // which GetListByPloyID never matches. Returns true if any row changed.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsTrend SET PloyID=@p0 WHERE ApiCode=@p1 AND AccountID=@p2 AND UPPER(CoinsName)=UPPER(@p3) AND UPPER(EqualCoinName)=UPPER(@p4)",
                ployID > 0 ? ployID.ToString() : "", apiCode, accountID, coinsName, equalCoinName) > 0;
        }

        /// <summary>
        /// 策略已删除: 跟随它的规则解除跟随
        /// </summary>
        public bool DisablePloyFollow(string ployID)
        {
            // The PloyID<>'' guard stops an empty argument from touching rules that already follow
            // nothing.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsTrend SET PloyID='' WHERE PloyID=@p0 AND PloyID<>''", ployID) > 0;
        }

        /// <summary>
        /// 规则的设置是否与策略模板一致(策略跟随同步时, 比较同步会改写的各项)
        /// </summary>
        public bool IsEqual(CoinsTrendTemplateInfo tti, CoinsTrendInfo cti)
        {
            // Same compares some fields and == compares the rest, and every field must match for
            // true. ApiCode, AccountID, the pair and BuyAmt are not compared.
            return DataRows.Same(tti.SellPercentLimit, cti.SellPercentLimit) && DataRows.Same(tti.SellPercentBack, cti.SellPercentBack)
                && tti.SellPercentEnabled == cti.SellPercentEnabled && DataRows.Same(tti.ReinforceRate, cti.ReinforceRate)
                && DataRows.Same(tti.ReinforcePercent, cti.ReinforcePercent) && DataRows.Same(tti.ReinforcePercentBack, cti.ReinforcePercentBack)
                && tti.ReinforceTimes == cti.ReinforceTimes && tti.ReinforceFeeType == cti.ReinforceFeeType && tti.ReinforceType == cti.ReinforceType
                && tti.ReinforceSale == cti.ReinforceSale && DataRows.Same(tti.ReinforceConfigJson, cti.ReinforceConfigJson)
                && DataRows.Same(tti.DropPercent, cti.DropPercent) && tti.DepthType == cti.DepthType && DataRows.Same(tti.CheckAmt, cti.CheckAmt)
                && tti.KlineType == cti.KlineType && tti.CancelExpireLen == cti.CancelExpireLen && tti.CancelPartialType == cti.CancelPartialType
                && DataRows.Same(tti.BuyIndicators, cti.BuyIndicators) && tti.BuyIndicatorAmt == cti.BuyIndicatorAmt
                && DataRows.Same(tti.SellIndicators, cti.SellIndicators) && tti.SellIndicatorAmt == cti.SellIndicatorAmt
                && tti.MarketOrderEnabled == cti.MarketOrderEnabled;
        }
    }
}
