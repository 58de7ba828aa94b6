/*
 * Shared helpers for the trading steps: they parse order books from the market dictionary into
 * MarketDepth, derive prices, fee rates, no-trade hours and reinforcement parameters, and build
 * and save CoinsRecord rows. PlaceSpot is the entry point for spot orders. It scales price and
 * amount, creates a record, and then either fills it at once in the demo build or sends a limit
 * order by exchange code and saves the record with the exchange order ID. On later steps CheckSpot
 * polls that order through QuerySpot, cancels it through CancelSpot once it is too old, and closes
 * the record as filled (Status 2) or cancelled (Status 3), optionally re-placing the unfilled
 * remainder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;
using FuncUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DataProcess
{
    /// <summary>
    /// 一侧买卖盘: 行情字典的值为 "[发布时间,开盘时间,买盘,卖盘]"(FrmMain写入), 买卖盘为 "[[价格,数量],...]",
    /// 买盘价高在前, 卖盘价低在前
    /// </summary>
    internal class MarketDepth
    {
        /// <summary>
        /// Each level is [price, amount]. Depth sorts Bids highest price first and Asks lowest
        /// price first, and Last, Price and Amount rely on that order.
        /// </summary>
        public decimal[][] Bids;
        public decimal[][] Asks;

        /// <summary>
        /// 当前价: 买一与卖一的中间价, 只有一侧时取该侧第一档
        /// </summary>
        public decimal Last
        {
            get
            {
                // Example: best bid 99 and best ask 101 give 100.
                if (Bids.Length > 0 && Asks.Length > 0)
                {
                    return (Bids[0][0] + Asks[0][0]) / 2;
                }
                return Bids.Length > 0 ? Bids[0][0] : Asks[0][0];
            }
        }

        private decimal[][] Side(bool buy)
        {
            // A buy takes liquidity from the asks and a sell from the bids.
            return buy ? Asks : Bids;
        }

        /// <summary>
        /// 买入(吃卖盘)或卖出(吃买盘)第level档的价格(0为第一档, 档数不足时取最后一档); 没有该侧时为0
        /// </summary>
        public decimal Price(bool buy, int level)
        {
            decimal[][] side = Side(buy);
            if (side.Length == 0)
            {
                return 0;
            }
            // The level is clamped to the side: with 3 asks, level 5 gives the third ask's price,
            // and a negative level gives the first.
            return side[Math.Max(0, Math.Min(level, side.Length - 1))][0];
        }

        /// <summary>
        /// 该侧前level+1档的总量(币数)
        /// </summary>
        public decimal Amount(bool buy, int level)
        {
            decimal sum = 0;
            decimal[][] side = Side(buy);
            // Sums up to level+1 levels, so level 0 gives just the best level. Unlike Price, it
            // does not clamp; a shorter side simply sums all of its levels.
            for (int i = 0; i <= level && i < side.Length; i++)
            {
                sum += side[i][1];
            }
            return sum;
        }
    }

    /// <summary>
    /// 一笔挂单的确认结果: Done为已结束(成交、撤单或超时撤单), Amt/Price为已成交的数量与均价
    /// </summary>
    internal class OrderCheck
    {
        /// <summary>
        /// Done false means the order must be checked again on a later step. Done with Amt 0 means
        /// it ended with no usable fill. TimedOut marks an order cancelled for age.
        /// </summary>
        public bool Done;
        public bool TimedOut;
        public decimal Amt;
        public decimal Price;
    }

    /// <summary>
    /// 交易步骤共用的部分: 行情、手续费、禁止交易时段、下单记录, 以及现货下单、查单、撤单
    /// (模拟版与回测按行情价格模拟成交, 不发往交易所; 实盘按账户的交易所代码调用对应接口)
    /// </summary>
    public static partial class RuleUtils
    {
        #region 行情

        /// <summary>
        /// 行情字典中交易对的买卖盘(键如"ETHUSDT@BA"); 没有行情, 或回测把时钟移回(TimeDiff为负)时行情的发布时间
        /// 比这一步的时钟now晚一分钟以上时为null (记录的行情写入前字典里还是实盘行情; 本机时钟慢时实盘行情照常取用)
        /// </summary>
        internal static MarketDepth GetDepth(Dictionary<string, string> dict, string apiCode, string coin, string equalCoin, DateTime now)
        {
            string value;
            // Example: coin "eth", equalCoin "usdt" and apiCode "ba" give the key "ETHUSDT@BA".
            string key = ((coin ?? "") + (equalCoin ?? "")).ToUpper() + "@" + (apiCode ?? "").ToUpper();
            // The dictionary is locked only for the lookup; the string is parsed outside the lock.
            lock (dict)
            {
                if (!dict.TryGetValue(key, out value))
                {
                    return null;
                }
            }
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            JArray arr = JArray.Parse(value);
            // arr[0] is a publish time in milliseconds and is compared with now in Unix seconds
            // ×1000 plus 60000. Example: now 1000 s allows up to 1060000 ms, so 1061000 gives
            // null. This check runs only while TimeDiff is negative; arr[2] and arr[3] are the
            // bids and asks.
            return arr.Count < 4 || (BaseProcess.TimeDiff < 0 && Utils.GetLong(arr[0]) > now.ToUniversalTime().Unix_TimeStamp() * 1000 + 60000) ? null : Depth(arr[2], arr[3]);
        }

        /// <summary>
        /// 买卖盘"[[价格,数量],...]"(行情字典的值与行情行里的都是)按价格排好; 两侧都没有时为null
        /// </summary>
        internal static MarketDepth Depth(JToken bids, JToken asks)
        {
            MarketDepth d = new MarketDepth();
            // Sorting here sets the order that the MarketDepth members rely on, whatever order the
            // input uses.
            d.Bids = Levels(bids).OrderByDescending(l => l[0]).ToArray();
            d.Asks = Levels(asks).OrderBy(l => l[0]).ToArray();
            // Null when both sides are empty, so callers only have to check for null before using
            // Last.
            return d.Bids.Length + d.Asks.Length == 0 ? null : d;
        }

        private static List<decimal[]> Levels(JToken side)
        {
            List<decimal[]> levels = new List<decimal[]>();
            if (side is JArray)
            {
                foreach (JToken l in side)
                {
                    // Skips entries that are not arrays, entries with fewer than two items and
                    // prices of zero or below; items after the second are ignored.
                    if (l is JArray && l.Count() >= 2 && Utils.GetDecimal(l[0]) > 0)
                    {
                        levels.Add(new decimal[] { Utils.GetDecimal(l[0]), Utils.GetDecimal(l[1]) });
                    }
                }
            }
            return levels;
        }

        /// <summary>
        /// 计价币的USDT价格(计价币为USDT时为1, 没有行情时为0)
        /// </summary>
        internal static decimal EqualCoinUsdtPrice(string apiCode, string equalCoin, DateTime now)
        {
            if ((equalCoin ?? "").ToUpper() == "USDT")
            {
                return 1;
            }
            // Prices the quote coin against USDT using the spot book for equalCoin+"USDT" on the
            // same exchange, for example BTC gives the key "BTCUSDT@" followed by the upper-cased
            // apiCode.
            MarketDepth d = GetDepth(BaseProcess.SpotMarketData, apiCode, equalCoin, "USDT", now);
            return d == null ? 0 : d.Last;
        }

        /// <summary>
        /// 技术指标的建议(BaseIndicatorInfo.SuggestCode), 指标值在BaseProcess.IndicatorsData, 键为"交易所代码@指标@币种@计价币@K线";
        /// 没有或已过期时为-1
        /// </summary>
        internal static int IndicatorSuggest(string apiCode, string indicator, string coin, string equalCoin, int kline)
        {
            string value;
            lock (BaseProcess.IndicatorsData)
            {
                // The key parts use different casing: apiCode is lower-cased, the indicator and
                // coins are upper-cased, and kline is written as a number.
                BaseProcess.IndicatorsData.TryGetValue(apiCode.ToLower() + "@" + indicator.ToUpper() + "@" + coin.ToUpper() + "@" + equalCoin.ToUpper() + "@" + kline, out value);
            }
            BaseIndicatorInfo info = string.IsNullOrEmpty(value) ? null : JsonConvert.DeserializeObject<BaseIndicatorInfo>(value);
            // An ExpiredTime of DateTime.MinValue means the value never expires.
            return info == null || (info.ExpiredTime != DateTime.MinValue && info.ExpiredTime < BaseProcess.DateTimeNow) ? -1 : info.SuggestCode;
        }

        /// <summary>
        /// 买卖盘检查(行情价格采用第depthType档, 买(卖)N价总量不低于checkAmt); 不满足时返回0并写msg
        /// </summary>
        internal static decimal DepthPrice(MarketDepth d, bool buy, int depthType, decimal checkAmt, ref string msg)
        {
            // depthType selects the book level, where 0 is the best price.
            decimal price = d.Price(buy, depthType);
            if (price <= 0)
            {
                msg = buy ? "卖盘为空" : "买盘为空";
                return 0;
            }
            // A checkAmt of zero or below turns the volume check off. Example: depthType 2,
            // checkAmt 10 and ask amounts 3, 4 and 2 sum to 9, so the method returns 0.
            if (checkAmt > 0 && d.Amount(buy, depthType) < checkAmt)
            {
                msg = BaseProcess.LocalizeString("盘口总量{0}低于{1}，暂不下单", d.Amount(buy, depthType).ToString("0.########"), checkAmt.ToString("0.########"));
                return 0;
            }
            return price;
        }

        /// <summary>
        /// 手续费率: 交易所按计价币配置的费率(TradeFeeConfig), 未配置时为交易所的默认费率
        /// </summary>
        internal static decimal TradeFeeRate(string apiCode, string equalCoin)
        {
            Dictionary<string, decimal> rates;
            decimal rate;
            // Both lookups must succeed; if the exchange or the quote coin is missing, the default
            // rate is used. The rate is a fraction, since FillRecord multiplies it by the trade
            // value.
            if (BaseProcess.TradeFeeConfig.TryGetValue(apiCode ?? "", out rates) && rates.TryGetValue(equalCoin ?? "", out rate))
            {
                return rate;
            }
            return GetDefaultTradeFeeRate(apiCode);
        }

        /// <summary>
        /// 现在处于禁止交易时段(BaseConfig: 开始点至结束点, 如1-2为1:00至2:00; 开始等于结束为不限制, 可跨零点)
        /// </summary>
        internal static bool IsStopTradeTime()
        {
            int start = BaseProcess.StopTradeStartTime, end = BaseProcess.StopTradeEndTime;
            int hour = BaseProcess.DateTimeNow.Hour;
            if (start == end)
            {
                return false;
            }
            // The end hour is exclusive. Example: start 1 and end 2 block only hour 1; start 22
            // and end 2 cross midnight and block hours 22, 23, 0 and 1.
            return start < end ? hour >= start && hour < end : hour >= start || hour < end;
        }

        /// <summary>
        /// 从a到b的变动百分比
        /// </summary>
        internal static decimal ChangePercent(decimal from, decimal to)
        {
            // Example: from 100 to 95 gives -5. A from value of zero or below returns 0 instead of
            // dividing by it.
            return from <= 0 ? 0 : (to - from) / from * 100;
        }

        /// <summary>
        /// 第n次补仓的配置: 有高级补仓配置时按行取(超出行数取最后一行), 否则用规则的补仓参数(补仓跌幅为0时用买入跌幅及回调);
        /// growing(补仓参考价为首次买入价)时补仓跌幅乘以(n+1)
        /// </summary>
        internal static CoinReinforceInfo ReinforceStep(CoinReinforceInfo[] config, int hasTimes, int feeType, decimal rate, decimal percent, decimal percentBack,
            decimal buyPercent, decimal buyPercentBack, bool growing)
        {
            CoinReinforceInfo step = new CoinReinforceInfo();
            if (config.Length > 0)
            {
                // Rows are indexed by the number of reinforcements already made: the first
                // reinforcement uses row 0, and with 3 rows the fifth reinforcement (hasTimes 4)
                // uses row 2.
                CoinReinforceInfo row = config[Math.Min(hasTimes, config.Length - 1)];
                step.ReinforceFeeType = row.ReinforceFeeType;
                step.ReinforceRate = row.ReinforceRate;
                step.ReinforcePercent = row.ReinforcePercent;
                step.ReinforcePercentBack = row.ReinforcePercentBack;
            }
            else
            {
                step.ReinforceFeeType = feeType;
                step.ReinforceRate = rate;
                // When the rule's own reinforcement drop is zero or below, both the drop and the
                // rebound come from the buy parameters.
                step.ReinforcePercent = percent > 0 ? percent : buyPercent;
                step.ReinforcePercentBack = percent > 0 ? percentBack : buyPercentBack;
            }
            if (growing)
            {
                // Example: percent 3 with hasTimes 2 gives 9. Because reinforcement type 3
                // measures from the first buy price, the required drop widens with each
                // reinforcement.
                step.ReinforcePercent = step.ReinforcePercent * (hasTimes + 1);
            }
            return step;
        }

        /// <summary>
        /// 补仓币数: 补仓倍率大于0时, 资金类型0为 买入额/价格×倍率%, 1为 持币数×倍率%; 否则为 买入额/价格×defaultFactor
        /// </summary>
        internal static decimal ReinforceCoins(CoinReinforceInfo step, decimal buyAmt, decimal price, decimal coinsAmt, decimal defaultFactor)
        {
            if (step.ReinforceRate > 0)
            {
                // ReinforceRate is a percentage. Example: buyAmt 100, price 2 and rate 50 give 25
                // coins with fee type 0; with fee type 1 and 40 coins held, they give 20.
                return step.ReinforceFeeType == 0 ? buyAmt / price * (step.ReinforceRate / 100) : coinsAmt * (step.ReinforceRate / 100);
            }
            // The spot rule passes (100+BuyPercentLimit)/100 here; with BuyPercentLimit 5, buyAmt
            // 100 and price 2, the result is 52.5 coins.
            return buyAmt / price * defaultFactor;
        }

        /// <summary>
        /// 补仓参考价(lots为未卖出的仓, 按买入先后): 补仓方式0、2为最后买入价, 3为首次买入价, 其他或没有仓时为持仓均价
        /// </summary>
        internal static decimal ReinforceRefPrice(CoinsRecordInfo[] lots, int reinforceType, decimal buyPrice)
        {
            // lots are oldest first, so the last element is the most recent buy.
            if (lots.Length > 0 && (reinforceType == 0 || reinforceType == 2))
            {
                return lots[lots.Length - 1].TradePrice;
            }
            // buyPrice is the caller's average holding price, the fallback for other types and for
            // no lots.
            return lots.Length > 0 && reinforceType == 3 ? lots[0].TradePrice : buyPrice;
        }

        #endregion

        #region 下单记录

        /// <summary>
        /// 新的下单记录(待确定), 创建时间为当前时间
        /// </summary>
        internal static CoinsRecordInfo NewRecord(string apiCode, long accountID, string coin, string equalCoin, int ruleType, int recordType, string recordGID, string ployID, decimal amt, decimal price)
        {
            // Status is not set here, and ApiBillID stays empty until PlaceSpot sets it.
            // recordType 0 is a buy and 1 is a sell.
            CoinsRecordInfo rec = new CoinsRecordInfo();
            rec.ApiCode = apiCode;
            rec.AccountID = accountID;
            rec.CoinsName = coin;
            rec.EqualCoinName = equalCoin;
            rec.RuleType = ruleType;
            rec.RecordType = recordType;
            rec.RecordGID = recordGID ?? "";
            rec.PloyID = ployID ?? "";
            rec.ApiBillID = "";
            rec.TradeRemark = "";
            rec.TradeCoinAmt = amt;
            rec.TradePrice = price;
            rec.CreateTime = BaseProcess.DateTimeNow;
            rec.UpdateTime = rec.CreateTime;
            return rec;
        }

        /// <summary>
        /// 写入记录(新记录插入并取得ID, 已有的按ID更新)
        /// </summary>
        internal static void SaveRecord(CoinsRecordInfo rec)
        {
            rec.UpdateTime = BaseProcess.DateTimeNow;
            // An ID above zero marks a record that was already saved. A new record gets its ID
            // from the insert, so later saves of the same object update it.
            if (rec.ID > 0)
            {
                BaseProcess.UpdateEntity("CoinsRecord", rec);
            }
            else
            {
                rec.ID = BaseProcess.InsertEntity("CoinsRecord", rec);
            }
        }

        /// <summary>
        /// 成交: 记录改为全部完成, 记下成交量、均价和手续费
        /// </summary>
        internal static void FillRecord(CoinsRecordInfo rec, decimal amt, decimal price)
        {
            rec.Status = 2;
            rec.TradeCoinAmt = amt;
            rec.TradePrice = price;
            // The fee is in the quote coin. Example: 2 coins at 50 with a rate of 0.001 give a fee
            // of 0.1.
            rec.TradeFee = amt * price * TradeFeeRate(rec.ApiCode, rec.EqualCoinName);
            SaveRecord(rec);
        }

        /// <summary>
        /// 交易步骤撤销一笔挂单时记下撤单请求(待处理): 下单总量、已成交量、挂单价与下单时间
        /// </summary>
        internal static void RecordCancel(CoinsRecordInfo rec, decimal totalAmt, decimal tradeAmt)
        {
            // Writes a separate cancel entry with Status 0; totalAmt is the amount ordered and
            // tradeAmt the amount filled before the cancel.
            new CoinsRecordCancel().Add(new CoinsRecordCancelInfo
            {
                ApiCode = rec.ApiCode, AccountID = rec.AccountID, RecordTitle = rec.Symbol, RecordGID = rec.RecordGID, RuleType = rec.RuleType,
                RecordType = rec.RecordType, TotalCoinAmt = totalAmt, TradeCoinAmt = tradeAmt, TradePrice = rec.TradePrice, Status = 0, CreateTime = rec.CreateTime
            });
        }

        /// <summary>
        /// 统计明细GID下最后一笔未结束(待确定或部分完成)的买入(recordType 0)或卖出(1)记录; 没有时为null
        /// </summary>
        internal static CoinsRecordInfo PendingRecord(string recordGID, int recordType)
        {
            if (string.IsNullOrEmpty(recordGID))
            {
                return null;
            }
            CoinsRecordInfo[] list = new CoinsRecord().GetItems(recordGID);
            // Status below 2 covers the pending and partly filled states; LastOrDefault picks the
            // last match in the order GetItems returns.
            return list.LastOrDefault(r => r.RecordType == recordType && r.Status < 2);
        }

        #endregion

        #region 现货下单

        /// <summary>
        /// 按交易对的精度整理下单: 数量按最小挂单单位向下取整, 价格按价格精度; 没有交易对信息时取8位
        /// </summary>
        internal static void SpotScale(string apiCode, string coin, string equalCoin, ref decimal price, ref decimal amount)
        {
            // p.ID above zero means the pair was found.
            CoinsPriceInfo p = new CoinsPrice().GetItem(apiCode, coin, equalCoin);
            int precision = p.ID > 0 && p.PricePrecision > 0 ? p.PricePrecision : 8;
            price = Utils.RoundDecimal(price, precision);
            if (p.ID > 0 && p.MinAmt > 0)
            {
                // Always rounds down to a multiple of the minimum unit, so the amount never
                // exceeds the request. Example: 1.2345 with MinAmt 0.01 gives 1.23.
                amount = Math.Floor(amount / p.MinAmt) * p.MinAmt;
            }
            else
            {
                amount = Utils.RoundDecimalDrop(amount, 8);
            }
        }

        /// <summary>
        /// 现货下单并记录: 模拟版(或回测)按price立即成交, 记录为全部完成; 实盘以账户的密钥向交易所下限价单,
        /// 记录为待确定并带交易所单号。数量不足或下单失败时返回null并写msg
        /// </summary>
        internal static CoinsRecordInfo PlaceSpot(string apiCode, long accountID, string coin, string equalCoin, int ruleType, string recordGID, string ployID,
            bool isBuy, decimal price, decimal amount, ref string msg)
        {
            SpotScale(apiCode, coin, equalCoin, ref price, ref amount);
            // Scaling can reduce the amount to 0, for example 0.005 with MinAmt 0.01.
            if (amount <= 0 || price <= 0)
            {
                msg = BaseProcess.LocalizeString("下单数量不足");
                return null;
            }
            CoinsRecordInfo rec = NewRecord(apiCode, accountID, coin, equalCoin, ruleType, isBuy ? 0 : 1, recordGID, ployID, amount, price);
            // The demo path looks up no account and fills the record at once at the scaled price,
            // with an ID made from "demo-" and a new GID.
            if (BaseProcess.IsDemoVersion)
            {
                rec.ApiBillID = "demo-" + Utils.GID;
                FillRecord(rec, amount, price);
                return rec;
            }
            CoinsAccountInfo acc = new CoinsAccount().GetItem(accountID);
            string orderId = "", err = "";
            bool ok = false;
            // A missing account or an unsupported code leaves ok false and takes the failure path
            // below; no record is saved on failure.
            if (acc.ID <= 0)
            {
                err = "账户不存在";
            }
            else
            {
                // The codes are matched case-sensitively; only "ok" also passes the account's
                // PublicKey.
                switch (apiCode)
                {
                    case "ba": ok = BAUtils.PlaceOrder(ref orderId, coin, equalCoin, isBuy, price, amount, acc.ApiKey, acc.ApiSecret, ref err); break;
                    case "fc": ok = FCUtils.PlaceOrder(ref orderId, coin, equalCoin, isBuy, price, amount, acc.ApiKey, acc.ApiSecret, ref err); break;
                    case "hb": ok = HBUtils.PlaceOrder(ref orderId, coin, equalCoin, isBuy, price, amount, acc.ApiKey, acc.ApiSecret, ref err); break;
                    case "hb2": ok = HBUtils2.PlaceOrder(ref orderId, coin, equalCoin, isBuy, price, amount, acc.ApiKey, acc.ApiSecret, ref err); break;
                    case "lx": ok = LXUtils.PlaceOrder(ref orderId, coin, equalCoin, isBuy, price, amount, acc.ApiKey, acc.ApiSecret, ref err); break;
                    case "zb": ok = ZBUtils.PlaceOrder(ref orderId, coin, equalCoin, isBuy, price, amount, acc.ApiKey, acc.ApiSecret, ref err); break;
                    case "ok": ok = OKUtils.PlaceOrder(ref orderId, coin, equalCoin, isBuy, price, amount, acc.ApiKey, acc.ApiSecret, acc.PublicKey, ref err); break;
                    default: err = "不支持的交易所:" + apiCode; break;
                }
            }
            if (!ok)
            {
                msg = BaseProcess.LocalizeString(isBuy ? "买入下单失败：{0}" : "卖出下单失败：{0}", err);
                BaseProcess.DebugLog(coin + "/" + equalCoin + "@" + apiCode + " " + msg);
                return null;
            }
            rec.ApiBillID = orderId;
            // Saved with ApiBillID set and no fill, so later steps find it as the pending order.
            SaveRecord(rec);
            BaseProcess.DebugLog(coin + "/" + equalCoin + "@" + apiCode + (isBuy ? " 买入挂单 " : " 卖出挂单 ") + amount + "@" + price + " 单号" + orderId);
            return rec;
        }

        /// <summary>
        /// 交易所的订单状态(FrmBillCancel的对照): 0挂单中 1部分成交 2全部成交 3已撤销; 查询失败为-1。qty为成交量, money为成交额
        /// </summary>
        private static int QuerySpot(CoinsRecordInfo rec, CoinsAccountInfo acc, ref decimal qty, ref decimal money)
        {
            string ret = "", status;
            string coin = rec.CoinsName, eq = rec.EqualCoinName, id = rec.ApiBillID;
            switch (rec.ApiCode)
            {
                case "ba": status = BAUtils.QueryBillStatus(coin + eq, id, acc.ApiKey, acc.ApiSecret, ref ret, ref qty, ref money); break;
                case "fc": status = FCUtils.QueryBillStatus(id, acc.ApiKey, acc.ApiSecret, ref ret, ref qty, ref money); break;
                case "hb": status = HBUtils.QueryBillStatus(id, acc.ApiKey, acc.ApiSecret, acc.PrivateKey, ref ret, ref qty, ref money); break;
                case "hb2": status = HBUtils2.QueryBillStatus(id, acc.ApiKey, acc.ApiSecret, acc.PrivateKey, ref ret, ref qty, ref money); break;
                case "lx": status = LXUtils.QueryBillStatus(id, coin, eq, acc.ApiKey, acc.ApiSecret, acc.PrivateKey, ref ret, ref qty, ref money); break;
                case "zb": status = ZBUtils.QueryBillStatus(coin, eq, id, acc.ApiKey, acc.ApiSecret, ref ret, ref qty, ref money); break;
                case "ok": status = OKUtils.QueryBillStatus(coin, eq, id, acc.ApiKey, acc.ApiSecret, acc.PublicKey, ref ret, ref qty, ref money); break;
                default: return -1;
            }
            // Normalises each exchange's raw status. The key is the code plus the status,
            // lower-cased; for example "ba:PARTIALLY_FILLED" becomes "ba:partially_filled" and
            // maps to 1. The numeric codes differ by exchange: for "zb", 3 is partial and 1 is
            // cancelled. Rejected, expired and partly cancelled orders all map to 3, and CheckSpot
            // handles any quantity they filled.
            switch ((rec.ApiCode + ":" + status).ToLower())
            {
                case "ba:new": case "hb:submitted": case "hb2:submitted": case "fc:submitted": case "lx:0": case "zb:0": case "ok:0":
                    return 0;
                case "ba:partially_filled": case "hb:partial-filled": case "hb2:partial-filled": case "fc:partial_filled": case "lx:1": case "zb:3": case "ok:1":
                    return 1;
                case "ba:filled": case "hb:filled": case "hb2:filled": case "fc:filled": case "lx:2": case "zb:2": case "ok:2":
                    return 2;
                case "ba:canceled": case "ba:rejected": case "ba:expired": case "hb:canceled": case "hb:partial-canceled": case "hb2:canceled":
                case "hb2:partial-canceled": case "fc:canceled": case "fc:partial_canceled": case "lx:-1": case "zb:1": case "ok:-1":
                    return 3;
            }
            // An unrecognised status is logged and returns -1, the same as a failed query, so
            // CheckSpot tries again on a later step.
            BaseProcess.DebugLog("查单 " + rec.ApiCode + " " + id + " 状态不明:" + status + " " + ret);
            return -1;
        }

        /// <summary>
        /// Returns the adapter's result, or false for an unknown code.
        /// </summary>
        private static bool CancelSpot(CoinsRecordInfo rec, CoinsAccountInfo acc)
        {
            string log = "";
            string coin = rec.CoinsName, eq = rec.EqualCoinName, id = rec.ApiBillID;
            switch (rec.ApiCode)
            {
                // Only the "ba" adapter receives an upper-cased symbol.
                case "ba": return BAUtils.CancelBill((coin + eq).ToUpper(), id, acc.ApiKey, acc.ApiSecret, ref log);
                case "fc": return FCUtils.CancelBill(id, acc.ApiKey, acc.ApiSecret, ref log);
                case "hb": return HBUtils.CancelBill(id, acc.ApiKey, acc.ApiSecret, acc.PrivateKey, ref log);
                case "hb2": return HBUtils2.CancelBill(id, acc.ApiKey, acc.ApiSecret, acc.PrivateKey, ref log);
                case "lx": return LXUtils.CancelBill(id, coin, eq, acc.ApiKey, acc.ApiSecret, acc.PrivateKey, ref log);
                case "zb": return ZBUtils.CancelBill(coin, eq, id, acc.ApiKey, acc.ApiSecret, ref log);
                case "ok": return OKUtils.CancelBill(coin, eq, id, acc.ApiKey, acc.ApiSecret, acc.PublicKey, ref log);
            }
            return false;
        }

        /// <summary>
        /// 确认一笔现货挂单(实盘; 模拟版不查交易所, 挂单保持未结束): 全部成交或被撤销时结束; 挂单超过expireSeconds(0为不限)时撤单并结束(TimedOut)。
        /// 结束时有部分成交: 成交额少于minTradeAmt的视为未成交(记录为撤销), 否则记录按成交量完成;
        /// partialType为1时余量以对手盘价(depth第5档)补单并记为反向单(ReverseID)
        /// </summary>
        internal static OrderCheck CheckSpot(CoinsRecordInfo rec, int expireSeconds, int partialType, decimal minTradeAmt, MarketDepth depth, ref string msg)
        {
            OrderCheck c = new OrderCheck();
            // In the demo build the order is left not Done and the exchange is not queried.
            if (BaseProcess.IsDemoVersion)
            {
                msg = BaseProcess.LocalizeString("模拟版不处理实盘挂单{0}", rec.ApiBillID);
                return c;
            }
            CoinsAccountInfo acc = new CoinsAccount().GetItem(rec.AccountID);
            decimal qty = 0, money = 0, ordered = rec.TradeCoinAmt;
            // A missing account is handled like a failed query.
            int state = acc.ID > 0 ? QuerySpot(rec, acc, ref qty, ref money) : -1;
            if (state < 0)
            {
                msg = BaseProcess.LocalizeString("查询订单失败，稍后重试");
                return c;
            }
            if (state == 2)
            {
                c.Done = true;
                // Falls back to the ordered amount and the placed price when the exchange reports
                // no quantity or no money.
                c.Amt = qty > 0 ? qty : ordered;
                c.Price = qty > 0 && money > 0 ? money / qty : rec.TradePrice;
                FillRecord(rec, c.Amt, c.Price);
                return c;
            }
            if (state < 2)
            {
                // An expireSeconds of zero or below never times out. Example: with 60 and a record
                // created 90 s ago, the order is cancelled.
                if (expireSeconds <= 0 || (BaseProcess.DateTimeNow - rec.CreateTime).TotalSeconds < expireSeconds)
                {
                    // The partly filled status is saved once; later partial polls do not save
                    // again.
                    if (state == 1 && rec.Status != 1)
                    {
                        rec.Status = 1;
                        SaveRecord(rec);
                    }
                    msg = BaseProcess.LocalizeString("等待成交，已成交{0}", qty.ToString("0.########"));
                    return c;
                }
                // The result of the cancel is not used; a second query decides the outcome. qty
                // and money are reset so that only the second query's values count. An order that
                // filled before the cancel is treated as filled, not timed out.
                CancelSpot(rec, acc);
                c.TimedOut = true;
                qty = 0;
                money = 0;
                if (QuerySpot(rec, acc, ref qty, ref money) == 2)
                {
                    c.Done = true;
                    c.TimedOut = false;
                    c.Amt = qty;
                    c.Price = money / qty;
                    FillRecord(rec, qty, c.Price);
                    return c;
                }
                BaseProcess.DebugLog(rec.Symbol + "@" + rec.ApiCode + " 超时撤单 " + rec.ApiBillID);
                // A cancelled order from the first query (state 3) skips the timeout block and
                // comes straight to the code below.
                RecordCancel(rec, ordered, qty);
            }
            c.Done = true;
            // Example: minTradeAmt 10 and money 6 set the record to Status 3 with a remark and
            // return Done with Amt 0, so the caller treats it as no fill.
            if (qty <= 0 || (minTradeAmt > 0 && money < minTradeAmt))
            {
                rec.Status = 3;
                rec.TradeRemark = qty > 0 ? BaseProcess.LocalizeString("成交额{0}少于{1}，视为未成交", money.ToString("0.########"), minTradeAmt) : "";
                SaveRecord(rec);
                return c;
            }
            c.Amt = qty;
            c.Price = money / qty;
            FillRecord(rec, qty, c.Price);
            // The remainder, ordered minus filled, is priced at depth.Price(isBuy, 4), the fifth
            // level, clamped to the last one. PlaceSpot scales it again and may refuse it if it
            // becomes too small.
            if (partialType == 1 && depth != null)
            {
                bool isBuy = rec.RecordType == 0;
                string err = "";
                CoinsRecordInfo rest = PlaceSpot(rec.ApiCode, rec.AccountID, rec.CoinsName, rec.EqualCoinName, rec.RuleType, rec.RecordGID, rec.PloyID, isBuy, depth.Price(isBuy, 4), ordered - qty, ref err);
                decimal q2 = 0, m2 = 0;
                // Example of the combined result: 3 coins for 30 plus 2 coins for 22 give Amt 5
                // and Price 52/5 = 10.4.
                if (rest != null && QuerySpot(rest, acc, ref q2, ref m2) == 2 && q2 > 0)
                {
                    rest.ReverseID = rec.ID;
                    FillRecord(rest, q2, m2 / q2);
                    c.Price = (money + m2) / (qty + q2);
                    c.Amt = qty + q2;
                }
                else if (rest != null)
                {
                    // An unfilled remainder is still linked to the original through ReverseID, so
                    // LotAmount counts it once it fills and OpenLots never treats it as a lot.
                    rest.ReverseID = rec.ID;
                    SaveRecord(rest);
                    msg = BaseProcess.LocalizeString("部分成交，余量补单未即时成交：{0}", rest.ApiBillID);
                }
            }
            return c;
        }

        #endregion
    }
}
