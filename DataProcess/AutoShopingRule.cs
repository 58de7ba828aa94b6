/*
 * Reads the enabled auto-sweep rules from SQLite through BaseProcess.Query, mapping each column
 * onto the AutoShopingRuleInfo property of the same name.
 */
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 自动抛扫货规则(AutoShopingRule 表)
    /// </summary>
    public class AutoShopingRule
    {
        /// <summary>
        /// 交易中或确认中(RuleStatus 1、2)的任务
        /// </summary>
        public AutoShopingRuleInfo[] GetEnableList()
        {
            // Rows come back in ascending ID order; if no row matches, the result is an empty
            // array, not null.
            return BaseProcess.Query<AutoShopingRuleInfo>("SELECT * FROM AutoShopingRule WHERE RuleStatus IN (1,2) ORDER BY ID");
        }
    }
}
