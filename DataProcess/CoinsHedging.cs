/*
 * Reads hedging tasks from CoinsHedging; GetEnableList returns rows with Status 1, 2 or 3, lowest
 * ID first.
 */
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 对冲任务(CoinsHedging 表)
    /// </summary>
    public class CoinsHedging
    {
        /// <summary>
        /// 已启动(状态1监视中、2失败待重试、3确认中)的任务
        /// </summary>
        public CoinsHedgingInfo[] GetEnableList()
        {
            return BaseProcess.Query<CoinsHedgingInfo>("SELECT * FROM CoinsHedging WHERE Status BETWEEN 1 AND 3 ORDER BY ID");
        }
    }
}
