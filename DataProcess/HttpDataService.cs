/*
 * Builds report data for the local HTTP service from rule, trend, contract and record tables, and
 * applies a spot template to chosen rules. Both reports group amounts by an upper-cased settlement
 * coin name. The template switch copies properties by reflection, saves each rule, then detaches
 * it from its strategy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 本地HTTP服务(HttpProvider)用到的数据: 收益报告、近一周收益、按模板切换高频规则
    /// </summary>
    public class HttpDataService
    {
        /// <summary>
        /// 收益报告: 每个结算币一项(现货与趋势规则按计价币, 合约按币种), Profit为已实现利润, Postion为投入, PreProfit为浮动盈亏
        /// </summary>
        public static ProfitReportInfo[] GetProfitReport()
        {
            List<ProfitReportInfo> items = new List<ProfitReportInfo>();
            // Rules are read once for each isNormal value, so both kinds enter the report.
            foreach (bool isNormal in new bool[] { false, true })
            {
                items.AddRange(new CoinsRule().GetList("", "", "", 0, isNormal, "").Select(r => Profit(r.EqualCoinName, r.ProfitsAmt, r.InvestAmt, r.PreProfitsAmt)));
            }
            items.AddRange(new CoinsTrend().GetList("", "", 0, "").Select(t => Profit(t.EqualCoinName, t.ProfitsAmt, t.InvestAmt, t.PreProfitsAmt)));
            items.AddRange(new CoinsContract().GetList("", "", 0, "", -1).Select(c => Profit(c.CoinsName, c.ProfitsAmt, c.InvestAmt, c.PreProfitsAmt)));
            // Example: two USDT rules with profit 1 and 2 plus a USDT trend with 3 yield one USDT
            // row with profit 6; rows are sorted by coin name.
            return items.GroupBy(x => x.CoinName).OrderBy(g => g.Key)
                .Select(g => Profit(g.Key, g.Sum(x => x.Profit), g.Sum(x => x.Postion), g.Sum(x => x.PreProfit))).ToArray();
        }

        private static ProfitReportInfo Profit(string coin, decimal profit, decimal position, decimal preProfit)
        {
            // A null coin becomes an empty name, so all such entries fall into one group.
            return new ProfitReportInfo { CoinName = (coin ?? "").ToUpper(), Profit = profit, Postion = position, PreProfit = preProfit };
        }

        /// <summary>
        /// 近一周(今天与之前6天)每天的收益: 每个结算币(现货按计价币, 合约按币种)每天一行, DateIndex 0为今天;
        /// 利润为当天有盈亏的未撤销记录之和, 出单数为其条数
        /// </summary>
        public static ProfitsReportItemInfo[] GetPublicProfitReport()
        {
            DateTime today = BaseProcess.DateTimeNow.Date;
            // The window runs from the start of six days ago to the last second of today;
            // zero-profit records are dropped before grouping.
            CoinsRecordInfo[] records = new CoinsRecord().GetList(1, "", 0, "", today.AddDays(-6), today.AddDays(1).AddSeconds(-1)).Where(r => r.ProfitsAmt != 0).ToArray();
            // Leverage type 0 settles in the quote coin, and any other type settles in the base
            // coin.
            Func<CoinsRecordInfo, string> settleCoin = r => (r.LeverageType == 0 ? r.EqualCoinName : r.CoinsName).ToUpper();
            List<ProfitsReportItemInfo> list = new List<ProfitsReportItemInfo>();
            foreach (string coin in records.Select(settleCoin).Distinct().OrderBy(c => c))
            {
                // Every coin gets all seven days, and days without records get profit 0 and count
                // 0.
                for (int i = 0; i < 7; i++)
                {
                    DateTime day = today.AddDays(-i);
                    CoinsRecordInfo[] bills = records.Where(r => settleCoin(r) == coin && r.CreateTime >= day && r.CreateTime < day.AddDays(1)).ToArray();
                    list.Add(new ProfitsReportItemInfo { DateIndex = i, EqualCoinName = coin, DateString = day.ToString("yyyy-MM-dd"), ProfitsAmt = bills.Sum(r => r.ProfitsAmt), BillCount = bills.Length });
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 模板中复制到规则的设置(与FrmBoard手动切换模板相同): 规则的模板参数, 再加买入额与网格利润方式
        /// </summary>
        private static readonly string[] TemplateFields = CoinsRule.TemplateFields.Concat(new string[] { "BuyAmt", "CloseGridProfit" }).ToArray();

        /// <summary>
        /// 把现货模板用于列出的规则(ruleIds以逗号分隔), 与FrmBoard的切换模板相同: 复制模板的设置, 规则不再跟随策略(PloyID为0);
        /// 模板不存在或没有一条规则存在时返回false并写msg
        /// </summary>
        public static bool SwitchHFTByTemplateID(long templateId, string ruleIds, ref string msg)
        {
            CoinsRuleTemplateInfo template = new CoinsRuleTemplate().GetItem(templateId);
            if (template.ID <= 0)
            {
                msg = "template not found";
                return false;
            }
            CoinsRule rules = new CoinsRule();
            int count = 0;
            foreach (string id in (ruleIds ?? "").Split(','))
            {
                // Ids that match no rule give ID 0 or less and are skipped; an id listed twice is
                // applied and counted twice.
                CoinsRuleInfo rule = rules.GetItem(Utils.GetLong(id));
                if (rule.ID <= 0)
                {
                    continue;
                }
                foreach (string field in TemplateFields)
                {
                    // Each field is copied by property name, so every name in TemplateFields has
                    // to exist on both classes.
                    typeof(CoinsRuleInfo).GetProperty(field).SetValue(rule, typeof(CoinsRuleTemplateInfo).GetProperty(field).GetValue(template, null), null);
                }
                rules.Update(rule);
                // Clearing the strategy id is keyed by platform, account and pair, not by the rule
                // id.
                rules.SetPloyID(rule.ApiCode, rule.AccountID, rule.CoinsName, rule.EqualCoinName, 0);
                count++;
            }
            if (count == 0)
            {
                msg = "no such rule";
            }
            return count > 0;
        }
    }
}
