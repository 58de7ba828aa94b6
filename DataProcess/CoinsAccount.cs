/*
 * Reads and writes rows of the CoinsAccount table through the BaseProcess query helpers. Each read
 * joins CoinsApi so that ApiName is filled.
 */
using System;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 交易所账户(CoinsAccount表); ApiName取自CoinsApi
    /// </summary>
    public class CoinsAccount
    {
        /// <summary>
        /// The LEFT JOIN keeps accounts whose exchange row no longer exists; their ApiName then
        /// comes back without a value from the join.
        /// </summary>
        private const string SelectSql = "SELECT a.*, p.ApiName FROM CoinsAccount a LEFT JOIN CoinsApi p ON p.ApiCode=a.ApiCode";

        /// <summary>
        /// 全部账户
        /// </summary>
        public CoinsAccountInfo[] GetList()
        {
            return BaseProcess.Query<CoinsAccountInfo>(SelectSql + " ORDER BY a.ID");
        }

        /// <summary>
        /// 某交易所的账户
        /// </summary>
        public CoinsAccountInfo[] GetList(string apiCode)
        {
            return BaseProcess.Query<CoinsAccountInfo>(SelectSql + " WHERE a.ApiCode=@p0 ORDER BY a.ID", apiCode);
        }

        /// <summary>
        /// 按ID取账户; 不存在时ID为0
        /// </summary>
        public CoinsAccountInfo GetItem(long id)
        {
            // When QueryItem finds nothing, a new object is returned, so callers test ID instead
            // of null.
            return BaseProcess.QueryItem<CoinsAccountInfo>(SelectSql + " WHERE a.ID=@p0", id) ?? new CoinsAccountInfo();
        }

        /// <summary>
        /// 新增账户(未给创建时间时取当前时间)
        /// </summary>
        public bool Add(CoinsAccountInfo info)
        {
            // DateTime.MinValue is read as "not set".
            if (info.CreateTime == DateTime.MinValue)
            {
                info.CreateTime = BaseProcess.DateTimeNow;
            }
            // The value InsertEntity returns is stored as the new ID, and a positive value means
            // success.
            info.ID = BaseProcess.InsertEntity("CoinsAccount", info);
            return info.ID > 0;
        }

        public bool Update(CoinsAccountInfo info)
        {
            // The result is true when at least one row was changed.
            return BaseProcess.UpdateEntity("CoinsAccount", info) > 0;
        }

        public bool Delete(long id)
        {
            return BaseProcess.ExecuteNonQuery("DELETE FROM CoinsAccount WHERE ID=@p0", id) > 0;
        }

        /// <summary>
        /// 某交易所已绑定的账户数
        /// </summary>
        public int CountApiAccount(string apiCode)
        {
            // Utils.GetInt converts the scalar that COUNT returns.
            return Utils.GetInt(BaseProcess.ExecuteScalar("SELECT COUNT(*) FROM CoinsAccount WHERE ApiCode=@p0", apiCode));
        }

        /// <summary>
        /// 账户是否被任一种规则使用(高频/常规、合约、趋势、自动购买、对敲、对冲)
        /// </summary>
        public bool HasRule(long id)
        {
            // The six counts are added in one query, with @p0 reused throughout. An account used
            // on either side of a farming or hedging pair counts too. Example: 2 CoinsRule rows
            // plus 1 hedge gives 3, so the result is true.
            string sql = "SELECT (SELECT COUNT(*) FROM CoinsRule WHERE AccountID=@p0)"
                + " + (SELECT COUNT(*) FROM CoinsContract WHERE AccountID=@p0)"
                + " + (SELECT COUNT(*) FROM CoinsTrend WHERE AccountID=@p0)"
                + " + (SELECT COUNT(*) FROM AutoShopingRule WHERE AccountID=@p0)"
                + " + (SELECT COUNT(*) FROM CoinsFarming WHERE AccountID=@p0 OR AccountIDOther=@p0)"
                + " + (SELECT COUNT(*) FROM CoinsHedging WHERE AccountIDA=@p0 OR AccountIDB=@p0)";
            return Utils.GetLong(BaseProcess.ExecuteScalar(sql, id)) > 0;
        }
    }
}
