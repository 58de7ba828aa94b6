/*
 * Reads and writes rows of the CoinsTrendTemplate table through BaseProcess and maps them to
 * CoinsTrendTemplateInfo. Each method is a single query or statement, and each boolean result only
 * reports whether at least one row was affected.
 */
using System;
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 趋势交易参数模板(表CoinsTrendTemplate)
    /// </summary>
    public class CoinsTrendTemplate
    {
        /// <summary>
        /// The table name is passed to the generic insert and update helpers, while the SQL strings
        /// below repeat it literally.
        /// </summary>
        private const string Table = "CoinsTrendTemplate";

        /// <summary>
        /// Update写的列: 除创建时间外的全部(创建时间只在新增时记下)
        /// </summary>
        private static readonly string[] UpdateColumns = DataRows.Columns(typeof(CoinsTrendTemplateInfo), "CreateTime");

        public CoinsTrendTemplateInfo[] GetList()
        {
            return BaseProcess.Query<CoinsTrendTemplateInfo>("SELECT * FROM CoinsTrendTemplate ORDER BY ID");
        }

        /// <summary>
        /// 一个模板; 不存在时ID为0
        /// </summary>
        public CoinsTrendTemplateInfo GetItem(long ID)
        {
            return BaseProcess.QueryItem<CoinsTrendTemplateInfo>("SELECT * FROM CoinsTrendTemplate WHERE ID=@p0", ID) ?? new CoinsTrendTemplateInfo();
        }

        /// <summary>
        /// 新增; 没有创建时间时记下当前时间
        /// </summary>
        public bool Add(CoinsTrendTemplateInfo info)
        {
            // Only the default DateTime counts as unset, so a creation time supplied by the caller
            // is kept as is.
            if (info.CreateTime == DateTime.MinValue)
            {
                info.CreateTime = BaseProcess.DateTimeNow;
            }
            return BaseProcess.InsertEntity(Table, info) > 0;
        }

        public bool Update(CoinsTrendTemplateInfo info)
        {
            // Rows keep their stored CreateTime because UpdateColumns leaves that column out.
            return BaseProcess.UpdateEntity(Table, info, UpdateColumns) > 0;
        }

        public bool Delete(long ID)
        {
            // Returns false when no row has this ID.
            return BaseProcess.ExecuteNonQuery("DELETE FROM CoinsTrendTemplate WHERE ID=@p0", ID) > 0;
        }
    }
}
