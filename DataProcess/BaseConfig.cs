/*
 * Reads and writes the single row of global settings, always using the row with the lowest ID, so
 * any extra row is neither read nor changed.
 */
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 全局设置: BaseConfig表只有一行
    /// </summary>
    public class BaseConfig
    {
        /// <summary>
        /// 保存的设置; 没有时为默认值
        /// </summary>
        public BaseConfigInfo GetItem()
        {
            // An empty table yields a default object rather than null, so callers need no null
            // check.
            return BaseProcess.QueryItem<BaseConfigInfo>("SELECT * FROM BaseConfig ORDER BY ID LIMIT 1") ?? new BaseConfigInfo();
        }

        /// <summary>
        /// 保存设置(改写那一行, 没有时新增)
        /// </summary>
        public bool Add(BaseConfigInfo info)
        {
            object[] args = new object[] { info.NetworkType, info.PubliceKey, info.PrivateKey, info.StopTradeStartTime, info.StopTradeEndTime };
            // The five values are bound to @p0…@p4 in array order and are shared by the UPDATE and
            // the INSERT.
            int rows = BaseProcess.ExecuteNonQuery("UPDATE BaseConfig SET NetworkType=@p0, PubliceKey=@p1, PrivateKey=@p2, StopTradeStartTime=@p3, StopTradeEndTime=@p4 WHERE ID=(SELECT MIN(ID) FROM BaseConfig)", args);
            if (rows == 0)
            {
                // The INSERT runs only when the UPDATE matched nothing, which means the table had
                // no row yet.
                rows = BaseProcess.ExecuteNonQuery("INSERT INTO BaseConfig (NetworkType, PubliceKey, PrivateKey, StopTradeStartTime, StopTradeEndTime) VALUES (@p0, @p1, @p2, @p3, @p4)", args);
            }
            return rows > 0;
        }
    }
}
