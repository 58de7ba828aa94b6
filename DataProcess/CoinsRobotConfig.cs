/*
 * Keeps the single-row hosting robot configuration in CoinsRobotConfig. Add saves the
 * configuration by updating the existing row or inserting the first one, and SetWorkStatus changes
 * IsWorking alone.
 */
using System.Collections.Generic;
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 托管机器人设置(CoinsRobotConfig 表，只有一行)
    /// </summary>
    public class CoinsRobotConfig
    {
        /// <summary>
        /// 当前设置; 还没有保存过时返回空设置(AccountIDS 为空)
        /// </summary>
        public CoinsRobotConfigInfo GetItem()
        {
            return BaseProcess.QueryItem<CoinsRobotConfigInfo>("SELECT * FROM CoinsRobotConfig LIMIT 1") ?? new CoinsRobotConfigInfo();
        }

        /// <summary>
        /// 保存设置，替换原有设置; 启用状态(IsWorking)保持不变，只由 SetWorkStatus 修改
        /// </summary>
        public bool Add(CoinsRobotConfigInfo config)
        {
            List<object> args = new List<object>();
            string sets = BaseProcess.SetClause(config, new string[] { "AccountIDS", "UpDirectionType", "CoinSelectType", "CoinPercent", "BanCoins", "RuleType", "RuleConfig" }, args);
            // The UPDATE has no WHERE, so it rewrites every row. Only when it touches none, as on
            // an empty table, does the INSERT run, which keeps the table at one row.
            if (BaseProcess.ExecuteNonQuery("UPDATE CoinsRobotConfig SET " + sets, args.ToArray()) > 0)
            {
                return true;
            }
            return BaseProcess.InsertEntity("CoinsRobotConfig", config) > 0;
        }

        /// <summary>
        /// 启动(1)或停止(0)托管; 还没有保存过设置时为false
        /// </summary>
        public bool SetWorkStatus(int isWorking)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRobotConfig SET IsWorking=@p0", isWorking) > 0;
        }
    }
}
