/*
 * Reads and writes order records in CoinsRecord, with listings joined to CoinsAccount and CoinsApi
 * for display names. Listings filter by quote coin, exchange, account, pair text and creation
 * time. Other methods look records up by ID, group GID or exchange order number, change status,
 * delete rows and set the trade-fee and strategy-fee settlement flags by ID.
 */
using System;
using System.Collections.Generic;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 下单记录(CoinsRecord 表)。Status: 0待确定 1部分完成 2全部完成 3撤销订单; RecordType: 0买入 1卖出 2合约开仓 3合约平仓。
    /// 账户名和交易所名不入表，查询时从 CoinsAccount / CoinsApi 取
    /// </summary>
    public class CoinsRecord
    {
        /// <summary>
        /// LEFT JOIN keeps records whose account or exchange row no longer exists; their
        /// AccountName and ApiName come back null.
        /// </summary>
        private const string SelectSql = "SELECT r.*, a.AccountName, p.ApiName FROM CoinsRecord r LEFT JOIN CoinsAccount a ON a.ID=r.AccountID LEFT JOIN CoinsApi p ON p.ApiCode=r.ApiCode";

        /// <summary>
        /// 某计价币在 [startTime, endTime) 内全部完成的记录(上传战绩)
        /// </summary>
        public CoinsRecordInfo[] GetList(string equalCoinName, DateTime startTime, DateTime endTime)
        {
            // The end time is exclusive, unlike the BETWEEN range of the filtered listing, so
            // back-to-back periods do not count a record twice.
            return BaseProcess.Query<CoinsRecordInfo>(SelectSql + " WHERE r.EqualCoinName=@p0 AND r.Status=2 AND r.CreateTime>=@p1 AND r.CreateTime<@p2 ORDER BY r.ID",
                equalCoinName, startTime, endTime);
        }

        /// <summary>
        /// 下单记录列表: iCancel 为1时不含撤销的订单; 空串/0为不过滤; tradePair 按交易对(如BTCUSDT、BTC/USDT或其一部分)模糊匹配;
        /// 创建时间在 [startTime, endTime] 内，新的在前
        /// </summary>
        public CoinsRecordInfo[] GetList(int iCancel, string apiCode, long accountID, string tradePair, DateTime startTime, DateTime endTime)
        {
            List<object> args = new List<object>();
            // Start and end are added first so they become @p0 and @p1; later conditions number
            // their placeholders from args.Count.
            args.Add(startTime);
            args.Add(endTime);
            // iCancel 1 drops Status 3 (cancelled); any other value keeps every status.
            string sql = SelectSql + " WHERE r.CreateTime BETWEEN @p0 AND @p1" + (iCancel == 1 ? " AND r.Status<>3" : "") + BaseProcess.Filter("r.ApiCode=", apiCode, args);
            if (accountID > 0)
            {
                sql += " AND r.AccountID=@p" + args.Count;
                args.Add(accountID);
            }
            // Slashes and outer spaces are removed before matching: BTC/USDT becomes %BTCUSDT%,
            // which matches CoinsName BTC joined to EqualCoinName USDT, and USDT alone matches any
            // pair containing it.
            string pair = (tradePair ?? "").Replace("/", "").Trim();
            if (pair != "")
            {
                sql += " AND (r.CoinsName || r.EqualCoinName) LIKE @p" + args.Count;
                args.Add("%" + pair + "%");
            }
            return BaseProcess.Query<CoinsRecordInfo>(sql + " ORDER BY r.ID DESC", args.ToArray());
        }

        /// <summary>
        /// 全部下单记录(收益报表)，过滤同上
        /// </summary>
        public CoinsRecordInfo[] GetList(string apiCode, long accountID, string tradePair, DateTime startTime, DateTime endTime)
        {
            // Passing 0 for iCancel includes cancelled orders.
            return GetList(0, apiCode, accountID, tradePair, startTime, endTime);
        }

        /// <summary>
        /// 按ID取记录，不存在时返回ID为0的空记录
        /// </summary>
        public CoinsRecordInfo GetItem(long id)
        {
            return BaseProcess.QueryItem<CoinsRecordInfo>(SelectSql + " WHERE r.ID=@p0", id) ?? new CoinsRecordInfo();
        }

        /// <summary>
        /// 同一统计明细GID的全部记录
        /// </summary>
        public CoinsRecordInfo[] GetItems(string recordGID)
        {
            return BaseProcess.Query<CoinsRecordInfo>(SelectSql + " WHERE r.RecordGID=@p0 ORDER BY r.ID", recordGID);
        }

        /// <summary>
        /// 手动添加记录(如调仓)，创建和更新时间取当前时间
        /// </summary>
        public bool AddByUser(CoinsRecordInfo record)
        {
            // Both times are overwritten even if the caller set them, so the record shows when it
            // was entered.
            record.CreateTime = BaseProcess.DateTimeNow;
            record.UpdateTime = record.CreateTime;
            return BaseProcess.InsertEntity("CoinsRecord", record) > 0;
        }

        /// <summary>
        /// 设置状态并记下更新时间
        /// </summary>
        public bool SetStatus(long id, int status)
        {
            // Bound as @p0 id, @p1 status and @p2 time; false means no record has that ID.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRecord SET Status=@p1,UpdateTime=@p2 WHERE ID=@p0", id, status, BaseProcess.DateTimeNow) > 0;
        }

        /// <summary>
        /// 删除统计明细GID下未卖出的买入记录; 没有GID时无可删除，也算成功
        /// </summary>
        public bool DeleteBuyRecord(string recordGID)
        {
            // A null or empty GID skips the DELETE. The result is true either way, so it does not
            // say whether anything was deleted.
            if (!string.IsNullOrEmpty(recordGID))
            {
                BaseProcess.ExecuteNonQuery("DELETE FROM CoinsRecord WHERE RecordGID=@p0 AND RecordType=0 AND SaleStatus=0", recordGID);
            }
            return true;
        }

        /// <summary>
        /// 清空全部下单记录
        /// </summary>
        public bool ClearAllRecord()
        {
            // True is returned whatever the DELETE affected, including when the table was already
            // empty.
            BaseProcess.ExecuteNonQuery("DELETE FROM CoinsRecord");
            return true;
        }

        /// <summary>
        /// 该交易所的订单号已有记录
        /// </summary>
        public bool IsExisted(string apiCode, string apiBillID)
        {
            // Only a row with the same ApiCode and the same ApiBillID counts; the same bill ID
            // under another exchange does not.
            return Utils.GetLong(BaseProcess.ExecuteScalar("SELECT COUNT(*) FROM CoinsRecord WHERE ApiCode=@p0 AND ApiBillID=@p1", apiCode, apiBillID)) > 0;
        }

        /// <summary>
        /// 策略费待结算(PloyFeeUnCheckout 为1)的记录; 服务器确认后由 SetPloyFeeCheckout(id, 0) 标记已结算
        /// </summary>
        public CoinsRecordInfo[] GetLastPloyFeeUnCheckout()
        {
            return BaseProcess.Query<CoinsRecordInfo>(SelectSql + " WHERE r.PloyFeeUnCheckout=1 ORDER BY r.ID");
        }

        /// <summary>
        /// 设置手续费待结算标记(0已结算)
        /// </summary>
        public bool SetTradeFeeCheckout(long id, int unCheckout)
        {
            // Both fee setters return false when no record has the ID, and unlike SetStatus they
            // leave UpdateTime unchanged.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRecord SET TradeFeeUnCheckout=@p1 WHERE ID=@p0", id, unCheckout) > 0;
        }

        /// <summary>
        /// 设置策略费待结算标记(0已结算)
        /// </summary>
        public bool SetPloyFeeCheckout(long id, int unCheckout)
        {
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsRecord SET PloyFeeUnCheckout=@p1 WHERE ID=@p0", id, unCheckout) > 0;
        }
    }
}
