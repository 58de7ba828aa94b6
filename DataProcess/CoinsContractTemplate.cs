/*
 * Stores contract parameter templates in the CoinsContractTemplate table through BaseProcess. It
 * lists, fetches, inserts, updates and deletes templates by ID, sets CreateTime on insert and
 * leaves it out of updates.
 */
using System;
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 高频合约参数模板(表CoinsContractTemplate)
    /// </summary>
    public class CoinsContractTemplate
    {
        private const string Table = "CoinsContractTemplate";

        /// <summary>
        /// Update写的列: 除创建时间外的全部(创建时间只在新增时记下)
        /// </summary>
        private static readonly string[] UpdateColumns = DataRows.Columns(typeof(CoinsContractTemplateInfo), "CreateTime");

        public CoinsContractTemplateInfo[] GetList()
        {
            return BaseProcess.Query<CoinsContractTemplateInfo>("SELECT * FROM CoinsContractTemplate ORDER BY ID");
        }

        /// <summary>
        /// 一个模板; 不存在时ID为0
        /// </summary>
        public CoinsContractTemplateInfo GetItem(long ID)
        {
            // The ?? fallback means a caller detects a missing row by ID == 0, never by null.
            return BaseProcess.QueryItem<CoinsContractTemplateInfo>("SELECT * FROM CoinsContractTemplate WHERE ID=@p0", ID) ?? new CoinsContractTemplateInfo();
        }

        /// <summary>
        /// 新增; 没有创建时间时记下当前时间
        /// </summary>
        public bool Add(CoinsContractTemplateInfo info)
        {
            // DateTime.MinValue is the unset default of the field, so a creation time the caller
            // supplied is kept.
            if (info.CreateTime == DateTime.MinValue)
            {
                info.CreateTime = BaseProcess.DateTimeNow;
            }
            return BaseProcess.InsertEntity(Table, info) > 0;
        }

        public bool Update(CoinsContractTemplateInfo info)
        {
            // True only when at least one row was written; an ID with no row gives false, and no
            // row is inserted.
            return BaseProcess.UpdateEntity(Table, info, UpdateColumns) > 0;
        }

        public bool Delete(long ID)
        {
            return BaseProcess.ExecuteNonQuery("DELETE FROM CoinsContractTemplate WHERE ID=@p0", ID) > 0;
        }
    }
}
