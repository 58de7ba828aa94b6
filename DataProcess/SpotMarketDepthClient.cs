/*
 * Polls order-book depth for every spot market key on a background thread and writes it into the
 * shared BaseProcess.SpotMarketData dictionary. DepthPoller runs the loop; SpotMarketDepthClient
 * wires one instance to the spot dictionary, a table of per-exchange depth adapters and a 1000 ms
 * interval. Callers start polling with Start and stop it by setting StatusCode to 0. A generation
 * counter lets a restart retire the old thread without it writing any more entries. The dictionary
 * is read and written under a lock on itself.
 */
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
        /// The dictionary is passed as a function, so it is fetched when a polling thread starts
        /// rather than when this class loads. Adapter keys are lowercase, and Poll lowercases each
        /// key's exchange suffix to match.
        /// </summary>
        private static readonly DepthPoller Poller = new DepthPoller(() => BaseProcess.SpotMarketData, new Dictionary<string, DepthQuery>
        {
            { "ba", BAUtils.GetDepth }, { "hb", HBUtils.GetDepth }, { "hb2", HBUtils2.GetDepth }, { "lx", LXUtils.GetDepth },
            { "fc", FCUtils.GetDepth }, { "zb", ZBUtils.GetDepth }, { "ok", OKUtils.GetDepth }
        }, 1000);

        /// <summary>
        /// 0: 未启动或已停止(置为0即停止; 轮询出错时也回到0, 由FrmMain重新启动); 1: 轮询中
        /// </summary>
        public static int StatusCode
        {
            get { return Poller.StatusCode; }
            set { Poller.StatusCode = value; }
        }

        /// <summary>
        /// 开始轮询(每秒一轮); 已启动时不重复
        /// </summary>
        public static void Start()
        {
            Poller.Start();
        }
    }

    /// <summary>
    /// 深度轮询线程: 按平台编码经适配器轮询行情字典的键, 由SpotMarketDepthClient与FutureMarketDepthClient各持一个
    /// </summary>
    internal class DepthPoller
    {
        /// <summary>
        /// 0: 未启动或已停止(置为0即停止; 轮询出错时也回到0); 1: 轮询中
        /// </summary>
        public int StatusCode = 0;

        /// <summary>
        /// Raised by every start; a thread keeps running and writing only while its own number is
        /// still the current one.
        /// </summary>
        private int generation = 0;
        private readonly Func<Dictionary<string, string>> market;
        private readonly Dictionary<string, DepthQuery> adapters;
        private readonly int interval;

        public DepthPoller(Func<Dictionary<string, string>> market, Dictionary<string, DepthQuery> adapters, int interval)
        {
            this.market = market;
            this.adapters = adapters;
            this.interval = interval;
        }

        /// <summary>
        /// 开始轮询(每interval毫秒一轮); 已启动时不重复
        /// </summary>
        public void Start()
        {
            // The adapters table serves as the start lock, so two Start calls cannot both see 0
            // and launch two threads.
            lock (adapters)
            {
                if (StatusCode == 0)
                {
                    StatusCode = 1;
                    int gen = ++generation;
                    new Thread(() =>
                    {
                        Poll(market(), gen);
                        // A thread that has been replaced does not reset StatusCode. For example,
                        // after a stop and a new Start (gen 2), the gen 1 thread ends later
                        // without turning gen 2 off.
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
        /// 停止(StatusCode不为1)、重新启动(gen已旧)或出错时结束, 这时进行中的一轮也不再写入
        /// </summary>
        private void Poll(Dictionary<string, string> market, int gen)
        {
            CoinsPrice prices = new CoinsPrice();
            while (StatusCode == 1 && gen == generation)
            {
                try
                {
                    List<string> keys;
                    lock (market)
                    {
                        // A snapshot of the keys lets other threads add or remove keys while a
                        // round runs, without breaking the foreach.
                        keys = new List<string>(market.Keys);
                    }
                    foreach (string key in keys)
                    {
                        string[] s = key.Split('@');
                        DepthQuery query;
                        // Keys that do not have exactly one '@', or that name an exchange with no
                        // adapter, are skipped.
                        if (s.Length != 2 || !adapters.TryGetValue(s[1].ToLower(), out query))
                        {
                            continue;
                        }
                        CoinsPriceInfo pair = prices.GetItem(s[1].ToLower(), s[0]);
                        string bids = "", asks = "", err = "";
                        // Only pairs that CoinsPrice resolves with a positive ID are queried.
                        if (pair.ID > 0 && query(pair.CoinName, pair.EqualCoinName, ref bids, ref asks, ref err))
                        {
                            // openStamp is now rounded down to a whole day, i.e. UTC midnight. For
                            // example, now = 2*86400000+3600000 gives 172800000.
                            long now = Utils.GetLong(ExchangeHttp.UnixMs());
                            lock (market)
                            {
                                // Checked again under the lock: a stop, a restart or a removed key
                                // during the adapter call means nothing is written.
                                if (StatusCode == 1 && gen == generation && market.ContainsKey(key))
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
                    // Any exception ends this thread. The thread body in Start then resets
                    // StatusCode to 0 if this thread is still the current generation.
                    BaseProcess.DebugLog("message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
                    return;
                }
                // The sleep follows a full round, so the period is the interval plus the time the
                // round took.
                Thread.Sleep(interval);
            }
        }
    }
}
