using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 一个交易对的深度(coinName与币种, equalCoinName为计价币或合约周期), bids与asks为"[[价格,数量],...]"
    /// </summary>
    internal delegate bool DepthQuery(string coinName, string equalCoinName, ref string bids, ref string asks, ref string errMsg);

    /// <summary>
    /// 现货深度(NetworkType 1): 经各交易所适配器轮询BaseProcess.SpotMarketData中每个键("ETHUSDT@BA")的深度,
    /// 写成FrmMain的值格式"[pubStamp,openStamp,买盘,卖盘]"(pubStamp为取得深度的(校正后)时间, openStamp为当天UTC零点, 都是Unix毫秒)
    /// </summary>
    public class SpotMarketDepthClient
    {
        /// <summary>
        /// 0: 未启动或已停止(置为0即停止; 轮询出错时也回到0, 由FrmMain重新启动); 1: 轮询中
        /// </summary>
        public static int StatusCode = 0;

        private static int generation = 0;

        private static readonly Dictionary<string, DepthQuery> Adapters = new Dictionary<string, DepthQuery>
        {
            { "ba", BAUtils.GetDepth }, { "hb", HBUtils.GetDepth }, { "hb2", HBUtils2.GetDepth }, { "lx", LXUtils.GetDepth },
            { "fc", FCUtils.GetDepth }, { "zb", ZBUtils.GetDepth }, { "ok", OKUtils.GetDepth }
        };

        /// <summary>
        /// 开始轮询(每秒一轮); 已启动时不重复
        /// </summary>
        public static void Start()
        {
            lock (Adapters)
            {
                if (StatusCode == 0)
                {
                    StatusCode = 1;
                    int gen = ++generation;
                    new Thread(() =>
                    {
                        Poll(BaseProcess.SpotMarketData, Adapters, 1000, () => StatusCode == 1 && gen == generation);
                        if (gen == generation)
                        {
                            StatusCode = 0;
                        }
                    }) { IsBackground = true }.Start();
                }
            }
        }

        /// <summary>
        /// 轮询market的键(交易对@平台编码), 交易对经CoinsPrice分为币种与计价币(合约为周期); 只更新仍在字典中的键.
        /// running()为false或出错时结束
        /// </summary>
        internal static void Poll(Dictionary<string, string> market, Dictionary<string, DepthQuery> adapters, int interval, Func<bool> running)
        {
            CoinsPrice prices = new CoinsPrice();
            while (running())
            {
                try
                {
                    List<string> keys;
                    lock (market)
                    {
                        keys = new List<string>(market.Keys);
                    }
                    foreach (string key in keys)
                    {
                        string[] s = key.Split('@');
                        DepthQuery query;
                        if (s.Length != 2 || !adapters.TryGetValue(s[1].ToLower(), out query))
                        {
                            continue;
                        }
                        CoinsPriceInfo pair = prices.GetItem(s[1].ToLower(), s[0]);
                        string bids = "", asks = "", err = "";
                        if (pair.ID > 0 && query(pair.CoinName, pair.EqualCoinName, ref bids, ref asks, ref err))
                        {
                            long now = Utils.GetLong(ExchangeHttp.UnixMs());
                            lock (market)
                            {
                                if (market.ContainsKey(key))
                                {
                                    market[key] = "[" + now + "," + (now - now % 86400000L) + "," + bids + "," + asks + "]";
                                }
                            }
                        }
                        else if (err != "")
                        {
                            BaseProcess.DebugLog("depth " + key + ":" + err, "error.log");
                        }
                    }
                }
                catch (Exception ex)
                {
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                    return;
                }
                Thread.Sleep(interval);
            }
        }
    }
}
