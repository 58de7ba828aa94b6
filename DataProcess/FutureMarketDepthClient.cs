/*
 * Polls order-book depth for every futures entry in BaseProcess.FutureMarketData through one
 * shared DepthPoller. The class keeps no state of its own besides that poller, so StatusCode and
 * Start simply forward to it.
 */
using System.Collections.Generic;

namespace DataProcess
{
    /// <summary>
    /// 合约深度(NetworkType 1): 经各合约适配器轮询BaseProcess.FutureMarketData中每个键("BTCCW@OKC", 币种+周期@平台)的深度,
    /// 值格式与SpotMarketDepthClient相同
    /// </summary>
    public class FutureMarketDepthClient
    {
        /// <summary>
        /// The poller is built once per process. The lambda reads FutureMarketData each time it is
        /// invoked rather than holding a snapshot, each platform code is paired with that adapter's
        /// GetDepth, and 500 is the half-second round interval.
        /// </summary>
        private static readonly DepthPoller Poller = new DepthPoller(() => BaseProcess.FutureMarketData, new Dictionary<string, DepthQuery>
        {
            { "okc", OKCUtils.GetDepth }, { "oku", OKUUtils.GetDepth }, { "oks", OKSUtils.GetDepth }, { "okp", OKPUtils.GetDepth },
            { "bgu", BGUUtils.GetDepth }, { "bgs", BGSUtils.GetDepth }, { "hbc", HBCUtils.GetDepth }, { "hbs", HBSUtils.GetDepth },
            { "bmc", BMCUtils.GetDepth }, { "fmc", FMCUtils.GetDepth }, { "bac", BACUtils.GetDepth }
        }, 500);

        /// <summary>
        /// 0: 未启动或已停止(置为0即停止; 轮询出错时也回到0, 由FrmMain重新启动); 1: 轮询中
        /// </summary>
        public static int StatusCode
        {
            get { return Poller.StatusCode; }
            set { Poller.StatusCode = value; }
        }

        /// <summary>
        /// 开始轮询(每半秒一轮); 已启动时不重复
        /// </summary>
        public static void Start()
        {
            Poller.Start();
        }
    }
}
