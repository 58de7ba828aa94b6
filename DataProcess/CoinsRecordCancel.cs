using System;
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 撤单请求(CoinsRecordCancel 表)。Status: 0待处理 1已处理。账户名和交易所名查询时从 CoinsAccount / CoinsApi 取
    /// </summary>
    public class CoinsRecordCancel
    {
        /// <summary>
        /// 创建时间在 [startTime, endTime] 内的撤单，tradePair 为空时不过滤，否则按订单标题模糊匹配; 新的在前
        /// </summary>
        public CoinsRecordCancelInfo[] GetList(string tradePair, DateTime startTime, DateTime endTime)
        {
            return BaseProcess.Query<CoinsRecordCancelInfo>("SELECT r.*, a.AccountName, p.ApiName FROM CoinsRecordCancel r LEFT JOIN CoinsAccount a ON a.ID=r.AccountID LEFT JOIN CoinsApi p ON p.ApiCode=r.ApiCode"
                + " WHERE r.CreateTime BETWEEN @p0 AND @p1 AND r.RecordTitle LIKE @p2 ORDER BY r.ID DESC", startTime, endTime, "%" + (tradePair ?? "").Trim() + "%");
        }

        /// <summary>
        /// 记下一笔撤单请求; 新记录的ID
        /// </summary>
        public long Add(CoinsRecordCancelInfo info)
        {
            return BaseProcess.InsertEntity("CoinsRecordCancel", info);
        }

        /// <summary>
        /// 删除撤单
        /// </summary>
        public bool Delete(long id)
        {
            return BaseProcess.ExecuteNonQuery("DELETE FROM CoinsRecordCancel WHERE ID=@p0", id) > 0;
        }
    }
}
