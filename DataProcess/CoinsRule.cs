/*
 * Manages the CoinsRule table: filtered listings joined to account and exchange names, inserts and
 * parameter edits, status and reset writes, and a holding rebuild from CoinsRecord buy rows. The
 * worker path runs in a fixed order: GetEnableListByIDS loads running rules into WorkerRows, the
 * rules advance in memory, and SaveCachedData writes the changed StateFields back and empties the
 * cache. Update, UpdateBat, IsEqual and both SQL builders all walk TemplateFields, so a name added
 * there reaches each of them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 高频/常规现货规则(CoinsRule 表)。
    /// Status: 0未开始 1待买入 2已买入待确认 3待卖出 4已卖出待确认 5交易完成 6交易撤消; 1到4为运行中。
    /// RuleType: 0高频 1常规买入 2常规卖出。账户名和交易所名不入表，查询时从 CoinsAccount / CoinsApi 取。
    /// 工作线程: GetEnableListByIDS 取出的规则留在本线程的缓存里，RuleUtils 在内存中推进它们的状态，
    /// 一轮处理完后 SaveCachedData 把变动的运行字段写回库。
    /// </summary>
    public class CoinsRule
    {
        /// <summary>
        /// LEFT JOIN keeps rules whose account or exchange row is missing; the joined names are
        /// then null.
        /// </summary>
        private const string SelectSql = "SELECT r.*, a.AccountName, p.ApiName FROM CoinsRule r LEFT JOIN CoinsAccount a ON a.ID=r.AccountID LEFT JOIN CoinsApi p ON p.ApiCode=r.ApiCode";

        /// <summary>
        /// 模板参数: 跟随策略(FrmMain)时从模板复制到规则的字段
        /// </summary>
        internal static readonly string[] TemplateFields = new string[] {
            "BuyTimeLimit", "BuyPercentLimit", "SellPercentLimit", "ReinforceTimes", "ExceptPercent", "DropPercent",
            "PullTime", "PullUpRate", "PullStopLen", "PullAddBuyRate", "ReinforceRate", "BuyPercentBack", "SellPercentBack",
            "ReinforcePercent", "ReinforcePercentBack", "DepthType", "CheckAmt", "LoopStop", "ReinforceSale", "ReinforceType",
            "CancelExpireLen", "CancelPartialType", "ReinforceFeeType", "ReinforceConfigJson", "PullType", "CancelExpireLenUnit",
            "AmendPercentBack", "CloseGridPosition", "EnableEQPriceCheck", "MinTradeAmt" };

        /// <summary>
        /// 运行状态字段: 工作线程推进规则时改变、由 SaveCachedData 写回的字段
        /// </summary>
        private static readonly string[] StateFields = new string[] {
            "Status", "BuyTime", "BuyPrice", "CoinsAmt", "InvestAmt", "ProfitsAmt", "HasReinforceTimes", "LastMessage",
            "CurrentPrice", "CurrentPriceTime", "EQCurrentPrice", "EQCheckPointPrice", "CheckPointPrice", "CheckPointTime",
            "TurnPrice", "LastChange", "CurrentRecordGID", "PullStopTime" };

        /// <summary>
        /// 重置时清空的持仓字段
        /// </summary>
        private const string ClearHoldingSql = "CoinsAmt=0,InvestAmt=0,BuyPrice=0,HasReinforceTimes=0,CurrentRecordGID='',TurnPrice=0,LastChange=0,CheckPointPrice=0,EQCheckPointPrice=0";

        /// <summary>
        /// 工作线程手中的规则(GetEnableListByIDS 取出的); 期间被用户改了状态(暂停、重置)的规则不写回
        /// </summary>
        private static readonly WorkerRowCache<CoinsRuleInfo> WorkerRows = new WorkerRowCache<CoinsRuleInfo>("CoinsRule", StateFields, "Status");

        #region 查询

        /// <summary>
        /// 规则列表。空串/0为不过滤; isNormal true 为常规规则(RuleType 不为0)，false 为高频规则;
        /// searchKey 按币种名模糊匹配; status 小于0为不过滤
        /// </summary>
        public CoinsRuleInfo[] GetList(string equalCoinName, string ruleTag, string apiCode, long accountID, bool isNormal, string searchKey, int status = -1)
        {
            List<object> args = new List<object>();
            // RuleType 0 is high-frequency; <>0 takes both normal kinds, 1 (buy) and 2 (sell).
            string sql = SelectSql + (isNormal ? " WHERE r.RuleType<>0" : " WHERE r.RuleType=0");
            // Each filter numbers its placeholder from args.Count, so these and the later
            // conditions must be appended in the same order as their arguments are added.
            sql += BaseProcess.Filter("r.EqualCoinName=", equalCoinName, args) + BaseProcess.Filter("r.RuleTag=", ruleTag, args) + BaseProcess.Filter("r.ApiCode=", apiCode, args);
            if (accountID > 0)
            {
                sql += " AND r.AccountID=@p" + args.Count;
                args.Add(accountID);
            }
            // A key of only spaces counts as no key; otherwise the trimmed text is wrapped in %
            // for a contains match.
            if (!string.IsNullOrEmpty(searchKey) && searchKey.Trim() != "")
            {
                sql += " AND r.CoinsName LIKE @p" + args.Count;
                args.Add("%" + searchKey.Trim() + "%");
            }
            if (status >= 0)
            {
                sql += " AND r.Status=@p" + args.Count;
                args.Add(status);
            }
            return BaseProcess.Query<CoinsRuleInfo>(sql + " ORDER BY r.ID", args.ToArray());
        }

        /// <summary>
        /// 某交易所、账户下的高频(isNormal false)或常规规则
        /// </summary>
        public CoinsRuleInfo[] GetList(string apiCode, long accountID, bool isNormal, string searchKey)
        {
            return GetList("", "", apiCode, accountID, isNormal, searchKey);
        }

        /// <summary>
        /// 按ID取规则，不存在时返回ID为0的空规则
        /// </summary>
        public CoinsRuleInfo GetItem(long id)
        {
            return BaseProcess.QueryItem<CoinsRuleInfo>(SelectSql + " WHERE r.ID=@p0", id) ?? new CoinsRuleInfo();
        }

        /// <summary>
        /// 按账户、币对和规则类型取规则(币名不分大小写)，不存在时返回ID为0的空规则
        /// </summary>
        public CoinsRuleInfo GetItem(long accountID, string coinsName, string equalCoinName, int ruleType)
        {
            // Coin names are compared uppercased on both sides, so btc/usdt finds BTC/USDT; with
            // several matches the lowest ID is returned.
            return BaseProcess.QueryItem<CoinsRuleInfo>(SelectSql + " WHERE r.AccountID=@p0 AND UPPER(r.CoinsName)=UPPER(@p1) AND UPPER(r.EqualCoinName)=UPPER(@p2) AND r.RuleType=@p3 ORDER BY r.ID",
                accountID, coinsName, equalCoinName, ruleType) ?? new CoinsRuleInfo();
        }

        /// <summary>
        /// 关联该策略的第一条规则，没有时返回ID为0的空规则
        /// </summary>
        public CoinsRuleInfo GetItemByPloyID(string ployID)
        {
            CoinsRuleInfo[] list = GetListByPloyID(ployID);
            // GetListByPloyID sorts by ID, so this is the oldest linked rule.
            return list.Length > 0 ? list[0] : new CoinsRuleInfo();
        }

        /// <summary>
        /// 关联该策略的全部规则
        /// </summary>
        public CoinsRuleInfo[] GetListByPloyID(string ployID)
        {
            return BaseProcess.Query<CoinsRuleInfo>(SelectSql + " WHERE r.PloyID=@p0 ORDER BY r.ID", ployID);
        }

        /// <summary>
        /// 运行中(状态1到4)的规则
        /// </summary>
        public CoinsRuleInfo[] GetEnableList()
        {
            return BaseProcess.Query<CoinsRuleInfo>(SelectSql + " WHERE r.Status BETWEEN 1 AND 4 ORDER BY r.ID");
        }

        /// <summary>
        /// ids("12,40,7")中运行中的规则; 取出的规则记入本线程缓存，处理后由 SaveCachedData 写回
        /// </summary>
        public CoinsRuleInfo[] GetEnableListByIDS(string ids)
        {
            List<object> args = new List<object>();
            string marks = BaseProcess.InList(ids, args, true);
            // When InList adds no arguments, the method returns an empty array without querying
            // and without touching the worker cache.
            if (args.Count == 0)
            {
                return new CoinsRuleInfo[0];
            }
            CoinsRuleInfo[] list = BaseProcess.Query<CoinsRuleInfo>(SelectSql + " WHERE r.Status BETWEEN 1 AND 4 AND r.ID IN (" + marks + ") ORDER BY r.ID", args.ToArray());
            // Keep records these rows as they are now, the state that Save later compares against;
            // IDs in the list that are not in Status 1 to 4 never reach the cache.
            WorkerRows.Keep(list);
            return list;
        }

        /// <summary>
        /// 已存在同交易所、账户、币对的规则
        /// </summary>
        public bool IsExisted(string apiCode, long accountID, string coinsName, string equalCoinName)
        {
            // Exchange and account must match exactly and coin names without case, across every
            // RuleType, so a normal rule on the same pair also counts.
            return Utils.GetLong(BaseProcess.ExecuteScalar("SELECT COUNT(*) FROM CoinsRule WHERE ApiCode=@p0 AND AccountID=@p1 AND UPPER(CoinsName)=UPPER(@p2) AND UPPER(EqualCoinName)=UPPER(@p3)",
                apiCode, accountID, coinsName, equalCoinName)) > 0;
        }

        /// <summary>
        /// 全部规则归类(非空，去重)
        /// </summary>
        public string[] GetRuleTagList()
        {
            // Only RuleTag is selected, so each returned CoinsRuleInfo carries just the tag.
            CoinsRuleInfo[] list = BaseProcess.Query<CoinsRuleInfo>("SELECT DISTINCT RuleTag FROM CoinsRule WHERE RuleTag<>'' ORDER BY RuleTag");
            string[] tags = new string[list.Length];
            for (int i = 0; i < list.Length; i++)
            {
                tags[i] = list[i].RuleTag;
            }
            return tags;
        }

        /// <summary>
        /// 规则参数与模板一致(比较 TemplateFields; ExceptPercent 除外，规则的该值恒读作1000)
        /// </summary>
        public bool IsEqual(CoinsRuleTemplateInfo template, CoinsRuleInfo rule)
        {
            // Every name here must be a public property of both CoinsRuleTemplateInfo and
            // CoinsRuleInfo, or GetProperty yields null and the call throws.
            foreach (string name in TemplateFields)
            {
                // Because this field is skipped, a template and a rule that differ only in
                // ExceptPercent still count as equal.
                if (name == "ExceptPercent")
                {
                    continue;
                }
                object t = typeof(CoinsRuleTemplateInfo).GetProperty(name).GetValue(template, null);
                object r = typeof(CoinsRuleInfo).GetProperty(name).GetValue(rule, null);
                // Null on either side is read as an empty string, so null and "" compare equal.
                // Values are compared boxed, so both properties need the same type: decimal 1 and
                // int 1 would not match.
                if (!object.Equals(t ?? (object)"", r ?? (object)""))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 新增、修改、删除

        /// <summary>
        /// 新增规则; 空的 CurrentRecordGID、RuleTag、PloyID 存为空串，未给创建时间时取当前时间
        /// </summary>
        public bool Add(CoinsRuleInfo rule)
        {
            // Null strings become empty so the row fits the '' tests used elsewhere, such as
            // PloyID<>'' in DisablePloyFollowByPloyIDS.
            if (rule.CurrentRecordGID == null) rule.CurrentRecordGID = "";
            if (rule.RuleTag == null) rule.RuleTag = "";
            if (rule.PloyID == null) rule.PloyID = "";
            // MinValue is the unset default, so a creation time the caller supplied is kept.
            if (rule.CreateTime == DateTime.MinValue) rule.CreateTime = BaseProcess.DateTimeNow;
            return BaseProcess.InsertEntity("CoinsRule", rule) > 0;
        }

        /// <summary>
        /// 保存规则参数: 交易所、账户、币对、类型、买入额和模板参数; 常规规则(RuleType不为0)的买入价也是参数。
        /// 运行状态、持仓、归类和跟随策略不变
        /// </summary>
        public bool Update(CoinsRuleInfo rule)
        {
            // The seven identity and amount columns come first and the 30 TemplateFields are
            // appended, 37 names before any BuyPrice.
            List<string> fields = new List<string>(new string[] { "ApiCode", "AccountID", "CoinsName", "EqualCoinName", "RuleType", "BuyAmt", "CloseGridProfit" });
            fields.AddRange(TemplateFields);
            // For a high-frequency rule BuyPrice is a state value, written back through
            // StateFields and recomputed by ReSumBuyDetal, so an edit here leaves it alone.
            if (rule.RuleType != 0)
            {
                fields.Add("BuyPrice");
            }
            return BaseProcess.UpdateEntity("CoinsRule", rule, fields) > 0;
        }

        /// <summary>
        /// 批量修改: 交易所、账户、计价币下全部高频规则的买入额和模板参数; 修改条数
        /// </summary>
        public int UpdateBat(CoinsRuleInfo rule)
        {
            List<string> fields = new List<string>(new string[] { "BuyAmt", "CloseGridProfit" });
            fields.AddRange(TemplateFields);
            List<object> args = new List<object>();
            // The three WHERE placeholders are numbered from args.Count after SetClause has filled
            // args but before the keys are added, so they follow the SET arguments; adding the
            // keys first would shift every number.
            string sql = "UPDATE CoinsRule SET " + BaseProcess.SetClause(rule, fields, args) + " WHERE RuleType=0 AND ApiCode=@p" + args.Count + " AND AccountID=@p" + (args.Count + 1) + " AND EqualCoinName=@p" + (args.Count + 2);
            // Keys are added in the same order as the numbered placeholders: exchange, account,
            // quote coin.
            args.Add(rule.ApiCode);
            args.Add(rule.AccountID);
            args.Add(rule.EqualCoinName);
            return BaseProcess.ExecuteNonQuery(sql, args.ToArray());
        }

        /// <summary>
        /// 机器人按规则提议修改某账户、计价币下的高频规则(ruleTag 为空时不限归类); 有规则被修改时为true
        /// </summary>
        public bool UpdateByRulePropose(int buyTimeLimit, decimal buyPercentLimit, decimal buyPercentBack, decimal sellPercentLimit, decimal sellPercentBack, decimal reinforcePercent, decimal reinforcePercentBack, string ruleTag, long accountID, string equalCoinName)
        {
            // The nine fixed values are @p0 to @p8 in list order, and the optional RuleTag
            // condition is appended after them, so its argument follows the ninth.
            List<object> args = new List<object>(new object[] { buyTimeLimit, buyPercentLimit, buyPercentBack, sellPercentLimit, sellPercentBack, reinforcePercent, reinforcePercentBack, accountID, equalCoinName });
            string sql = "UPDATE CoinsRule SET BuyTimeLimit=@p0,BuyPercentLimit=@p1,BuyPercentBack=@p2,SellPercentLimit=@p3,SellPercentBack=@p4,ReinforcePercent=@p5,ReinforcePercentBack=@p6"
                + " WHERE RuleType=0 AND AccountID=@p7 AND EqualCoinName=@p8" + BaseProcess.Filter("RuleTag=", ruleTag, args);
            return BaseProcess.ExecuteNonQuery(sql, args.ToArray()) > 0;
        }

        /// <summary>
        /// 修改一条规则的买入额
        /// </summary>
        public bool UpdateBuyAmt(long id, decimal buyAmt)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET BuyAmt=@p1 WHERE ID=@p0", id, buyAmt) > 0;
        }

        /// <summary>
        /// 修改交易所、账户、计价币(及归类，空为不限)下全部高频规则的买入额; 修改条数
        /// </summary>
        public int UpdateBuyAmt(string apiCode, long accountID, string equalCoinName, string ruleTag, decimal buyAmt)
        {
            List<object> args = new List<object>(new object[] { buyAmt, apiCode, accountID, equalCoinName });
            string sql = "UPDATE CoinsRule SET BuyAmt=@p0 WHERE RuleType=0 AND ApiCode=@p1 AND AccountID=@p2 AND EqualCoinName=@p3" + BaseProcess.Filter("RuleTag=", ruleTag, args);
            return BaseProcess.ExecuteNonQuery(sql, args.ToArray());
        }

        /// <summary>
        /// 删除规则
        /// </summary>
        public bool Delete(long id)
        {
            return BaseProcess.ExecuteNonQuery("DELETE FROM CoinsRule WHERE ID=@p0", id) > 0;
        }

        /// <summary>
        /// 删除黑名单币种未持仓(状态0、1)的高频规则; 有删除时为true
        /// </summary>
        public bool DeleteBanedCoin(string coinsName)
        {
            // Status 0 and 1 hold no coins, so only rules without a position are removed; rules in
            // Status 2 and above are kept.
            return BaseProcess.ExecuteNonQuery("DELETE FROM CoinsRule WHERE RuleType=0 AND Status<=1 AND UPPER(CoinsName)=UPPER(@p0)", coinsName) > 0;
        }

        /// <summary>
        /// 删除交易完成(状态5)的常规规则; 删除条数
        /// </summary>
        public int DeleteFinishedForNormalBill()
        {
            // RuleType <>0 covers normal buy and sell rules; high-frequency rules are not removed
            // here.
            return BaseProcess.ExecuteNonQuery("DELETE FROM CoinsRule WHERE RuleType<>0 AND Status=5");
        }

        #endregion

        #region 状态

        /// <summary>
        /// 设置状态
        /// </summary>
        public bool SetStatus(long id, int status)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET Status=@p1 WHERE ID=@p0", id, status) > 0;
        }

        /// <summary>
        /// 设置循环方式(0无限循环，其它循环后停止)
        /// </summary>
        public bool SetLoopStop(long id, int loopStop)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET LoopStop=@p1 WHERE ID=@p0", id, loopStop) > 0;
        }

        /// <summary>
        /// 关联策略; ployID 不大于0时解除关联
        /// </summary>
        public bool SetPloyID(string apiCode, long accountID, string coinsName, string equalCoinName, long ployID)
        {
            // PloyID is stored as text: 12 is written as "12", and 0 or any negative value as "",
            // the unlinked value.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET PloyID=@p4 WHERE ApiCode=@p0 AND AccountID=@p1 AND UPPER(CoinsName)=UPPER(@p2) AND UPPER(EqualCoinName)=UPPER(@p3)",
                apiCode, accountID, coinsName, equalCoinName, ployID > 0 ? ployID.ToString() : "") > 0;
        }

        /// <summary>
        /// 解除该策略下全部规则的跟随
        /// </summary>
        public bool DisablePloyFollow(string ployID)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET PloyID='' WHERE PloyID=@p0", ployID) > 0;
        }

        /// <summary>
        /// 解除不在策略列表("'12','40'")中的规则的跟随; 列表为空时不做任何修改
        /// </summary>
        public bool DisablePloyFollowByPloyIDS(string ployIDs)
        {
            List<object> args = new List<object>();
            string marks = BaseProcess.InList(ployIDs, args, false);
            // With no values there is nothing to exclude, so the UPDATE is skipped and false comes
            // back, the same answer as when no rule changed.
            if (args.Count == 0)
            {
                return false;
            }
            // PloyID<>'' leaves rules that are already unlinked out of the count, so true means at
            // least one rule was actually unlinked.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET PloyID='' WHERE PloyID<>'' AND PloyID NOT IN (" + marks + ")", args.ToArray()) > 0;
        }

        /// <summary>
        /// 设置拉升暂停截止时间
        /// </summary>
        public bool SetPullStopTime(long id, DateTime pullStopTime)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET PullStopTime=@p1 WHERE ID=@p0", id, pullStopTime) > 0;
        }

        /// <summary>
        /// 设置当前统计明细GID
        /// </summary>
        public bool SetCurrentRecordGID(long id, string recordGID)
        {
            // Null is stored as an empty string, which ReSumBuyDetal never matches because it
            // refuses an empty GID.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET CurrentRecordGID=@p1 WHERE ID=@p0", id, recordGID ?? "") > 0;
        }

        /// <summary>
        /// 修改最大补仓次数
        /// </summary>
        public bool ChangeReinforce(long id, int reinforceTimes)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET ReinforceTimes=@p1 WHERE ID=@p0", id, reinforceTimes) > 0;
        }

        /// <summary>
        /// 清零全部规则的累计利润
        /// </summary>
        public bool ClearProfitTotal()
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET ProfitsAmt=0") > 0;
        }

        /// <summary>
        /// 清空持仓(持仓已另行处理); loopStop 为0时回到待买入，否则停在未开始。累计利润和循环方式不变
        /// </summary>
        public bool Reset(long id, int loopStop)
        {
            // loopStop 0 sets Status 1 (waiting to buy); 1 or any other value sets Status 0 (not
            // started). ProfitsAmt is outside ClearHoldingSql, so the profit survives.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET " + ClearHoldingSql + ",Status=@p1 WHERE ID=@p0", id, loopStop == 0 ? 1 : 0) > 0;
        }

        /// <summary>
        /// 全部初始化(循环规则): 清空持仓、累计利润和消息，回到待买入
        /// </summary>
        public bool ResetAll(long id)
        {
            // Adds ProfitsAmt=0 and an empty LastMessage to the shared holding reset, then sets
            // Status 1.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET " + ClearHoldingSql + ",ProfitsAmt=0,LastMessage='',Status=1 WHERE ID=@p0", id) > 0;
        }

        /// <summary>
        /// 全部初始化(循环后停止的规则): 同 ResetAll，但停在未开始
        /// </summary>
        public bool ResetAllNotLoop(long id)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET " + ClearHoldingSql + ",ProfitsAmt=0,LastMessage='',Status=0 WHERE ID=@p0", id) > 0;
        }

        /// <summary>
        /// 按统计明细GID的买入记录重算持仓(同 FrmSetPosition 的口径: 已完成、未卖出、未被对冲的高频买入单，
        /// 加上指向它的反向单数量): 币数、本金、均价、已补仓次数; 有持仓且未暂停的规则转为待卖出
        /// </summary>
        public bool ReSumBuyDetal(string recordGID)
        {
            // An empty GID is refused because the UPDATE matches on CurrentRecordGID, and Add
            // stores '' for rules without one, so every such rule would be overwritten.
            if (string.IsNullOrEmpty(recordGID))
            {
                return false;
            }
            CoinsRecordInfo[] records = new CoinsRecord().GetItems(recordGID);
            decimal coins = 0, invest = 0;
            int lots = 0;
            foreach (CoinsRecordInfo lot in records)
            {
                // A lot counts only if it is completed (2), unsold (SaleStatus 0), from a
                // high-frequency rule, a buy (RecordType 0) and not itself a reverse row
                // (ReverseID 0).
                if (lot.Status == 2 && lot.SaleStatus == 0 && lot.RuleType == 0 && lot.RecordType == 0 && lot.ReverseID == 0)
                {
                    decimal amt = lot.TradeCoinAmt;
                    // Rows whose ReverseID points at this lot add their TradeCoinAmt to it,
                    // whatever their own status or type.
                    foreach (CoinsRecordInfo rev in records)
                    {
                        if (rev.ReverseID == lot.ID)
                        {
                            amt += rev.TradeCoinAmt;
                        }
                    }
                    // A lot whose combined amount is zero or less is skipped and not counted as a
                    // purchase.
                    if (amt > 0)
                    {
                        lots++;
                        coins += amt;
                        // Cost uses the lot's own TradePrice for the whole combined amount,
                        // reverse rows included. Example: lot 10 at 2 plus a reverse row of 5
                        // gives 15 coins and cost 30; a second lot of 5 at 4 adds 20, so coins 20,
                        // invest 50, price 2.5, lots 2.
                        invest += amt * lot.TradePrice;
                    }
                }
            }
            // With no counted coins the price is 0, which avoids a division by zero.
            decimal price = coins > 0 ? invest / coins : 0;
            // HasReinforceTimes is lots minus one, floored at 0, so two lots give 1 and none give
            // 0. Status becomes 3 only when coins are held and the rule is not at 0, BuyTime is
            // set to now only when coins are held, and every rule carrying this GID is updated.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET CoinsAmt=@p1,InvestAmt=@p2,BuyPrice=@p3,HasReinforceTimes=@p4,"
                + "Status=CASE WHEN @p1>0 AND Status<>0 THEN 3 ELSE Status END,BuyTime=CASE WHEN @p1>0 THEN @p5 ELSE BuyTime END WHERE CurrentRecordGID=@p0",
                recordGID, coins, invest, price, Math.Max(lots - 1, 0), BaseProcess.DateTimeNow) > 0;
        }

        /// <summary>
        /// 把本线程缓存的规则(GetEnableListByIDS 取出后在内存中推进的)变动过的运行字段写回库，并清空缓存。
        /// 库中状态既不是读取时的也不是内存中的新状态(期间被用户暂停、重置)的规则不写，以那次修改为准
        /// </summary>
        public static void SaveCachedData()
        {
            // Call this on the thread that called GetEnableListByIDS, because the cache is per
            // thread; a rule loaded but never saved keeps its in-memory changes out of the
            // database.
            WorkerRows.Save();
        }

        #endregion

        #region 拼接SQL(机器人按模板批量切换，由调用方合并后执行)

        /// <summary>
        /// 按模板新增高频规则的 INSERT 语句(以;结尾); 状态和买入额取模板的
        /// </summary>
        public string BuildAddSQL(string apiCode, long accountID, string coinsName, string equalCoinName, CoinsRuleTemplateInfo template)
        {
            // Names and values are paired by position: eleven fixed names here and eleven values
            // below, then one of each per template field, 41 columns in all.
            List<string> names = new List<string>(new string[] { "ApiCode", "AccountID", "CoinsName", "EqualCoinName", "RuleType", "BuyAmt", "Status", "CurrentRecordGID", "RuleTag", "PloyID", "CreateTime" });
            List<string> values = new List<string>();
            // RuleType 0 makes each built row a high-frequency rule. CurrentRecordGID, RuleTag and
            // PloyID get '' as Add would give them, and CreateTime is fixed into the text when it
            // is built.
            foreach (object v in new object[] { apiCode, accountID, coinsName, equalCoinName, 0, template.BuyAmt, template.Status, "", "", "", BaseProcess.DateTimeNow })
            {
                values.Add(SqlLiteral(v));
            }
            foreach (string name in TemplateFields)
            {
                names.Add(name);
                // Unlike IsEqual, ExceptPercent is included, so the template's value is written.
                values.Add(SqlLiteral(typeof(CoinsRuleTemplateInfo).GetProperty(name).GetValue(template, null)));
            }
            return "INSERT INTO CoinsRule (" + string.Join(",", names.ToArray()) + ") VALUES (" + string.Join(",", values.ToArray()) + ");";
        }

        /// <summary>
        /// 把规则id的模板参数改为模板的 UPDATE 语句(以;结尾); 规则须仍属该交易所、账户和币对
        /// </summary>
        public string BuildUpdateSQL(string apiCode, long accountID, string coinsName, string equalCoinName, CoinsRuleTemplateInfo template, long id)
        {
            List<string> sets = new List<string>();
            foreach (string name in TemplateFields)
            {
                sets.Add(name + "=" + SqlLiteral(typeof(CoinsRuleTemplateInfo).GetProperty(name).GetValue(template, null)));
            }
            // Values are inlined with SqlLiteral rather than bound, so the caller can join the
            // text with other statements. The extra key tests make the UPDATE change nothing if
            // rule id now belongs to another exchange, account or pair.
            return "UPDATE CoinsRule SET " + string.Join(",", sets.ToArray()) + " WHERE ID=" + SqlLiteral(id) + " AND ApiCode=" + SqlLiteral(apiCode)
                + " AND AccountID=" + SqlLiteral(accountID) + " AND UPPER(CoinsName)=UPPER(" + SqlLiteral(coinsName) + ") AND UPPER(EqualCoinName)=UPPER(" + SqlLiteral(equalCoinName) + ");";
        }

        /// <summary>
        /// A value as SQL text: strings quoted with single quotes doubled, numbers in the invariant culture
        /// </summary>
        internal static string SqlLiteral(object value)
        {
            if (value == null)
            {
                return "NULL";
            }
            if (value is string)
            {
                // An embedded quote is doubled: it's becomes 'it''s'.
                return "'" + ((string)value).Replace("'", "''") + "'";
            }
            if (value is DateTime)
            {
                // Dates are written in a fixed format with milliseconds, whatever the machine
                // culture.
                return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
            // Numbers use the invariant culture, so 1.5m is written 1.5 even where the local
            // decimal separator is a comma.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
