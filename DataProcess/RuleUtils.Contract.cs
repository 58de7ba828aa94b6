/*
 * Routes contract-platform queries and cancellations to per-platform adapter methods, chosen by
 * the account's ApiCode. Three lookup tables map each code to a positions query, an open-orders
 * query and a cancel call. Each public method looks up the code (a null code becomes the empty
 * string, which matches no key), runs the adapter with a ref error string, and logs a failure to
 * error.log. Both query methods pass their result through Remote, which turns a null array into an
 * empty one and raises the caller's remoteProblem flag. Callers therefore always get an array and
 * must check the flag to tell "nothing open" from "query failed".
 */
using System.Collections.Generic;
using Entity;

namespace DataProcess
{
    /// <summary>
    /// 合约平台的持仓、挂单与撤单(经各合约适配器, 按账户的平台编码)
    /// </summary>
    public static partial class RuleUtils
    {
        /// <summary>
        /// Shared adapter signatures: on failure the adapter fills errMsg, which is copied into the
        /// error log line.
        /// </summary>
        private delegate CoinsContractInfo[] PositionsQuery(CoinsAccountInfo account, ref string errMsg);
        private delegate ContractPreOrderInfo[] OpenOrdersQuery(CoinsAccountInfo account, string coinName, string timeType, ref string errMsg);
        private delegate bool OrderCancel(CoinsAccountInfo account, string coinName, string timeType, string orderId, ref string errMsg);

        /// <summary>
        /// The keys are the ApiCode values accepted for contract accounts; a code missing here
        /// makes GetRemotePositions report a remote problem. All three tables hold the same eleven
        /// codes, so a new platform must be added to each of them.
        /// </summary>
        private static readonly Dictionary<string, PositionsQuery> PositionsQueries = new Dictionary<string, PositionsQuery>
        {
            { "okc", OKCUtils.GetPositions }, { "oku", OKUUtils.GetPositions }, { "oks", OKSUtils.GetPositions }, { "okp", OKPUtils.GetPositions },
            { "bgu", BGUUtils.GetPositions }, { "bgs", BGSUtils.GetPositions }, { "hbc", HBCUtils.GetPositions }, { "hbs", HBSUtils.GetPositions },
            { "bmc", BMCUtils.GetPositions }, { "fmc", FMCUtils.GetPositions }, { "bac", BACUtils.GetPositions }
        };

        /// <summary>
        /// The adapters receive the rule's CoinsName as coinName and its EqualCoinName as timeType,
        /// the period.
        /// </summary>
        private static readonly Dictionary<string, OpenOrdersQuery> OpenOrdersQueries = new Dictionary<string, OpenOrdersQuery>
        {
            { "okc", OKCUtils.GetOpenOrders }, { "oku", OKUUtils.GetOpenOrders }, { "oks", OKSUtils.GetOpenOrders }, { "okp", OKPUtils.GetOpenOrders },
            { "bgu", BGUUtils.GetOpenOrders }, { "bgs", BGSUtils.GetOpenOrders }, { "hbc", HBCUtils.GetOpenOrders }, { "hbs", HBSUtils.GetOpenOrders },
            { "bmc", BMCUtils.GetOpenOrders }, { "fmc", FMCUtils.GetOpenOrders }, { "bac", BACUtils.GetOpenOrders }
        };

        private static readonly Dictionary<string, OrderCancel> OrderCancels = new Dictionary<string, OrderCancel>
        {
            { "okc", OKCUtils.CancelOrder }, { "oku", OKUUtils.CancelOrder }, { "oks", OKSUtils.CancelOrder }, { "okp", OKPUtils.CancelOrder },
            { "bgu", BGUUtils.CancelOrder }, { "bgs", BGSUtils.CancelOrder }, { "hbc", HBCUtils.CancelOrder }, { "hbs", HBSUtils.CancelOrder },
            { "bmc", BMCUtils.CancelOrder }, { "fmc", FMCUtils.CancelOrder }, { "bac", BACUtils.CancelOrder }
        };

        /// <summary>
        /// 账户在交易所的全部持仓(AccountID, CoinsName, EqualCoinName为周期, OpenType, PositionPrice, CoinsAmt张数, InstrumentID);
        /// 查询失败或不是合约平台时remoteProblem为true, 返回空数组
        /// </summary>
        public static CoinsContractInfo[] GetRemotePositions(CoinsAccountInfo account, ref bool remoteProblem)
        {
            PositionsQuery query;
            string err = "";
            // An unknown code and a null result from the adapter both leave list null, so Remote
            // treats both as a failed query.
            CoinsContractInfo[] list = PositionsQueries.TryGetValue(account.ApiCode ?? "", out query) ? query(account, ref err) : null;
            // When the code was unknown, err is still empty and the log shows only the code and
            // account ID.
            return Remote(list, "GetRemotePositions " + account.ApiCode + "@" + account.ID + ":" + err, ref remoteProblem);
        }

        /// <summary>
        /// 合约规则在交易所的未成交委托(OrderType: 1开多, 2开空, 3平多, 4平空); 查询失败时remoteProblem为true, 返回空数组
        /// </summary>
        public static ContractPreOrderInfo[] GetPreOrder(CoinsAccountInfo account, CoinsContractInfo contract, ref bool remoteProblem)
        {
            OpenOrdersQuery query;
            string err = "";
            // The table is keyed by the account's ApiCode, while the log text below uses the
            // contract's ApiCode and Symbol.
            ContractPreOrderInfo[] list = OpenOrdersQueries.TryGetValue(account.ApiCode ?? "", out query) ? query(account, contract.CoinsName, contract.EqualCoinName, ref err) : null;
            return Remote(list, "GetPreOrder " + contract.ApiCode + "-" + contract.Symbol + "@" + account.ID + ":" + err, ref remoteProblem);
        }

        /// <summary>
        /// A non-null list is returned as is, including an empty array, which is a successful query
        /// with no rows. Only null sets remoteProblem; it is never reset to false here, so one flag
        /// passed through several calls shows whether any of them failed.
        /// </summary>
        private static T[] Remote<T>(T[] list, string log, ref bool remoteProblem)
        {
            if (list != null)
            {
                return list;
            }
            remoteProblem = true;
            BaseProcess.DebugLog(log, "error.log");
            return new T[0];
        }

        /// <summary>
        /// 撤销合约规则在交易所的一个委托; 失败时记入日志并返回false
        /// </summary>
        public static bool CancelContractOrder(CoinsContractInfo contract, CoinsAccountInfo account, string orderId)
        {
            OrderCancel cancel;
            string err = "";
            // Short-circuit evaluation: an unknown code skips the cancel call, and a missing
            // adapter or a false result both fall through to the log and return false.
            if (OrderCancels.TryGetValue(account.ApiCode ?? "", out cancel) && cancel(account, contract.CoinsName, contract.EqualCoinName, orderId, ref err))
            {
                return true;
            }
            BaseProcess.DebugLog("CancelContractOrder " + contract.ApiCode + "-" + contract.Symbol + " " + orderId + ":" + err, "error.log");
            return false;
        }
    }
}
