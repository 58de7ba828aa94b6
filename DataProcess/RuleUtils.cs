/*
 * Serves quotes, back-test replay, balances, USDT conversion, contract settings and rule proposals
 * to the rest of the program. Live quotes and proposals are GET requests to the server's m/data
 * pages through VendorGet. The back-test calls read quote rows from .dat files, cache them in
 * BackTestFileDataCache and answer in the same shape as the live quote calls. Each back-test call
 * also moves the caller's startTime forward by ref and resets BaseProcess.TimeDiff. Balance
 * lookups go through a table of per-platform delegates keyed by account.ApiCode, and delivery
 * times are counted forward day by day to a Friday at 08:00 UTC.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Entity;
using FuncUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DataProcess
{
    /// <summary>
    /// 行情服务、回测数据、余额与价格、合约的查询与设置、托管机器人的规则提议(交易步骤在其他RuleUtils.*.cs)
    /// </summary>
    public static partial class RuleUtils
    {
        #region 服务器行情(NetworkType 0)

        /// <summary>
        /// 向服务器(BaseDomain)的m/data/{page}.aspx发GET请求; 失败时为空串
        /// </summary>
        private static string VendorGet(string page, string query)
        {
            // TrimEnd('/') keeps a BaseDomain that ends in a slash from giving "//m/data". The
            // query is appended as given, so each caller escapes its own values.
            return HttpWebRequestUtils.Request(BaseProcess.BaseDomain.TrimEnd('/') + "/m/data/" + page + ".aspx?" + query, "GET", "", Encoding.UTF8);
        }

        /// <summary>
        /// 现货行情, coinPairs如"ETHUSDT@BA,BTCUSDT@BA". 应答{"ret":0,"price":[行,...]}, 每行为
        /// [交易所, 交易对, pubStamp, openStamp, 买盘, 卖盘, 24小时最高价, 24小时最低价, 最新价, 今日涨跌幅%, "5,10,30,60分钟涨跌幅%"];
        /// pubStamp为行情时间, openStamp为今日涨跌幅起算的UTC零点(都是Unix毫秒), 盘口为[[价格,数量],...](买盘价高在前, 卖盘价低在前)
        /// </summary>
        public static string GetGlobalPriceJson(string coinPairs)
        {
            // Escaping keeps the whole comma and '@' list as one value of the coins parameter.
            return VendorGet("GlobalPrice", "coins=" + Uri.EscapeDataString(coinPairs));
        }

        /// <summary>
        /// 现货最新价与涨跌幅(深度由SpotMarketDepthClient取得时用), 每行为[交易所, 交易对, pubStamp, openStamp, 最新价, 今日涨跌幅%, "5,10,30,60分钟涨跌幅%"]
        /// </summary>
        public static string GetGlobalPriceJsonMaxMinPrice(string coinPairs)
        {
            return VendorGet("GlobalPriceMaxMin", "coins=" + Uri.EscapeDataString(coinPairs));
        }

        /// <summary>
        /// 合约行情, coinPairs如"BTCCW@OKC"(币种+周期@交易所). 应答{"ret":0,"price":[[交易所, 交易对, pubStamp, openStamp, 买盘, 卖盘],...],"ma":[均线,...]},
        /// 均线为每个币种一项{"CoinName":"BTC","Price":最新价,"MA1":..,"MA5":..,...,"MA43200":..}: MA{k}为最近20根k分钟K线收盘价的均值
        /// </summary>
        public static string GetGlobalPriceJsonContract(string coinPairs)
        {
            return VendorGet("GlobalPriceContract", "coins=" + Uri.EscapeDataString(coinPairs));
        }

        /// <summary>
        /// 合约均线(深度由FutureMarketDepthClient取得时用): {"ret":0,"ma":[均线,...]}
        /// </summary>
        public static string GetGlobalPriceMaJsonContract(string coinPairs)
        {
            return VendorGet("GlobalPriceMaContract", "coins=" + Uri.EscapeDataString(coinPairs));
        }

        /// <summary>
        /// 指标信号, signalKeys如"ba@MACD@ETH@USDT@5,..."; 应答{"ret":0,"list":[{"key":键,"value":值},...]},
        /// 值为BaseIndicatorInfo的JSON(IndicatorName, KlineType, SuggestCode, ExpiredTime, IndicatorValue)
        /// </summary>
        public static string GetGlobalIndicatorsData(string signalKeys)
        {
            return VendorGet("GlobalIndicators", "keys=" + Uri.EscapeDataString(signalKeys));
        }

        #endregion

        #region 回测数据

        /// <summary>
        /// 已读入的回测数据文件: 文件 -> 文件中的行情行(按pubStamp排列)
        /// </summary>
        public static Dictionary<string, List<JArray>> BackTestFileDataCache = new Dictionary<string, List<JArray>>();

        /// <summary>
        /// 回测时的现货行情: 与GetGlobalPriceJson同样的应答, 取自数据目录(目录/币种/计价币/Unix秒.dat)中回测时刻startTime的数据;
        /// 之后startTime移到下一条数据的时刻, BaseProcess.TimeDiff使DateTimeNow为回测时刻
        /// </summary>
        public static string GetGlobalPriceJsonBackTest(string coinPairs, string folder, Dictionary<string, ArrayList> index, ref long startTime)
        {
            return BackTest(coinPairs, folder, index, ref startTime, false);
        }

        /// <summary>
        /// 回测时的合约行情: 与GetGlobalPriceJsonContract同样的应答(均线由已回放的数据算出), 数据目录为目录/币种/周期/Unix秒.dat
        /// </summary>
        public static string GetGlobalPriceJsonContractBackTest(string coinPairs, string folder, Dictionary<string, ArrayList> index, ref long startTime)
        {
            return BackTest(coinPairs, folder, index, ref startTime, true);
        }

        private static string BackTest(string coinPairs, string folder, Dictionary<string, ArrayList> index, ref long startTime, bool contract)
        {
            // startTime is in Unix seconds and nowMs in milliseconds. next collects the earliest
            // coming data time over all requested pairs and starts at long.MaxValue, meaning none
            // was found.
            long nowMs = startTime * 1000, next = long.MaxValue;
            JArray price = new JArray(), ma = new JArray();
            foreach (string item in coinPairs.Split(','))
            {
                // 索引键为"币种_计价币"(小写), 与交易对"币种计价币"对应
                string[] s = item.Split('@');
                // Items without exactly one '@' get no key and are skipped. For example,
                // "ETHUSDT@BA" gives s[0]="ETHUSDT", which matches the index key "eth_usdt" once
                // the underscore is removed and the pair is lowercased.
                string key = s.Length == 2 ? index.Keys.FirstOrDefault(k => k.Replace("_", "") == s[0].ToLower()) : null;
                ArrayList times = key == null ? null : index[key];
                if (times == null || times.Count == 0)
                {
                    continue;
                }
                // 回测时刻所在的文件: 时刻不晚于startTime的最后一个, 都晚时为第一个
                int i = times.Count - 1;
                while (i > 0 && (long)times[i] > startTime)
                {
                    i--;
                }
                List<JArray> rows = LoadBackTestFile(folder, key, (long)times[i]);
                // rows are sorted by pubStamp, so row is the newest quote at or before the
                // back-test moment and later is the first one after it.
                JArray row = rows.LastOrDefault(x => RowStamp(x) <= nowMs), later = rows.FirstOrDefault(x => RowStamp(x) > nowMs);
                // The next moment is rounded up to whole seconds so the next call's nowMs reaches
                // that row. For example, stamp 1000500 ms gives (1000500+999)/1000 = 1001 s. With
                // no later row in this file, the next file's start time is used. A pair that has
                // no row yet still adds its next time.
                next = Math.Min(next, later != null ? (RowStamp(later) + 999) / 1000 : i + 1 < times.Count ? (long)times[i + 1] : long.MaxValue);
                if (row == null)
                {
                    continue;
                }
                // The row is cloned so that overwriting the exchange and pair fields leaves the
                // cached row in BackTestFileDataCache untouched. The reply carries the exchange
                // code and pair exactly as the caller wrote them.
                row = (JArray)row.DeepClone();
                row[0] = s[1];
                row[1] = s[0];
                price.Add(row);
                // The coin is the index key before the underscore, in upper case, e.g. "eth_usdt"
                // gives "ETH".
                string coin = key.Substring(0, key.IndexOf('_')).ToUpper();
                // Only one moving-average entry is made per coin. If several periods of the same
                // coin are requested, the first one's file supplies the samples.
                if (contract && !ma.Any(m => (string)m["CoinName"] == coin))
                {
                    // Only rows up to nowMs feed the averages, so no future quotes leak in. Rows
                    // whose mid price is 0 (a missing book side) are dropped.
                    ma.Add(MaObject(coin, rows.Where(x => RowStamp(x) <= nowMs).Select(x => new decimal[] { RowStamp(x), RowMid(x) }).Where(x => x[1] > 0).ToList()));
                }
            }
            // TimeDiff is the back-test moment minus the real UTC time in milliseconds. It is set
            // even when no pair had data.
            BaseProcess.TimeDiff = nowMs - (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            // If no pair had any later data, startTime stays as it was, so a further call replays
            // the same moment.
            if (next != long.MaxValue)
            {
                startTime = next;
            }
            JObject reply = new JObject { { "ret", 0 }, { "price", price } };
            if (contract)
            {
                reply["ma"] = ma;
            }
            return reply.ToString(Formatting.None);
        }

        /// <summary>
        /// 数据文件(目录/币种/计价币/time.dat, 目录名不分大小写)的行, 每行一个行情行的JSON; 读过的存于BackTestFileDataCache
        /// </summary>
        private static List<JArray> LoadBackTestFile(string folder, string key, long time)
        {
            // Missing files are cached too, as an empty list. The lock makes each folder/key/time
            // combination get read from disk only once.
            string cacheKey = Path.Combine(folder, key, time.ToString());
            lock (BackTestFileDataCache)
            {
                List<JArray> rows;
                if (BackTestFileDataCache.TryGetValue(cacheKey, out rows))
                {
                    return rows;
                }
                int cut = key.IndexOf('_');
                string dir = BackTestEntry(Directory.GetDirectories(folder), key.Substring(0, cut));
                dir = dir == null ? null : BackTestEntry(Directory.GetDirectories(dir), key.Substring(cut + 1));
                // Matching ignores case. "1700000000.DAT" becomes "1700000000" before
                // Utils.GetLong compares it with time.
                string file = dir == null ? null : Directory.GetFiles(dir).FirstOrDefault(f => Utils.GetLong(Path.GetFileName(f).ToLower().Replace(".dat", "")) == time);
                // Blank lines are skipped. A malformed line makes JArray.Parse throw before
                // anything is cached for this file. Sorting by pubStamp is what BackTest's
                // LastOrDefault/FirstOrDefault neighbour search relies on.
                rows = file == null ? new List<JArray>() : File.ReadAllLines(file, Encoding.UTF8).Where(l => l.Trim() != "").Select(l => JArray.Parse(l)).OrderBy(RowStamp).ToList();
                BackTestFileDataCache[cacheKey] = rows;
                return rows;
            }
        }

        private static string BackTestEntry(string[] paths, string name)
        {
            // Directory names are compared without regard to case, and the first match wins.
            return paths.FirstOrDefault(p => string.Equals(Path.GetFileName(p), name, StringComparison.OrdinalIgnoreCase));
        }

        private static long RowStamp(JArray row)
        {
            // Element 2 of a quote row is pubStamp in Unix milliseconds.
            return Utils.GetLong(row[2]);
        }

        /// <summary>
        /// 买一与卖一的中间价, 缺一侧时为0
        /// </summary>
        private static decimal RowMid(JArray row)
        {
            // Elements 4 and 5 are the bid and ask books. A row with fewer than six elements gives
            // 0.
            MarketDepth d = row.Count > 5 ? Depth(row[4], row[5]) : null;
            return d == null || d.Bids.Length == 0 || d.Asks.Length == 0 ? 0 : d.Last;
        }

        /// <summary>
        /// 均线项{"CoinName","Price","MA1".."MA43200"}: samples为[Unix毫秒, 价格], MA{k}为最近20根k分钟K线收盘价的均值
        /// </summary>
        private static JObject MaObject(string coin, List<decimal[]> samples)
        {
            JObject ma = new JObject { { "CoinName", coin } };
            if (samples.Count > 0)
            {
                ma["Price"] = samples[samples.Count - 1][1];
                foreach (int k in new int[] { 1, 5, 30, 60, 240, 1440, 10080, 43200 })
                {
                    // Samples are bucketed by k-minute window, and the last sample in each bucket
                    // is that bar's close. Since samples are in time order, closes come out oldest
                    // first.
                    List<decimal> closes = samples.GroupBy(x => (long)x[0] / (k * 60000L)).Select(g => g.Last()[1]).ToList();
                    // Only the last 20 closes are averaged, or all of them when there are fewer.
                    // For example, closes 10, 11, 12 give MA=11. closes is never empty here
                    // because samples has at least one element.
                    ma["MA" + k] = closes.Skip(Math.Max(0, closes.Count - 20)).Average();
                }
            }
            return ma;
        }

        #endregion

        #region 余额与价格

        /// <summary>
        /// Each platform's balance method must match this signature. amount is passed through as a
        /// string.
        /// </summary>
        private delegate CoinsBalanceInfo[] BalanceQuery(string amount, CoinsAccountInfo account, ref string errMsg);

        /// <summary>
        /// 各平台查询资产的接口
        /// </summary>
        private static readonly Dictionary<string, BalanceQuery> BalanceQueries = new Dictionary<string, BalanceQuery>
        {
            { "hb", HBUtils.GetBalanceListForAmonnt }, { "lx", LXUtils.GetBalanceListForAmonnt }, { "fc", FCUtils.GetBalanceListForAmonnt },
            { "ba", BAUtils.GetBalanceListForAmonnt }, { "zb", ZBUtils.GetBalanceListForAmonnt }, { "ok", OKUtils.GetBalanceListForAmonnt },
            { "okc", OKCUtils.GetBalanceListForAmonnt }, { "oku", OKUUtils.GetBalanceListForAmonnt }, { "oks", OKSUtils.GetBalanceListForAmonnt },
            { "okp", OKPUtils.GetBalanceListForAmonnt }, { "bgu", BGUUtils.GetBalanceListForAmonnt }, { "bgs", BGSUtils.GetBalanceListForAmonnt },
            { "hbc", HBCUtils.GetBalanceListForAmonnt }, { "hbs", HBSUtils.GetBalanceListForAmonnt }, { "bmc", BMCUtils.GetBalanceListForAmonnt },
            { "fmc", FMCUtils.GetBalanceListForAmonnt }, { "bac", BACUtils.GetBalanceListForAmonnt }
        };

        /// <summary>
        /// 账户持有的各币种(总量不为0); 失败或平台未知时返回null并写errMsg
        /// </summary>
        public static CoinsBalanceInfo[] GetCoinBalances(CoinsAccountInfo account, ref string errMsg)
        {
            BalanceQuery query;
            // A null ApiCode becomes "", which is not in the table, so it reports an unknown
            // exchange.
            if (!BalanceQueries.TryGetValue(account.ApiCode ?? "", out query))
            {
                errMsg = BaseProcess.LocalizeString("未知交易所");
                return null;
            }
            string err = "";
            // An empty amount is passed to the platform query. errMsg is left untouched when the
            // query succeeds.
            CoinsBalanceInfo[] list = query("", account, ref err);
            if (list == null)
            {
                // The platform's own error text is kept when there is one; otherwise a generic
                // localized failure message is used.
                errMsg = err != "" ? err : BaseProcess.LocalizeString("查询失败");
            }
            return list;
        }

        /// <summary>
        /// 账户某币种的可用与冻结数量(不持有时为0); 失败时写errMsg
        /// </summary>
        public static CoinsBalanceInfo GetBalance(CoinsAccountInfo account, string coinName, ref string errMsg)
        {
            CoinsBalanceInfo[] list = GetCoinBalances(account, ref errMsg);
            // The coin name is compared without regard to case.
            CoinsBalanceInfo item = list == null ? null : list.FirstOrDefault(b => string.Equals(b.CoinName, coinName, StringComparison.OrdinalIgnoreCase));
            // A coin that is not held, or a failed query, gives a fresh record carrying the
            // account, platform and upper-cased coin name, so the result is never null.
            if (item == null)
            {
                item = new CoinsBalanceInfo();
                item.ApiCode = account.ApiCode;
                item.AccountID = account.ID;
                item.CoinName = (coinName ?? "").ToUpper();
            }
            return item;
        }

        /// <summary>
        /// 账户某币种的可用数量, 查询失败时为0
        /// </summary>
        public static decimal GetCoinBalance(CoinsAccountInfo account, string coinName)
        {
            string err = "";
            CoinsBalanceInfo item = GetBalance(account, coinName, ref err);
            // err is set only when the balance query failed. The failure is logged and the method
            // still returns the placeholder's free balance.
            if (err != "")
            {
                BaseProcess.DebugLog("GetCoinBalance " + account.ApiCode + "@" + account.ID + ":" + err, "error.log");
            }
            return item.FreeBalance;
        }

        /// <summary>
        /// 按交易对列表的最新价折合USDT: USDT本身; 有对USDT的交易对时直接折算, 否则经BTC或ETH折算; 都没有(或prices为null)时为0
        /// </summary>
        public static decimal GetUSDTBalance(string coinName, decimal amount, CoinsPriceInfo[] prices)
        {
            if (coinName == "USDT")
            {
                return amount;
            }
            // Example: with no XRP/USDT pair but XRP/BTC=0.00002 and BTC/USDT=50000, the price
            // becomes 1. ETH is tried only while the price is still 0, which also happens when
            // XRP/BTC exists but BTC/USDT does not.
            decimal price = ListPrice(prices, coinName, "USDT");
            foreach (string via in new string[] { "BTC", "ETH" })
            {
                if (price == 0)
                {
                    price = ListPrice(prices, coinName, via) * ListPrice(prices, via, "USDT");
                }
            }
            return amount * price;
        }

        /// <summary>
        /// ETH/USDT的最新价, 没有时为0
        /// </summary>
        public static decimal GetETHUSDTPrice(CoinsPriceInfo[] prices)
        {
            return ListPrice(prices, "ETH", "USDT");
        }

        /// <summary>
        /// BTC/USDT的最新价, 没有时为0
        /// </summary>
        public static decimal GetBTCUSDTPrice(CoinsPriceInfo[] prices)
        {
            return ListPrice(prices, "BTC", "USDT");
        }

        private static decimal ListPrice(CoinsPriceInfo[] prices, string coinName, string equalCoinName)
        {
            // Names must match exactly, including case. Entries with ClosePrice 0 or less are
            // ignored, and the first match is used.
            CoinsPriceInfo item = prices == null ? null : prices.FirstOrDefault(p => p.CoinName == coinName && p.EqualCoinName == equalCoinName && p.ClosePrice > 0);
            return item == null ? 0 : item.ClosePrice;
        }

        /// <summary>
        /// 各平台的默认手续费率(普通用户的吃单费率)
        /// </summary>
        private static readonly Dictionary<string, decimal> DefaultTradeFeeRates = new Dictionary<string, decimal>
        {
            { "hb", 0.002m }, { "hb2", 0.002m }, { "lx", 0.001m }, { "fc", 0.001m }, { "ba", 0.001m }, { "zb", 0.002m }, { "ok", 0.0015m },
            { "okc", 0.0005m }, { "oku", 0.0005m }, { "oks", 0.0005m }, { "okp", 0.0005m }, { "bgu", 0.0006m }, { "bgs", 0.0006m },
            { "hbc", 0.0005m }, { "hbs", 0.0005m }, { "bmc", 0.00075m }, { "fmc", 0.0005m }, { "bac", 0.0004m }
        };

        /// <summary>
        /// 平台的默认手续费率, 未知平台为0
        /// </summary>
        public static decimal GetDefaultTradeFeeRate(string apiCode)
        {
            decimal rate;
            // A null or unknown platform code gives 0.
            return DefaultTradeFeeRates.TryGetValue(apiCode ?? "", out rate) ? rate : 0;
        }

        #endregion

        #region 托管机器人

        /// <summary>
        /// 服务器按当前上涨指数给出的规则提议(upDirectionType: 0按涨跌幅度, 1按涨跌百分比); 没有或失败时为null
        /// </summary>
        public static RuleProposeInfo GetRulePropose(int upDirectionType)
        {
            string content = VendorGet("RulePropose", "type=" + upDirectionType);
            try
            {
                // An empty reply from VendorGet skips parsing and returns null.
                JObject ret = content == "" ? null : JObject.Parse(content);
                // The (string) cast reads both a numeric and a string "0" as "0". data must be a
                // JSON object; otherwise null is returned.
                if (ret != null && (string)ret["ret"] == "0" && ret["data"] is JObject)
                {
                    return ret["data"].ToObject<RuleProposeInfo>();
                }
            }
            catch (Exception ex)
            {
                // Parse and conversion errors are logged and turned into null.
                BaseProcess.DebugLog("GetRulePropose:" + ex.Message, "error.log");
            }
            return null;
        }

        /// <summary>
        /// 各计价币(equalCoins如"USDT,BTC")的上涨指数: {"ret":0,"data":[{"EqualCoinName":..,"UpPercent5min":..,"UpPercent10min":..,
        /// "UpPercent30min":..,"UpPercent60min":..,"UpPercent4hour":..,"UpPercent1day":..,"UpPercent1week":..},...]}; 失败时为空串
        /// </summary>
        public static string GetRuleProposeV2(int upDirectionType, string equalCoins)
        {
            // upDirectionType is an int and goes in as is; only equalCoins needs escaping.
            return VendorGet("RuleProposeV2", "type=" + upDirectionType + "&coins=" + Uri.EscapeDataString(equalCoins));
        }

        #endregion

        #region 合约的设置

        /// <summary>
        /// 各合约平台的最大杠杆倍数
        /// </summary>
        private static readonly Dictionary<string, int> MaxLeverages = new Dictionary<string, int>
        {
            { "okc", 125 }, { "oku", 125 }, { "oks", 125 }, { "okp", 125 }, { "bgu", 125 }, { "bgs", 125 },
            { "hbc", 125 }, { "hbs", 125 }, { "bmc", 100 }, { "fmc", 100 }, { "bac", 125 }
        };

        /// <summary>
        /// 平台可选的杠杆倍数; 不是合约平台时为null
        /// </summary>
        public static KeyvalueInfo[] GetLeverageType(string apiCode)
        {
            int max;
            // A platform missing from MaxLeverages is treated as not being a contract platform.
            if (!MaxLeverages.TryGetValue(apiCode ?? "", out max))
            {
                return null;
            }
            // Only multiples up to the platform maximum are offered. For example, bmc (100) gets
            // ten options, from 1 to 100.
            return new int[] { 1, 2, 3, 5, 10, 20, 30, 50, 75, 100, 125 }.Where(x => x <= max)
                .Select(x => new KeyvalueInfo { TypeValue = x, TypeName = BaseProcess.LocalizeString("{0}倍", x) }).ToArray();
        }

        /// <summary>
        /// 平台上某币种的合约周期(交易对列表中该币种的计价币, 即CW/NW/CQ/NQ/PC, 按此顺序), 名称为当周、次周、当季、次季、永续
        /// </summary>
        public static StrKeyValueInfo[] GetTimeTypeList(string apiCode, string coinName)
        {
            // Each period sorts by its position in "CW,NW,CQ,NQ,PC,", e.g. CQ sorts at 6. Because
            // t is appended to the search string, IndexOf always finds a match and never returns
            // -1.
            return new CoinsPrice().Search(apiCode, coinName, "").Where(p => p.CoinName == coinName).Select(p => p.EqualCoinName).Distinct()
                .OrderBy(t => ("CW,NW,CQ,NQ,PC," + t).IndexOf(t + ",")).Select(t => new StrKeyValueInfo { Value = t, Name = new CoinsContractInfo { EqualCoinName = t }.TimeTypeName }).ToArray();
        }

        /// <summary>
        /// 交割合约(CW当周, NW次周, CQ当季, NQ次季)当前这一期的交割时间(UTC): 交割在周五08:00(UTC), 季度合约在3、6、9、12月的最后一个周五
        /// </summary>
        public static DateTime GetDeliveryTime(string apiCode, string timeType)
        {
            // PC and any other non-dated period make NextDelivery throw ArgumentException. For
            // example, on Wednesday CW delivers this Friday at 08:00 UTC, and NW delivers the
            // Friday after.
            DateTime t = NextDelivery(timeType, BaseProcess.DateTimeUtcNow);
            return timeType == "NW" || timeType == "NQ" ? NextDelivery(timeType, t) : t;
        }

        /// <summary>
        /// 上一次交割时间(UTC): 当期交割时间之前的那一次
        /// </summary>
        public static DateTime GetPreDeliveryTime(string apiCode, string timeType)
        {
            bool weekly = timeType == "CW" || timeType == "NW";
            // Stepping back 8 days (weekly) or 100 days (quarterly) from the current delivery
            // lands after the previous delivery. Searching forward from there therefore returns
            // that previous delivery, e.g. the Friday of the week before for CW.
            return NextDelivery(timeType, GetDeliveryTime(apiCode, timeType).AddDays(weekly ? -8 : -100));
        }

        /// <summary>
        /// after之后的第一个交割时间
        /// </summary>
        private static DateTime NextDelivery(string timeType, DateTime after)
        {
            bool weekly = timeType == "CW" || timeType == "NW";
            if (!weekly && timeType != "CQ" && timeType != "NQ")
            {
                throw new ArgumentException("not a dated contract: " + timeType);
            }
            // Counting starts at 08:00 on after's date and moves a day at a time until the time is
            // strictly after 'after' and falls on a Friday. Quarterly contracts also need a month
            // divisible by 3 and the month's last Friday, i.e. seven days later is in another
            // month. Exactly Friday 08:00 moves on to the next Friday; Friday 07:00 returns the
            // same day.
            DateTime t = after.Date.AddHours(8);
            while (t <= after || t.DayOfWeek != DayOfWeek.Friday || (!weekly && (t.Month % 3 != 0 || t.AddDays(7).Month == t.Month)))
            {
                t = t.AddDays(1);
            }
            return t;
        }

        /// <summary>
        /// 下一次补仓的配置: 有补仓配置(ReinforceConfig)时为第HasReinforceTimes+1步, 超出时为最后一步; 否则为合约自身的补仓参数
        /// (合约没有买入跌幅可代, 补仓跌幅为0时仍取它自己的)
        /// </summary>
        public static CoinReinforceInfo GetContractReinforceLastConfig(CoinsContractInfo contract)
        {
            // A negative HasReinforceTimes is clamped to 0 before it picks the step.
            return ReinforceStep(contract.ReinforceConfig, Math.Max(contract.HasReinforceTimes, 0), contract.ReinforceFeeType, contract.ReinforceRate,
                contract.ReinforcePercent, contract.ReinforcePercentBack, contract.ReinforcePercent, contract.ReinforcePercentBack, false);
        }

        /// <summary>
        /// 合约的动态价格(开仓后跟踪的价格, 供回调判断): 键为"ApiCode-Symbol-AccountID-OpenType"
        /// </summary>
        internal static readonly Dictionary<string, decimal> ContractDynamicPrice = new Dictionary<string, decimal>();

        /// <summary>
        /// 清除合约的动态价格(持仓已不在时)
        /// </summary>
        public static void ClearContractDynamicPrice(string key)
        {
            // Removing a key that is not present changes nothing.
            lock (ContractDynamicPrice)
            {
                ContractDynamicPrice.Remove(key);
            }
        }

        #endregion
    }
}
