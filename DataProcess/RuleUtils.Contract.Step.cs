/*
 * Advances one contract rule by a single step per call. ProcessContract reads the latest depth,
 * stores the current price and dispatches on Status to waiting-to-open, order confirmation or
 * holding. ContractWaitOpen and ContractHold decide on an order and hand it to ContractOrder. In
 * simulation ContractOrder books the fill at once through ContractFilled; live, it moves the rule
 * to status 2 or 4, and ContractConfirm later reconciles against exchange positions and calls
 * ContractFilled. The trigger phase lives in the rule's LastChange, and the tracked extreme lives
 * in the shared ContractDynamicPrice dictionary under a lock.
 */
using System;
using System.Linq;
using Entity;
using FuncUtility;
using Newtonsoft.Json.Linq;

namespace DataProcess
{
    /// <summary>
    /// 高频合约规则的交易步骤(FrmCoinsContract的工作线程对每条规则调用一次, 之后CoinsContract.SaveCachedData写回改动)。
    /// 规则的数量(首次开仓、限价首仓、最大持仓、止损持仓)为结算币数量, 下单和与持仓比较时换成整张; 持仓与委托以张计
    /// (CoinsAmt为持仓张数), InvestAmt为持仓的价值(结算币); LastChange记触发的幅度(大于0为止盈跟踪, 小于0为开仓或补仓跟踪),
    /// 触发后跟踪的极值记在ContractDynamicPrice(键为"ApiCode-Symbol-AccountID-OpenType", 持仓消失时由同步线程清除)
    /// </summary>
    public static partial class RuleUtils
    {
        /// <summary>
        /// 合约规则的一步: 1待开仓 -> 2开仓待确认 -> 3待平仓(补仓经2回到3) -> 4平仓待确认 -> 循环回1或停止(0)。
        /// closeIds为批量平仓的规则ID("12,15"), 其中的规则立即市价平仓且不再开仓; isBackTest为回测(与模拟版一样模拟成交)
        /// </summary>
        public static void ProcessContract(CoinsContractInfo contract, string closeIds, bool isBackTest)
        {
            // Rules outside statuses 1–4 return before the price update, so their CurrentPrice is
            // left as it was.
            if (contract.Status < 1 || contract.Status > 4)
            {
                return;
            }
            DateTime now = BaseProcess.DateTimeNow;
            // When depth is missing, the step stops before CurrentPrice is overwritten, so the
            // rule keeps its last known price.
            MarketDepth d = GetDepth(BaseProcess.FutureMarketData, contract.ApiCode, contract.CoinsName, contract.EqualCoinName, now);
            if (d == null)
            {
                contract.LastMessage = BaseProcess.LocalizeString("等待行情数据");
                return;
            }
            contract.CurrentPrice = d.Last;
            contract.CurrentPriceTime = now;
            // Demo and backtest runs share one path: orders are booked as filled at the computed
            // price without calling any exchange.
            bool simulate = BaseProcess.IsDemoVersion || isBackTest;
            // Wrapping both the list and the ID in commas makes the match exact. For example, "12,
            // 15" becomes ",12,15,", so ID 1 looks for ",1," and misses, while ID 15 matches. A
            // null list becomes ",," and matches nothing.
            bool closeAsked = ("," + (closeIds ?? "").Replace(" ", "") + ",").Contains("," + contract.ID + ",");
            switch (contract.Status)
            {
                case 1:
                    // A rule in a batch close that has no position only reports that it will not
                    // open.
                    if (closeAsked)
                    {
                        contract.LastMessage = BaseProcess.LocalizeString("批量平仓中，不开仓");
                    }
                    else
                    {
                        ContractWaitOpen(contract, d, simulate, now);
                    }
                    break;
                case 2:
                case 4:
                    // Confirmation queries the exchange's open orders and positions, so it runs
                    // only when trading live.
                    if (!simulate)
                    {
                        ContractConfirm(contract, d);
                    }
                    break;
                case 3:
                    ContractHold(contract, d, simulate, closeAsked);
                    break;
            }
        }

        private static string DynamicKey(CoinsContractInfo c)
        {
            // Two rules with the same ApiCode, Symbol, AccountID and OpenType share one tracked
            // extreme.
            return c.ApiCode + "-" + c.Symbol + "-" + c.AccountID + "-" + c.OpenType;
        }

        /// <summary>
        /// 触发后跟踪的极值: up为跟踪最高价, 否则最低价; restart为重新开始跟踪
        /// </summary>
        private static decimal TrackDynamic(CoinsContractInfo c, decimal price, bool up, bool restart)
        {
            decimal ext;
            lock (ContractDynamicPrice)
            {
                // The stored value is replaced on restart, when no value exists, or when a new
                // extreme is reached. Example with up: stored 100 and price 101 gives 101; price
                // 99 keeps 100; a restart at 99 gives 99.
                if (restart || !ContractDynamicPrice.TryGetValue(DynamicKey(c), out ext) || (up ? price > ext : price < ext))
                {
                    ext = price;
                }
                // The value is written back even when unchanged, so the first call creates the
                // key.
                ContractDynamicPrice[DynamicKey(c)] = ext;
            }
            return ext;
        }

        /// <summary>
        /// 待开仓: 禁止交易时段、禁止开仓时间(止损后或回测开始前)、交割前N分钟、趋势约束(价格相对K线均线)均不开仓;
        /// 开仓方式0抢反弹(多单等下跌后反弹, 空单等上涨后回落), 1顺势单(反之), 2趋势单(按技术指标建议)
        /// </summary>
        private static void ContractWaitOpen(CoinsContractInfo c, MarketDepth d, bool simulate, DateTime now)
        {
            bool isLong = c.OpenType == 0;
            decimal price = c.CurrentPrice;
            // ForbiddenEndTime is pushed forward by ContractFilled after a losing close.
            if (IsStopTradeTime() || now < c.ForbiddenEndTime)
            {
                c.LastMessage = BaseProcess.LocalizeString("禁止开仓时段");
                return;
            }
            // The check applies only to the four listed EqualCoinName codes and uses the UTC
            // clock. With StopOpen 30 and a delivery at 08:00 UTC, opening is blocked from 07:30.
            if (c.StopOpen > 0 && (c.EqualCoinName == "CW" || c.EqualCoinName == "NW" || c.EqualCoinName == "CQ" || c.EqualCoinName == "NQ")
                && BaseProcess.DateTimeUtcNow > GetDeliveryTime(c.ApiCode, c.EqualCoinName).AddMinutes(-c.StopOpen))
            {
                c.LastMessage = BaseProcess.LocalizeString("交割前{0}分钟停止开仓", c.StopOpen);
                return;
            }
            if (c.KlineType > 0)
            {
                string ma;
                lock (BaseProcess.FutureMarketDataKline)
                {
                    // Averages are stored as a JSON string under the upper-cased CoinsName;
                    // KlineType 30 reads the "MA30" field.
                    BaseProcess.FutureMarketDataKline.TryGetValue((c.CoinsName ?? "").ToUpper(), out ma);
                }
                JObject o = string.IsNullOrEmpty(ma) ? null : JObject.Parse(ma);
                decimal avg = o == null ? 0 : Utils.GetDecimal(o["MA" + c.KlineType]);
                // A long opens only at or above the average and a short only at or below it; a
                // missing or non-positive average blocks both.
                if (avg <= 0 || (isLong ? price < avg : price > avg))
                {
                    c.LastMessage = avg <= 0 ? BaseProcess.LocalizeString("等待趋势数据") : BaseProcess.LocalizeString("趋势约束：价格{0}，MA{1} {2}", price, c.KlineType, avg);
                    return;
                }
            }
            if (c.OpenDirect == 2)
            {
                int code = ContractIndicator(c);
                // A long accepts suggestion codes 0 or 4, a short accepts 1 or 3. The -1 returned
                // when no indicator is found blocks both.
                if (isLong ? (code != 0 && code != 4) : (code != 1 && code != 3))
                {
                    c.LastMessage = BaseProcess.LocalizeString("等待{0}开仓信号", c.IndicatorName);
                    return;
                }
            }
            else
            {
                // 等待的方向: 抢反弹多单、顺势空单等下跌, 其余等上涨; 监视时长(秒)内的最高(最低)价为基准(基准时间晚于时钟时, 如回测回拨时钟, 作废)
                bool up = (c.OpenDirect == 1) == isLong;
                // LastChange 0 means the open trigger has not fired yet, so the reference price is
                // still being followed.
                if (c.LastChange == 0)
                {
                    // The reference resets when it is unset, lies in the future, or is older than
                    // OpenTimeLimit seconds.
                    if (c.CheckPointPrice <= 0 || c.CheckPointTime > now || (now - c.CheckPointTime).TotalSeconds > c.OpenTimeLimit)
                    {
                        c.CheckPointPrice = price;
                        c.CheckPointTime = now;
                    }
                    // When waiting for a rise, the reference follows new lows, and when waiting
                    // for a fall it follows new highs. With DynamicTimeEnable 1, each new extreme
                    // also restarts the time window.
                    if (up ? price < c.CheckPointPrice : price > c.CheckPointPrice)
                    {
                        c.CheckPointPrice = price;
                        if (c.DynamicTimeEnable == 1)
                        {
                            c.CheckPointTime = now;
                        }
                    }
                    // The sign flip makes move positive in the awaited direction, so one
                    // OpenPercentLimit serves both sides. The move <= 0 test means a limit of 0
                    // still needs some movement.
                    decimal move = (up ? 1 : -1) * ChangePercent(c.CheckPointPrice, price);
                    if (move <= 0 || move < c.OpenPercentLimit)
                    {
                        c.LastMessage = BaseProcess.LocalizeString("监视中，振幅{0}%", Utils.RoundDecimal(move, 2));
                        return;
                    }
                    // A negative LastChange marks the open trigger as fired and keeps its size for
                    // the message. Tracking then restarts from the current price.
                    c.LastChange = -move;
                    TrackDynamic(c, price, up, true);
                }
                // Once triggered, later steps skip the reference logic and only update the
                // extreme.
                decimal ext = TrackDynamic(c, price, up, false);
                // Opening waits until price retraces OpenPercentBack percent from the extreme.
                // Example with up, extreme 110 and back 1: the rule waits while price is above
                // 108.9.
                if (c.OpenPercentBack > 0 && (up ? price > ext * (1 - c.OpenPercentBack / 100) : price < ext * (1 + c.OpenPercentBack / 100)))
                {
                    c.LastMessage = BaseProcess.LocalizeString("振幅{0}%，等待回调{1}%", Utils.RoundDecimal(-c.LastChange, 2), c.OpenPercentBack);
                    return;
                }
            }
            // The settlement-coin amount is converted to whole contracts at the current price
            // before ordering.
            ContractOrder(c, d, simulate, true, ContractCount(c, FirstOpenAmount(c, price), price), 0, BaseProcess.LocalizeString("开仓"));
        }

        /// <summary>
        /// 技术指标的建议(BaseIndicatorInfo.SuggestCode); 指标键取自合约行情关联的现货交易对(同FrmMain), 没有或过期时为-1
        /// </summary>
        private static int ContractIndicator(CoinsContractInfo c)
        {
            CoinsPrice prices = new CoinsPrice();
            // A null QuoteDataID is looked up as an empty string.
            CoinsPriceInfo spot = prices.GetItemByQuoteDataID(prices.GetItem(c.ApiCode, c.CoinsName, c.EqualCoinName).QuoteDataID ?? "");
            return spot.ID <= 0 ? -1 : IndicatorSuggest(spot.ApiCode, c.IndicatorName, spot.CoinName, spot.EqualCoinName, c.IndicatorKline);
        }

        /// <summary>
        /// 首次开仓数量(结算币): 限价首仓配置("起价:止价:数量,...", 0:0为默认)中价格所在区间的数量, 否则为首次开仓数量
        /// </summary>
        private static decimal FirstOpenAmount(CoinsContractInfo c, decimal price)
        {
            decimal amt = c.OpenAmt;
            // Entries that do not split into three parts are ignored. A 0:0 entry only sets the
            // fallback, while a range match returns at once with inclusive bounds. Example: with
            // "0:0:5,100:200:3", price 150 gives 3 and price 250 gives 5.
            foreach (string item in (c.OpenAmtLimit ?? "").Split(','))
            {
                string[] a = item.Trim().Split(':');
                if (a.Length == 3)
                {
                    decimal start = Utils.GetDecimal(a[0]), end = Utils.GetDecimal(a[1]);
                    if (start == 0 && end == 0)
                    {
                        amt = Utils.GetDecimal(a[2]);
                    }
                    else if (price >= start && price <= end)
                    {
                        return Utils.GetDecimal(a[2]);
                    }
                }
            }
            return amt;
        }

        /// <summary>
        /// 持仓中: 批量平仓, 止损(亏损振幅达到止损振幅且持仓不少于止损持仓数量), 单仓套利(补仓次数达到网格开仓位后逐仓平最后一仓),
        /// 止盈(盈利振幅达到平仓振幅后回调平仓), 补仓(不利振幅达到补仓振幅后回调, 投入金额加补仓的价值低于最大持仓)
        /// </summary>
        private static void ContractHold(CoinsContractInfo c, MarketDepth d, bool simulate, bool closeAsked)
        {
            decimal price = c.CurrentPrice;
            int sign = c.OpenType == 0 ? 1 : -1;
            // move is positive when the position is in profit: a long above PositionPrice, or a
            // short below it.
            decimal move = sign * ChangePercent(c.PositionPrice, price);
            if (closeAsked)
            {
                // A batch close closes all held contracts and skips every other check.
                ContractOrder(c, d, simulate, false, c.CoinsAmt, 0, BaseProcess.LocalizeString("批量平仓"));
                return;
            }
            // DropPercent 0 disables the stop. DropAmt is converted to contracts at the current
            // price, and the stop fires only if at least that many contracts are held.
            if (c.DropPercent > 0 && -move >= c.DropPercent && c.CoinsAmt >= ContractCount(c, c.DropAmt, price))
            {
                ContractOrder(c, d, simulate, false, c.CoinsAmt, 0, BaseProcess.LocalizeString("止损平仓，亏损振幅{0}%", Utils.RoundDecimal(-move, 2)));
                return;
            }
            CoinsRecordInfo[] lots = OpenLots(c.CurrentRecordGID, 2);
            // This needs more than one lot, so a lone first lot is never closed by this path. The
            // gain is measured from the last lot's own price against ClosePercentLimit.
            if (c.OpenGridPosition > 0 && c.HasReinforceTimes >= c.OpenGridPosition && lots.Length > 1)
            {
                CoinsRecordInfo lot = lots[lots.Length - 1];
                if (sign * ChangePercent(lot.TradePrice, price) >= c.ClosePercentLimit)
                {
                    // Passing the lot ID links the close record to that lot, so ContractFilled
                    // settles only that lot.
                    ContractOrder(c, d, simulate, false, lot.TradeCoinAmt, lot.ID, BaseProcess.LocalizeString("第{0}仓套利平仓", lots.Length - 1));
                    return;
                }
            }
            // Take-profit tracking is entered when it is already running (LastChange > 0) or when
            // the profit reaches ClosePercentLimit.
            if (c.LastChange > 0 || (c.ClosePercentLimit > 0 && move >= c.ClosePercentLimit))
            {
                // Tracking restarts when coming from no tracking or from add tracking. A long
                // tracks highs and a short tracks lows.
                decimal ext = TrackDynamic(c, price, sign > 0, c.LastChange <= 0);
                // The tiny floor keeps LastChange positive even after the profit drops to zero or
                // below, so tracking continues on later steps.
                c.LastChange = Math.Max(move, 0.00000001m);
                // Example for a long with peak 110 and ClosePercentBack 1: the close happens once
                // ChangePercent(110, price) reaches -1 or lower. With back 0, it closes as soon as
                // tracking starts.
                if (c.ClosePercentBack <= 0 || sign * ChangePercent(ext, price) <= -c.ClosePercentBack)
                {
                    if (move > 0)
                    {
                        ContractOrder(c, d, simulate, false, c.CoinsAmt, 0, BaseProcess.LocalizeString("止盈平仓，盈利振幅{0}%", Utils.RoundDecimal(move, 2)));
                        return;
                    }
                    // If the retrace has removed the profit, tracking is dropped instead of
                    // closing at a loss.
                    c.LastChange = 0;
                }
                c.LastMessage = BaseProcess.LocalizeString("盈利振幅{0}%，等待回调{1}%", Utils.RoundDecimal(move, 2), c.ClosePercentBack);
                return;
            }
            // 没有补仓配置且补仓振幅为0时不补仓(CoinReinforceInfo把0读作0.1)
            CoinReinforceInfo step = c.ReinforceConfig.Length == 0 && c.ReinforcePercent <= 0 ? null : GetContractReinforceLastConfig(c);
            // ReinforceType 0 measures from the last lot's price; otherwise, or when there are no
            // lots, from the average price.
            decimal refPrice = c.ReinforceType == 0 && lots.Length > 0 ? lots[lots.Length - 1].TradePrice : c.PositionPrice;
            // adverse is positive when price has moved against the position.
            decimal adverse = -sign * ChangePercent(refPrice, price);
            // 同FrmContractRiskTest: 补仓张数的价值加上已投入金额达到最大持仓, 或不足一张时不补仓
            decimal amt = step == null ? 0 : step.ReinforceRate <= 0 ? c.OpenAmt : (step.ReinforceFeeType == 0 ? c.OpenAmt : c.InvestAmt) * step.ReinforceRate / 100;
            decimal count = ContractCount(c, amt, price);
            // LastChange here is 0 or negative, because a positive value returned in the
            // take-profit branch. Once add tracking has started, the adverse threshold is not
            // rechecked, but the size and the MaxReinforceAmount cap still are.
            if (step == null || IsStopTradeTime() || (c.LastChange == 0 && adverse < step.ReinforcePercent) || count <= 0 || c.InvestAmt + PositionValue(c, count, price) >= c.MaxReinforceAmount)
            {
                c.LastMessage = BaseProcess.LocalizeString("持仓中，盈亏振幅{0}%", Utils.RoundDecimal(move, 2));
                return;
            }
            // A long tracks lows and a short tracks highs. Tracking restarts when add tracking was
            // not yet running.
            decimal low = TrackDynamic(c, price, sign < 0, c.LastChange >= 0);
            c.LastChange = -Math.Max(adverse, 0.00000001m);
            // The add waits for a bounce of ReinforcePercentBack in the position's favour. Example
            // for a long with low 90 and back 1: it waits while ChangePercent(90, price) is below
            // 1.
            if (step.ReinforcePercentBack > 0 && sign * ChangePercent(low, price) < step.ReinforcePercentBack)
            {
                c.LastMessage = BaseProcess.LocalizeString("补仓振幅{0}%，等待回调{1}%", Utils.RoundDecimal(adverse, 2), step.ReinforcePercentBack);
                return;
            }
            // The number shown is the next add; ContractFilled increments HasReinforceTimes once
            // the fill is booked.
            ContractOrder(c, d, simulate, true, count, 0, BaseProcess.LocalizeString("第{0}次补仓", c.HasReinforceTimes + 1));
        }

        /// <summary>
        /// 合约面值与是否币本位(结算币为币种或未设); 没有交易对信息时面值为1、按币本位
        /// </summary>
        private static decimal ContractFace(CoinsContractInfo c, out bool inverse)
        {
            CoinsPriceInfo p = new CoinsPrice().GetItem(c.ApiCode, c.CoinsName, c.EqualCoinName);
            inverse = p.ID <= 0 || string.IsNullOrEmpty(p.SettleCoin) || p.SettleCoin == p.CoinName;
            // MinAmt serves as the contract face value.
            return p.ID > 0 && p.MinAmt > 0 ? p.MinAmt : 1;
        }

        /// <summary>
        /// 张数的价值(结算币): 币本位为 面值×张数/价格, U本位为 面值×张数×价格
        /// </summary>
        private static decimal ContractValue(CoinsContractInfo c, decimal amt, decimal price)
        {
            bool inverse;
            decimal face = ContractFace(c, out inverse);
            // Examples: inverse, face 100, 10 contracts at 50000 gives 0.02. Linear, face 0.01, 10
            // contracts at 50000 gives 5000.
            return price <= 0 ? 0 : (inverse ? face * amt / price : face * amt * price);
        }

        /// <summary>
        /// 结算币数量换成整张数(同FrmContractRiskTest.GetRealOpenAmt): 币本位为 价格×数量/面值, U本位为 数量/(面值×价格), 四舍五入
        /// </summary>
        private static decimal ContractCount(CoinsContractInfo c, decimal amount, decimal price)
        {
            bool inverse;
            decimal face = ContractFace(c, out inverse);
            // Example, linear: face 0.01, amount 100 at price 50000 gives 0.2, which rounds to 0
            // contracts, so ContractOrder then reports the quantity as too small.
            return price <= 0 ? 0 : Utils.RoundDecimal(inverse ? price * amount / face : amount / (face * price), 0);
        }

        /// <summary>
        /// 规则的合约amt张、均价price的持仓的价值(投入金额, 结算币)
        /// </summary>
        internal static decimal PositionValue(CoinsContractInfo c, decimal amt, decimal price)
        {
            return Utils.RoundDecimalDrop(ContractValue(c, amt, price), 8);
        }

        /// <summary>
        /// 开仓(open)或平仓amount张(lotID大于0为只平该仓): 市价开仓时以市价单成交, 否则以盘口价加下单价格滑点挂限价单;
        /// 模拟成交立即记入, 实盘挂单后转为开仓(平仓)待确认
        /// </summary>
        private static void ContractOrder(CoinsContractInfo c, MarketDepth d, bool simulate, bool open, decimal amount, long lotID, string reason)
        {
            bool isLong = c.OpenType == 0;
            bool buy = open == isLong;
            // The depth price for the order side is moved by OrderPriceFloat percent toward a
            // fill. With price 100 and float 0.2, a buy uses 100.2 and a sell uses 99.8.
            decimal price = d.Price(buy, 0) * (1 + (buy ? 1 : -1) * c.OrderPriceFloat / 100);
            // Fractional contracts are dropped before the zero check.
            amount = Math.Floor(amount);
            if (amount <= 0 || price <= 0)
            {
                c.LastMessage = reason + "：" + BaseProcess.LocalizeString("下单数量不足");
                return;
            }
            if (string.IsNullOrEmpty(c.CurrentRecordGID))
            {
                // The first order of a position creates the group ID. Later lots and closes share
                // it, and ContractFilled clears it when the position is flat.
                c.CurrentRecordGID = Utils.GID;
            }
            int opentype = open ? (isLong ? 1 : 2) : (isLong ? 3 : 4);
            CoinsRecordInfo rec = NewRecord(c.ApiCode, c.AccountID, c.CoinsName, c.EqualCoinName, 8, open ? 2 : 3, c.CurrentRecordGID, c.PloyID, amount, price);
            rec.LeverageType = c.LeverageType;
            rec.TradeRemark = c.InstrumentID ?? "";
            rec.PositionOrder = open ? 0 : (isLong ? 1 : 2);
            if (!simulate)
            {
                CoinsAccountInfo acc = new CoinsAccount().GetItem(c.AccountID);
                string orderId = "", error = acc.ID > 0 ? "" : "账户不存在";
                // The adapter receives the settlement-coin value rather than the contract count.
                // It may return an adjusted price and contract count.
                decimal value = Utils.RoundDecimalDrop(ContractValue(c, amount, price), 8), newAmount = value, newPrice = price, newTick = amount;
                if (acc.ID <= 0 || !PlaceContract(c, acc, opentype, value, price, ref orderId, ref newAmount, ref newPrice, ref newTick, ref error))
                {
                    c.LastMessage = reason + "：" + BaseProcess.LocalizeString("下单失败：{0}", error);
                    BaseProcess.DebugLog(c.CoinDisplayName + "[" + c.ID + "] " + c.LastMessage);
                    return;
                }
                rec.ApiBillID = orderId;
                // The requested price and count are kept when the adapter returns none.
                rec.TradePrice = newPrice > 0 ? newPrice : price;
                rec.TradeCoinAmt = newTick > 0 ? newTick : amount;
            }
            else
            {
                rec.ApiBillID = "demo-" + Utils.GID;
                rec.Status = 2;
                // The simulated fee is the order value times the fee rate.
                rec.TradeFee = ContractValue(c, amount, price) * TradeFeeRate(c.ApiCode, c.EqualCoinName);
            }
            SaveRecord(rec);
            if (lotID > 0)
            {
                // This runs after saving, so ContractFilled can find the closed lot through
                // SaleRecordID == rec.ID.
                BaseProcess.ExecuteNonQuery("UPDATE CoinsRecord SET SaleRecordID=@p1 WHERE ID=@p0", lotID, rec.ID);
            }
            BaseProcess.DebugLog(c.CoinDisplayName + "[" + c.ID + "] " + reason + " " + rec.TradeCoinAmt + "@" + rec.TradePrice + " " + rec.ApiBillID);
            // Clearing LastChange makes the next trigger start from scratch.
            c.LastChange = 0;
            if (simulate)
            {
                // With no exchange position passed, ContractFilled works from the rule's own
                // amounts.
                ContractFilled(c, rec, rec.TradeCoinAmt, rec.TradePrice, null);
                return;
            }
            // Live orders stay in status 2 or 4 until ContractConfirm resolves them.
            c.Status = open ? 2 : 4;
            c.LastMessage = reason + BaseProcess.LocalizeString("，挂单{0}张@{1}", rec.TradeCoinAmt, rec.TradePrice);
        }

        /// <summary>
        /// 按平台编码调用合约适配器下单(opentype 1开多 2开空 3平多 4平空, 市价开仓时为市价单)
        /// </summary>
        private static bool PlaceContract(CoinsContractInfo c, CoinsAccountInfo a, int opentype, decimal amount, decimal price, ref string orderId,
            ref decimal newAmount, ref decimal newPrice, ref decimal newTick, ref string error)
        {
            string coin = c.CoinsName, term = c.EqualCoinName;
            int lev = c.LeverageType, match = c.MarketOrderEnabled;
            switch (c.ApiCode)
            {
                // Unknown ApiCode values fall through to the error below. The hbc and hbs adapters
                // also receive PrivateKey.
                case "okc": return OKCUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
                case "oku": return OKUUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
                case "oks": return OKSUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
                case "okp": return OKPUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
                case "bgu": return BGUUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
                case "bgs": return BGSUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
                case "bmc": return BMCUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
                case "fmc": return FMCUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
                case "bac": return BACUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
                case "hbc": return HBCUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, a.PrivateKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
                case "hbs": return HBSUtils.PlaceContract(ref orderId, coin, term, lev, amount, price, opentype, a.ApiKey, a.ApiSecret, a.PublicKey, a.PrivateKey, match, ref newAmount, ref newPrice, ref newTick, ref error);
            }
            error = "不支持的合约平台:" + c.ApiCode;
            return false;
        }

        /// <summary>
        /// 确认合约挂单(实盘): 委托仍在且未超时(下单超时时长, 秒)时等待, 超时则撤单; 委托不在后按交易所持仓的变化记下成交,
        /// 没有成交时回到下单前的状态(下一步按新价格重新判断)
        /// </summary>
        private static void ContractConfirm(CoinsContractInfo c, MarketDepth d)
        {
            bool open = c.Status == 2;
            // This is the status to fall back to if nothing fills: 1 for a first open with no
            // position, otherwise 3 with the position intact.
            int back = open && c.CoinsAmt <= 0 ? 1 : 3;
            CoinsRecordInfo rec = PendingRecord(c.CurrentRecordGID, open ? 2 : 3);
            CoinsAccountInfo acc = new CoinsAccount().GetItem(c.AccountID);
            if (rec == null || acc.ID <= 0)
            {
                c.Status = back;
                c.LastMessage = BaseProcess.LocalizeString("未找到挂单记录，恢复状态");
                return;
            }
            bool problem = false;
            ContractPreOrderInfo[] orders = GetPreOrder(acc, c, ref problem);
            bool pending = orders.Any(o => o.OrderID == rec.ApiBillID), cancelled = false;
            // The order is cancelled only when the order query succeeded and CancelExpireLen
            // seconds have passed. A failed cancel leaves the order pending.
            if (!problem && pending && (BaseProcess.DateTimeNow - rec.CreateTime).TotalSeconds >= c.CancelExpireLen)
            {
                cancelled = CancelContractOrder(c, acc, rec.ApiBillID);
                pending = !cancelled;
            }
            // Remote positions are fetched only once the order is gone; a failed query keeps the
            // rule waiting.
            CoinsContractInfo[] positions = problem || pending ? null : GetRemotePositions(acc, ref problem);
            if (problem || pending)
            {
                c.LastMessage = BaseProcess.LocalizeString("等待成交");
                return;
            }
            CoinsContractInfo pos = positions.FirstOrDefault(p => string.Equals(p.CoinsName, c.CoinsName, StringComparison.OrdinalIgnoreCase) && p.EqualCoinName == c.EqualCoinName && p.OpenType == c.OpenType);
            decimal remote = pos == null ? 0 : pos.CoinsAmt;
            // The fill is inferred from the change in position, capped at the order size. Opening
            // with local 10 and remote 15 on an 8-contract order fills 5. Closing with local 10
            // and remote 4 on a 6-contract order fills 6.
            decimal filled = Math.Min(open ? remote - c.CoinsAmt : c.CoinsAmt - remote, rec.TradeCoinAmt);
            if (cancelled)
            {
                // A negative inferred fill is recorded as 0 on the cancelled order.
                RecordCancel(rec, rec.TradeCoinAmt, Math.Max(filled, 0));
            }
            if (filled <= 0)
            {
                rec.Status = 3;
                SaveRecord(rec);
                c.Status = back;
                c.LastMessage = BaseProcess.LocalizeString("委托未成交已撤销，重新判断");
                return;
            }
            rec.Status = 2;
            rec.TradeCoinAmt = filled;
            // The fee is recomputed for the filled amount only.
            rec.TradeFee = ContractValue(c, filled, rec.TradePrice) * TradeFeeRate(c.ApiCode, c.EqualCoinName);
            SaveRecord(rec);
            // The exchange position is passed so its average price, amount and instrument ID
            // replace the local values.
            ContractFilled(c, rec, filled, rec.TradePrice, pos);
        }

        /// <summary>
        /// 成交记入: 开仓加到持仓(有交易所持仓时取其均价、张数与合约ID), 补仓次数加一; 平仓结算利润
        /// (单仓套利按合约网格利润计算方式: 0按该仓开仓价, 1按开仓均价), 平完时按循环设置回到待开仓或停止,
        /// 亏损后按设置停止循环或一段时间内禁止开仓
        /// </summary>
        private static void ContractFilled(CoinsContractInfo c, CoinsRecordInfo rec, decimal amt, decimal price, CoinsContractInfo pos)
        {
            DateTime now = BaseProcess.DateTimeNow;
            c.LastChange = 0;
            // Any fill ends trigger tracking for this key.
            ClearContractDynamicPrice(DynamicKey(c));
            if (rec.RecordType == 2)
            {
                bool first = c.CoinsAmt <= 0;
                // Without exchange data, a weighted average is used: 10 at 100 plus 5 at 110 gives
                // 1550/15, about 103.33.
                c.PositionPrice = pos != null && pos.PositionPrice > 0 ? pos.PositionPrice : (c.PositionPrice * c.CoinsAmt + price * amt) / (c.CoinsAmt + amt);
                c.CoinsAmt = pos != null ? pos.CoinsAmt : c.CoinsAmt + amt;
                c.InvestAmt = PositionValue(c, c.CoinsAmt, c.PositionPrice);
                c.InstrumentID = pos != null ? pos.InstrumentID : c.InstrumentID;
                // The first open sets the count to 0, and each later open fill adds one.
                c.HasReinforceTimes = first ? 0 : c.HasReinforceTimes + 1;
                if (first)
                {
                    c.PositionTime = now;
                }
                c.Status = 3;
                c.LastMessage = BaseProcess.LocalizeString(first ? "开仓成交{0}张@{1}" : "第{2}次补仓成交{0}张@{1}", amt, Utils.RoundDecimal(price, 8), c.HasReinforceTimes);
                return;
            }
            int sign = c.OpenType == 0 ? 1 : -1;
            CoinsRecordInfo[] lots = OpenLots(c.CurrentRecordGID, 2);
            // A lot linked to this close means a single-lot close. No link means the close covers
            // the whole position.
            CoinsRecordInfo lot = lots.FirstOrDefault(l => l.SaleRecordID == rec.ID && rec.ID > 0);
            // Example, linear long: face 0.01, 10 contracts, entry 100, exit 110 and fee 0.1 give
            // 0.01×10×10−0.1 = 0.9.
            decimal entry = lot != null && BaseProcess.FutureGridProfitSettelModel == 0 ? lot.TradePrice : c.PositionPrice;
            bool inverse;
            decimal face = ContractFace(c, out inverse);
            decimal profit = sign * face * amt * (inverse ? 1 / entry - 1 / price : price - entry) - rec.TradeFee;
            rec.ProfitsAmt = profit;
            SaveRecord(rec);
            // When no single lot is linked, every open lot in the group is marked as sold by this
            // record.
            foreach (CoinsRecordInfo l in lots.Where(l => l == lot || lot == null))
            {
                l.SaleStatus = 1;
                l.SaleRecordID = rec.ID;
                SaveRecord(l);
            }
            c.ProfitsAmt += profit;
            // The count is clamped at zero so an oversized fill cannot leave a negative position.
            c.CoinsAmt = Math.Max(c.CoinsAmt - amt, 0);
            c.InvestAmt = PositionValue(c, c.CoinsAmt, c.PositionPrice);
            c.LastMessage = BaseProcess.LocalizeString("平仓成交{0}张@{1}，盈亏{2}", amt, Utils.RoundDecimal(price, 8), Utils.RoundDecimal(profit, 8));
            if (c.CoinsAmt > 0)
            {
                // Closing a single lot reduces the add count by one; other partial closes leave it
                // unchanged.
                c.HasReinforceTimes = Math.Max(c.HasReinforceTimes - (lot != null ? 1 : 0), 0);
                c.Status = 3;
                return;
            }
            // Whether the round was a loss depends only on this final close's profit.
            bool loss = profit < 0;
            if (loss && c.StopOpenTimeAfterLoss > 0)
            {
                c.ForbiddenEndTime = now.AddMinutes(c.StopOpenTimeAfterLoss);
            }
            c.PositionPrice = 0;
            c.HasReinforceTimes = 0;
            c.CheckPointPrice = 0;
            c.CurrentRecordGID = "";
            // The rule stops if LoopStop is set, or after a loss when StopLoopAfterLoss is 1.
            // Otherwise it returns to waiting to open.
            c.Status = c.LoopStop != 0 || (loss && c.StopLoopAfterLoss == 1) ? 0 : 1;
            if (c.Status == 0)
            {
                c.LastMessage += BaseProcess.LocalizeString("，停止循环");
            }
        }
    }
}
