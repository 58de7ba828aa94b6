/*
 * Reads farming tasks from CoinsFarming; GetEnableList returns those with Status 1 through 4
 * inclusive, lowest ID first.
 */
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 挖矿刷单(CoinsFarming 表)
    /// </summary>
    public class CoinsFarming
    {
        /// <summary>
        /// 运行中(状态1到4)的任务
        /// </summary>
        public CoinsFarmingInfo[] GetEnableList()
        {
            return BaseProcess.Query<CoinsFarmingInfo>("SELECT * FROM CoinsFarming WHERE Status BETWEEN 1 AND 4 ORDER BY ID");
        }
    }
}
