/*
 * Reads and writes rows of the CoinsRuleTemplate table through BaseProcess helpers, with one query
 * or statement per method and no state kept between calls.
 */
using System;
using System.Collections.Generic;
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 高频现货规则模板(CoinsRuleTemplate 表)
    /// </summary>
    public class CoinsRuleTemplate
    {
        /// <summary>
        /// 全部模板; newestFirst 为 true 时新建的在前，否则按建立顺序
        /// </summary>
        public CoinsRuleTemplateInfo[] GetList(bool newestFirst)
        {
            // IDs are sorted ascending by default, which follows insertion order when IDs grow
            // with each insert; DESC puts the highest ID first.
            return BaseProcess.Query<CoinsRuleTemplateInfo>("SELECT * FROM CoinsRuleTemplate ORDER BY ID" + (newestFirst ? " DESC" : ""));
        }

        /// <summary>
        /// 适用该计价币的模板，空串为全部
        /// </summary>
        public CoinsRuleTemplateInfo[] GetList(string equalCoinName)
        {
            List<object> args = new List<object>();
            // Filter receives args, so any parameter it adds is sent with the query. WHERE 1=1
            // lets the optional condition be appended without a special case for a first clause.
            return BaseProcess.Query<CoinsRuleTemplateInfo>("SELECT * FROM CoinsRuleTemplate WHERE 1=1" + BaseProcess.Filter("EqualCoinName=", equalCoinName, args) + " ORDER BY ID", args.ToArray());
        }

        /// <summary>
        /// 按ID取模板，不存在时返回ID为0的空模板
        /// </summary>
        public CoinsRuleTemplateInfo GetItem(long id)
        {
            // When QueryItem yields null, the ?? returns a fresh template instead, so callers test
            // for ID 0 rather than null.
            return BaseProcess.QueryItem<CoinsRuleTemplateInfo>("SELECT * FROM CoinsRuleTemplate WHERE ID=@p0", id) ?? new CoinsRuleTemplateInfo();
        }

        /// <summary>
        /// 新增模板，未给创建时间时取当前时间
        /// </summary>
        public bool Add(CoinsRuleTemplateInfo template)
        {
            // DateTime.MinValue is the value of an unset DateTime, so only a template with no
            // creation time gets the current one.
            if (template.CreateTime == DateTime.MinValue) template.CreateTime = BaseProcess.DateTimeNow;
            return BaseProcess.InsertEntity("CoinsRuleTemplate", template) > 0;
        }

        /// <summary>
        /// 保存模板(创建时间不变)
        /// </summary>
        public bool Update(CoinsRuleTemplateInfo template)
        {
            // Only these names plus CoinsRule.TemplateFields are written. CreateTime is not in
            // this list.
            List<string> fields = new List<string>(new string[] { "CoinsTemplateName", "EqualCoinName", "BuyAmt", "Status", "CloseGridProfit" });
            fields.AddRange(CoinsRule.TemplateFields);
            return BaseProcess.UpdateEntity("CoinsRuleTemplate", template, fields) > 0;
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        public bool Delete(long id)
        {
            // Returns true only when a row was removed, so an unknown ID gives false.
            return BaseProcess.ExecuteNonQuery("DELETE FROM CoinsRuleTemplate WHERE ID=@p0", id) > 0;
        }
    }
}
