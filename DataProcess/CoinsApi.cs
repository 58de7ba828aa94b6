/*
 * Reads CoinsApi rows, optionally filtered by module, and saves one exchange's fee text.
 */
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 交易所(CoinsApi表)
    /// </summary>
    public class CoinsApi
    {
        /// <summary>
        /// 交易所列表; module为空时全部, 否则只列ModuleConfig含该模块(high高频, trend趋势, contract合约)的
        /// </summary>
        public CoinsApiInfo[] GetList(string module)
        {
            if (module == null || module == "")
            {
                return BaseProcess.Query<CoinsApiInfo>("SELECT * FROM CoinsApi ORDER BY ID");
            }
            // Both sides are wrapped in commas so that only whole items match. ModuleConfig
            // "high,trend" becomes ",high,trend," and matches "trend" but not "tren".
            return BaseProcess.Query<CoinsApiInfo>("SELECT * FROM CoinsApi WHERE ',' || ModuleConfig || ',' LIKE '%,' || @p0 || ',%' ORDER BY ID", module);
        }

        /// <summary>
        /// 按ID取交易所; 不存在时ID为0
        /// </summary>
        public CoinsApiInfo GetItem(long id)
        {
            return BaseProcess.QueryItem<CoinsApiInfo>("SELECT * FROM CoinsApi WHERE ID=@p0", id) ?? new CoinsApiInfo();
        }

        /// <summary>
        /// 保存手续费配置("币种:费率;币种:费率")
        /// </summary>
        public bool UpdateTradeFee(long id, string tradeFee)
        {
            // A null fee is stored as "".
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsApi SET TradeFee=@p0 WHERE ID=@p1", tradeFee ?? "", id) > 0;
        }
    }
}
