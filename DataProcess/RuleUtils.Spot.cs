/*
 * Runs spot rules one step per call, using the rule's in-memory fields as the state and
 * CoinsRecord rows as the order history. ProcessRule reads the book, refreshes the current prices
 * and dispatches by Status to waiting to buy, confirming a pending order, or holding. Buys and
 * sells go through RuleBuy and RuleSell to PlaceSpot. An order filled at once is settled straight
 * away by RuleBought or RuleSold; otherwise the rule moves to status 2 or 4 and RuleConfirm polls
 * CheckSpot on later steps. ProcessRuleNormal is a one-shot buy or sell that ends in status 5 or
 * 6.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 现货规则的交易步骤(FrmBoard的工作线程对每条运行中的规则调用一次): 高频规则ProcessRule, 常规买卖ProcessRuleNormal。
    /// 规则对象是工作线程缓存里的那个, 这里只在内存中改它, 由CoinsRule.SaveCachedData写回; 下单记录直接写CoinsRecord。
    /// 高频规则在状态3(待卖出)中用TurnPrice记跟踪的极值, LastChange记触发的幅度: 大于0为卖出跟踪(最高价), 小于0为买入/补仓跟踪(最低价)
    /// </summary>
    public static partial class RuleUtils
    {
        /// <summary>
        /// 危险振幅检测: 规则ID -> [拉升检查时段内的最低价, 该时段开始的Ticks]
        /// </summary>
        private static readonly Dictionary<long, decimal[]> PullLows = new Dictionary<long, decimal[]>();

        /// <summary>
        /// 高频规则(RuleType 0)的一步: 1待买入 -> 2已买入待确认 -> 3待卖出(补仓时经2回到3) -> 4已卖出待确认 -> 循环回1或5交易完成
        /// </summary>
        public static void ProcessRule(CoinsRuleInfo rule)
        {
            // now is read once, so every check in this step uses the same clock.
            DateTime now = BaseProcess.DateTimeNow;
            MarketDepth d = GetDepth(BaseProcess.SpotMarketData, rule.ApiCode, rule.CoinsName, rule.EqualCoinName, now);
            if (d == null)
            {
                rule.LastMessage = BaseProcess.LocalizeString("等待行情数据");
                return;
            }
            // CurrentPrice is the mid price. EQCurrentPrice is 0 when there is no book for the
            // quote coin, which turns off the quote-coin adjustment in RuleHold.
            rule.CurrentPrice = d.Last;
            rule.CurrentPriceTime = now;
            rule.EQCurrentPrice = EqualCoinUsdtPrice(rule.ApiCode, rule.EqualCoinName, now);
            // Other statuses, such as 5 (done), only get the price refresh.
            switch (rule.Status)
            {
                case 1:
                    RuleWaitBuy(rule, d, now);
                    break;
                case 2:
                case 4:
                    RuleConfirm(rule, d);
                    break;
                case 3:
                    RuleHold(rule, d, now);
                    break;
            }
        }

        /// <summary>
        /// 待买入: 监视时长(分钟)内从最高价下跌买入跌幅后, 自最低价回调买入回调幅度时买入; 禁止交易时段、拉升暂停中不买
        /// </summary>
        private static void RuleWaitBuy(CoinsRuleInfo rule, MarketDepth d, DateTime now)
        {
            decimal price = rule.CurrentPrice;
            if (IsStopTradeTime())
            {
                rule.LastMessage = BaseProcess.LocalizeString("禁止交易时段，暂停买入");
                return;
            }
            // The pull-up check runs first, so a pause also blocks a buy that is already being
            // tracked.
            if (PullUpDetected(rule, price, now))
            {
                return;
            }
            // A LastChange of 0 or above means no buy is being tracked. The window restarts at the
            // current price when the checkpoint is unset, lies in the future (the clock moved
            // back), or is older than BuyTimeLimit minutes.
            if (rule.LastChange >= 0 && (rule.CheckPointPrice <= 0 || rule.CheckPointTime > now || (now - rule.CheckPointTime).TotalMinutes > rule.BuyTimeLimit))
            {
                rule.CheckPointPrice = price;
                rule.CheckPointTime = now;
            }
            // Within the window the checkpoint follows the highest price.
            if (rule.LastChange >= 0 && price > rule.CheckPointPrice)
            {
                rule.CheckPointPrice = price;
            }
            // The drop is positive when the price is below the checkpoint. Example: checkpoint 100
            // and price 97 give a drop of 3.
            decimal drop = -ChangePercent(rule.CheckPointPrice, price);
            if (rule.LastChange >= 0)
            {
                // With BuyPercentLimit 3, a drop of 3 arms the buy. A drop of 0 or below never
                // arms it, even when the limit is 0.
                if (drop < rule.BuyPercentLimit || drop <= 0)
                {
                    rule.LastMessage = BaseProcess.LocalizeString("监视中，跌幅{0}%", Utils.RoundDecimal(drop, 2));
                    return;
                }
                // When the buy is armed, TurnPrice starts at the current price; once LastChange is
                // negative, the window logic above is skipped and TurnPrice keeps the lowest
                // price.
                rule.TurnPrice = price;
            }
            rule.TurnPrice = Math.Min(rule.TurnPrice, price);
            // LastChange is kept strictly negative, at least -0.00000001, so tracking stays armed
            // even if the drop returns to 0.
            rule.LastChange = -Math.Max(drop, 0.00000001m);
            // Example: TurnPrice 97 and BuyPercentBack 1 buy once the price is at least 97.97. A
            // BuyPercentBack of 0 buys as soon as the buy is armed.
            if (rule.BuyPercentBack > 0 && price < rule.TurnPrice * (1 + rule.BuyPercentBack / 100))
            {
                rule.LastMessage = BaseProcess.LocalizeString("跌幅{0}%，等待回调{1}%", Utils.RoundDecimal(drop, 2), rule.BuyPercentBack);
                return;
            }
            RuleBuy(rule, d, rule.BuyAmt, true);
        }

        /// <summary>
        /// 危险振幅: 拉升检查时间(分钟)内自最低价涨幅达到拉升涨幅时, 拉升暂停时间(分钟)内不买入
        /// (拉升暂停方式0只停首次买入, 1补仓也停); 暂停中返回true
        /// </summary>
        private static bool PullUpDetected(CoinsRuleInfo rule, decimal price, DateTime now)
        {
            // Checked before the pull-up settings, so a pause that is already running still holds
            // even if the settings were turned off.
            if (now < rule.PullStopTime)
            {
                rule.LastMessage = BaseProcess.LocalizeString("拉升暂停买入至{0}", rule.PullStopTime.ToString("HH:mm:ss"));
                return true;
            }
            if (rule.PullUpRate <= 0 || rule.PullStopLen <= 0)
            {
                return false;
            }
            decimal[] low;
            lock (PullLows)
            {
                // The window lasts PullTime minutes, at least 1. The entry is replaced when there
                // is none, when the price makes a new low, or when the window has ended.
                if (!PullLows.TryGetValue(rule.ID, out low) || price < low[0] || (now - new DateTime((long)low[1])).TotalMinutes > Math.Max(rule.PullTime, 1))
                {
                    low = new decimal[] { price, now.Ticks };
                    PullLows[rule.ID] = low;
                }
            }
            // Example: low 100, price 105 and PullUpRate 5 start a pause of PullStopLen minutes.
            if (ChangePercent(low[0], price) < rule.PullUpRate)
            {
                return false;
            }
            rule.PullStopTime = now.AddMinutes(rule.PullStopLen);
            rule.LastMessage = BaseProcess.LocalizeString("拉升{0}%，暂停买入至{1}", Utils.RoundDecimal(ChangePercent(low[0], price), 2), rule.PullStopTime.ToString("HH:mm:ss"));
            BaseProcess.DebugLog(rule.Symbol + "@" + rule.ApiCode + " " + rule.LastMessage);
            return true;
        }

        /// <summary>
        /// 买入(首次或补仓)buyCoins: 首次为买入额(计价币), 补仓直接为币数。模拟成交时立即记入持仓, 实盘挂单后转为已买入待确认
        /// </summary>
        private static void RuleBuy(CoinsRuleInfo rule, MarketDepth d, decimal amount, bool first)
        {
            string msg = "";
            // The buy price is taken from the asks at the rule's DepthType level, after the volume
            // check.
            decimal price = DepthPrice(d, true, rule.DepthType, rule.CheckAmt, ref msg);
            if (price <= 0)
            {
                rule.LastMessage = msg;
                return;
            }
            // The GID is created at the first buy of a cycle, so every record of one cycle shares
            // it.
            if (string.IsNullOrEmpty(rule.CurrentRecordGID))
            {
                rule.CurrentRecordGID = Utils.GID;
            }
            // Example: a first buy of 100 at price 4 gives 25 coins; a reinforcement passes a coin
            // count directly.
            decimal coins = first ? amount / price : amount;
            CoinsRecordInfo rec = PlaceSpot(rule.ApiCode, rule.AccountID, rule.CoinsName, rule.EqualCoinName, 0, rule.CurrentRecordGID, rule.PloyID, true, price, coins, ref msg);
            if (rec == null)
            {
                rule.LastMessage = msg;
                return;
            }
            // Tracking is cleared whatever the outcome, so confirmation and holding start fresh.
            rule.TurnPrice = 0;
            rule.LastChange = 0;
            // Status 2 here means PlaceSpot filled the order at once, as the demo path does.
            if (rec.Status == 2)
            {
                RuleBought(rule, rec.TradeCoinAmt, rec.TradePrice);
                return;
            }
            rule.Status = 2;
            rule.LastMessage = BaseProcess.LocalizeString(first ? "买入挂单{0}@{1}" : "补仓挂单{0}@{1}", rec.TradeCoinAmt, rec.TradePrice);
        }

        /// <summary>
        /// 买入成交记入持仓: 币数、本金、均价; 首次买入记下买入时间与计价币基准价, 补仓次数加一; 转为待卖出
        /// </summary>
        private static void RuleBought(CoinsRuleInfo rule, decimal amt, decimal price)
        {
            // The buy counts as the first one when no coins were held before it.
            bool first = rule.CoinsAmt <= 0;
            rule.CoinsAmt += amt;
            rule.InvestAmt += amt * price;
            // Example: 10 coins for 100 and then 10 coins for 80 give InvestAmt 180, CoinsAmt 20
            // and BuyPrice 9.
            rule.BuyPrice = rule.InvestAmt / rule.CoinsAmt;
            if (first)
            {
                rule.BuyTime = BaseProcess.DateTimeNow;
                rule.HasReinforceTimes = 0;
                // The quote-coin baseline is recorded at the first buy and used by RuleHold's
                // adjustment.
                rule.EQCheckPointPrice = rule.EQCurrentPrice;
            }
            else
            {
                rule.HasReinforceTimes++;
            }
            rule.Status = 3;
            rule.TurnPrice = 0;
            rule.LastChange = 0;
            rule.LastMessage = BaseProcess.LocalizeString(first ? "买入成交{0}@{1}" : "第{2}次补仓成交{0}@{1}", amt, Utils.RoundDecimal(price, 8), rule.HasReinforceTimes);
            BaseProcess.DebugLog(rule.Symbol + "@" + rule.ApiCode + "[" + rule.ID + "] " + rule.LastMessage);
        }

        /// <summary>
        /// 持仓中: 止损, 补仓单套利(逐仓卖出最后一仓), 整体止盈(涨幅后回调卖出), 下跌补仓(跌幅后回调买入)
        /// </summary>
        private static void RuleHold(CoinsRuleInfo rule, MarketDepth d, DateTime now)
        {
            // 计价币波动抵消: 按计价币相对买入时的USDT价格折算
            decimal p = rule.CurrentPrice;
            // Example: EQCheckPointPrice 2, EQCurrentPrice 2.2 and price 10 give p = 11. Both
            // values must be above zero.
            if (rule.EnableEQPriceCheck == 1 && rule.EQCheckPointPrice > 0 && rule.EQCurrentPrice > 0)
            {
                p = p * rule.EQCurrentPrice / rule.EQCheckPointPrice;
            }
            decimal change = ChangePercent(rule.BuyPrice, p);
            // Stop-loss applies only after all allowed reinforcements are used; a DropPercent of 0
            // turns it off. Example: BuyPrice 10, p 8 and DropPercent 20 give a change of -20, so
            // everything is sold.
            if (rule.DropPercent > 0 && rule.HasReinforceTimes >= rule.ReinforceTimes && -change >= rule.DropPercent)
            {
                RuleSell(rule, d, rule.CoinsAmt, 0, BaseProcess.LocalizeString("止损卖出，跌幅{0}%", Utils.RoundDecimal(-change, 2)));
                return;
            }
            // The open lots are read from the database on every step.
            CoinsRecordInfo[] lots = OpenLots(rule.CurrentRecordGID, 0);
            bool sellAll = change >= rule.SellPercentLimit;
            // Selling a single lot needs ReinforceSale 1, at least one reinforcement and more than
            // one open lot. It is skipped once HasReinforceTimes reaches CloseGridPosition (when
            // that is above 0), and, with CloseGridProfit 1, whenever the whole position has
            // reached the profit target.
            if (rule.ReinforceSale == 1 && rule.HasReinforceTimes > 0 && lots.Length > 1 && !(rule.CloseGridPosition > 0 && rule.HasReinforceTimes >= rule.CloseGridPosition)
                && !(rule.CloseGridProfit == 1 && sellAll))
            {
                CoinsRecordInfo lot = lots[lots.Length - 1];
                // Compares against the last lot's own price, not the average.
                if (ChangePercent(lot.TradePrice, p) >= rule.SellPercentLimit)
                {
                    // The amount sold includes any filled remainder orders that point to this lot.
                    RuleSell(rule, d, LotAmount(lot, rule.CurrentRecordGID), lot.ID, BaseProcess.LocalizeString("第{0}仓套利卖出", lots.Length - 1));
                    return;
                }
            }
            // A LastChange above 0 means a sell is being tracked; reaching SellPercentLimit arms
            // it.
            if (rule.LastChange > 0 || sellAll)
            {
                rule.TurnPrice = rule.LastChange > 0 ? Math.Max(rule.TurnPrice, p) : p;
                rule.LastChange = Math.Max(change, 0.00000001m);
                // Example: TurnPrice 12 and SellPercentBack 2 sell once p is at or below 11.76. A
                // SellPercentBack of 0 sells as soon as the sell is armed.
                if (rule.SellPercentBack <= 0 || p <= rule.TurnPrice * (1 - rule.SellPercentBack / 100))
                {
                    // If the price has fallen back to or below the average, tracking is dropped
                    // instead of selling.
                    if (p > rule.BuyPrice)
                    {
                        RuleSell(rule, d, rule.CoinsAmt, 0, BaseProcess.LocalizeString("止盈卖出，涨幅{0}%", Utils.RoundDecimal(change, 2)));
                        return;
                    }
                    rule.LastChange = 0;
                    rule.TurnPrice = 0;
                }
                rule.LastMessage = BaseProcess.LocalizeString("涨幅{0}%，等待回调{1}%", Utils.RoundDecimal(change, 2), rule.SellPercentBack);
                return;
            }
            // With no reinforcements configured, or all of them used, the rule only holds.
            if (rule.ReinforceTimes <= 0 || rule.HasReinforceTimes >= rule.ReinforceTimes)
            {
                rule.LastMessage = BaseProcess.LocalizeString("持仓中，涨跌{0}%", Utils.RoundDecimal(change, 2));
                return;
            }
            if (IsStopTradeTime() || (rule.PullType == 1 && now < rule.PullStopTime))
            {
                rule.LastMessage = BaseProcess.LocalizeString("禁止交易或拉升暂停中，暂不补仓");
                return;
            }
            // ReinforceType 3 makes the required drop grow with each reinforcement.
            CoinReinforceInfo step = ReinforceStep(rule.ReinforceConfig, rule.HasReinforceTimes, rule.ReinforceFeeType, rule.ReinforceRate, rule.ReinforcePercent,
                rule.ReinforcePercentBack, rule.BuyPercentLimit, rule.BuyPercentBack, rule.ReinforceType == 3);
            decimal drop = -ChangePercent(ReinforceRefPrice(lots, rule.ReinforceType, rule.BuyPrice), p);
            // LastChange is 0 or negative here, since positive values returned above; 0 means no
            // reinforcement is being tracked yet.
            if (rule.LastChange == 0 && drop <= step.ReinforcePercent)
            {
                rule.LastMessage = BaseProcess.LocalizeString("持仓中，涨跌{0}%", Utils.RoundDecimal(change, 2));
                return;
            }
            // When first armed, TurnPrice starts at p and then keeps the lowest price.
            rule.TurnPrice = rule.LastChange < 0 ? Math.Min(rule.TurnPrice, p) : p;
            rule.LastChange = -Math.Max(drop, 0.00000001m);
            if (step.ReinforcePercentBack > 0 && p < rule.TurnPrice * (1 + step.ReinforcePercentBack / 100))
            {
                rule.LastMessage = BaseProcess.LocalizeString("补仓跌幅{0}%，等待回调{1}%", Utils.RoundDecimal(drop, 2), step.ReinforcePercentBack);
                return;
            }
            // The coin count uses the raw CurrentPrice, not the adjusted p; the default factor is
            // 1.05 when BuyPercentLimit is 5.
            decimal coins = ReinforceCoins(step, rule.BuyAmt, rule.CurrentPrice, rule.CoinsAmt, (100 + rule.BuyPercentLimit) / 100);
            RuleBuy(rule, d, coins, false);
        }

        /// <summary>
        /// 统计明细GID下尚未卖出(平掉)的仓: 全部完成、未卖出、不是反向单的买入(recordType 0)或合约开仓(2), 按下单先后
        /// </summary>
        private static CoinsRecordInfo[] OpenLots(string recordGID, int recordType)
        {
            if (string.IsNullOrEmpty(recordGID))
            {
                return new CoinsRecordInfo[0];
            }
            // Keeps filled, unsold records of the given type that do not point to another record,
            // in the order GetItems returns.
            return new CoinsRecord().GetItems(recordGID).Where(r => r.RecordType == recordType && r.Status == 2 && r.SaleStatus == 0 && r.ReverseID == 0).ToArray();
        }

        /// <summary>
        /// 一仓的币数: 该买入单加上指向它的反向单
        /// </summary>
        private static decimal LotAmount(CoinsRecordInfo lot, string recordGID)
        {
            // Runs a separate query and counts only remainder orders that filled.
            return lot.TradeCoinAmt + new CoinsRecord().GetItems(recordGID).Where(r => r.ReverseID == lot.ID && r.Status == 2).Sum(r => r.TradeCoinAmt);
        }

        /// <summary>
        /// 卖出amount币(lotID大于0为只卖该仓): 模拟成交立即结算, 实盘挂单后转为已卖出待确认(该仓的SaleRecordID指向卖单)
        /// </summary>
        private static void RuleSell(CoinsRuleInfo rule, MarketDepth d, decimal amount, long lotID, string reason)
        {
            string msg = "";
            // The sell price is taken from the bids.
            decimal price = DepthPrice(d, false, rule.DepthType, rule.CheckAmt, ref msg);
            CoinsRecordInfo rec = price <= 0 ? null : PlaceSpot(rule.ApiCode, rule.AccountID, rule.CoinsName, rule.EqualCoinName, 0, rule.CurrentRecordGID, rule.PloyID, false, price, amount, ref msg);
            if (rec == null)
            {
                rule.LastMessage = reason + "：" + msg;
                return;
            }
            // The lot's SaleRecordID is set before the fill, so RuleSold can find the lot through
            // it; a whole-position sell passes 0.
            if (lotID > 0)
            {
                BaseProcess.ExecuteNonQuery("UPDATE CoinsRecord SET SaleRecordID=@p1 WHERE ID=@p0", lotID, rec.ID);
            }
            BaseProcess.DebugLog(rule.Symbol + "@" + rule.ApiCode + "[" + rule.ID + "] " + reason);
            if (rec.Status == 2)
            {
                RuleSold(rule, rec, rec.TradeCoinAmt, rec.TradePrice);
                return;
            }
            rule.Status = 4;
            rule.LastMessage = reason + BaseProcess.LocalizeString("，挂单{0}@{1}", rec.TradeCoinAmt, rec.TradePrice);
        }

        /// <summary>
        /// 卖出成交结算: 利润 = 成交额 - 成本 - 买卖手续费。卖的是一仓时该仓记为已卖出、补仓次数减一;
        /// 卖完全部持仓时各仓记为已卖出, 清空持仓, 循环的规则回到待买入(新的统计明细), 否则交易完成
        /// </summary>
        private static void RuleSold(CoinsRuleInfo rule, CoinsRecordInfo rec, decimal amt, decimal price)
        {
            // The fee rate is a fraction and is charged on both the buy and the sell side.
            decimal fee = TradeFeeRate(rule.ApiCode, rule.EqualCoinName);
            CoinsRecordInfo[] lots = OpenLots(rule.CurrentRecordGID, 0);
            CoinsRecordInfo lot = lots.FirstOrDefault(l => l.SaleRecordID == rec.ID);
            // Selling a single lot never counts as selling everything.
            bool all = lot == null && amt >= rule.CoinsAmt;
            // A lot's cost is the amount times the lot's price. Otherwise the cost is a share of
            // InvestAmt, at most all of it. Example: InvestAmt 180, CoinsAmt 20 and a sale of 5
            // give a cost of 45.
            decimal cost = lot != null ? amt * lot.TradePrice : (rule.CoinsAmt > 0 ? rule.InvestAmt * Math.Min(amt / rule.CoinsAmt, 1) : 0);
            // Example: 5 coins sold at 12 with a fee of 0.001 give 59.94 - 45.045 = 14.895.
            decimal profit = amt * price * (1 - fee) - cost * (1 + fee);
            // Only the sold lot is marked, or every lot when the whole position was sold.
            foreach (CoinsRecordInfo l in lots)
            {
                if (l == lot || all)
                {
                    l.SaleStatus = 1;
                    l.SaleRecordID = rec.ID;
                    SaveRecord(l);
                }
            }
            rec.ProfitsAmt = profit;
            SaveRecord(rec);
            rule.ProfitsAmt += profit;
            rule.TurnPrice = 0;
            rule.LastChange = 0;
            string done = BaseProcess.LocalizeString("卖出成交{0}@{1}，盈利{2}", amt, Utils.RoundDecimal(price, 8), Utils.RoundDecimal(profit, 8));
            BaseProcess.DebugLog(rule.Symbol + "@" + rule.ApiCode + "[" + rule.ID + "] " + done);
            if (!all)
            {
                rule.CoinsAmt -= amt;
                rule.InvestAmt -= cost;
                // A partial sale recomputes the average; selling a lot also removes one
                // reinforcement.
                rule.BuyPrice = rule.CoinsAmt > 0 ? rule.InvestAmt / rule.CoinsAmt : 0;
                if (lot != null && rule.HasReinforceTimes > 0)
                {
                    rule.HasReinforceTimes--;
                }
                // If nothing is left, the rule returns to waiting to buy with the same GID.
                rule.Status = rule.CoinsAmt > 0 ? 3 : 1;
                rule.LastMessage = done;
                return;
            }
            rule.CoinsAmt = 0;
            rule.InvestAmt = 0;
            rule.BuyPrice = 0;
            rule.HasReinforceTimes = 0;
            rule.CheckPointPrice = 0;
            rule.EQCheckPointPrice = 0;
            rule.CurrentRecordGID = "";
            // LoopStop 0 starts a new cycle, otherwise the rule is done. The cleared GID and
            // checkpoint make the next buy start a new record group and a new price window.
            rule.Status = rule.LoopStop == 0 ? 1 : 5;
            rule.LastMessage = done + (rule.Status == 5 ? BaseProcess.LocalizeString("，交易完成") : "");
        }

        /// <summary>
        /// 确认挂单(状态2买入、4卖出): 成交后记入持仓或结算; 超时撤单后按盘口改价重下
        /// (订单调整条件大于0时, 新价偏离原价超过该百分比则放弃本次下单), 被撤销且无成交时回到原状态
        /// </summary>
        private static void RuleConfirm(CoinsRuleInfo rule, MarketDepth d)
        {
            bool isBuy = rule.Status == 2;
            // After a failed or cancelled order, the rule returns to holding if it still has coins
            // (a reinforcement or a sell), otherwise to waiting to buy.
            int back = isBuy ? (rule.CoinsAmt > 0 ? 3 : 1) : 3;
            CoinsRecordInfo rec = PendingRecord(rule.CurrentRecordGID, isBuy ? 0 : 1);
            if (rec == null)
            {
                rule.Status = back;
                rule.LastMessage = BaseProcess.LocalizeString("未找到挂单记录，恢复状态");
                return;
            }
            string msg = "";
            decimal ordered = rec.TradeCoinAmt, oldPrice = rec.TradePrice;
            // CancelExpireLen is in seconds, or in minutes (×60) when CancelExpireLenUnit is 1.
            OrderCheck c = CheckSpot(rec, rule.CancelExpireLen * (rule.CancelExpireLenUnit == 1 ? 60 : 1), rule.CancelPartialType, rule.MinTradeAmt, d, ref msg);
            if (!c.Done)
            {
                rule.LastMessage = msg;
                return;
            }
            // Any fill, even a partial one after a timeout, is settled as a fill.
            if (c.Amt > 0)
            {
                if (isBuy)
                {
                    RuleBought(rule, c.Amt, c.Price);
                }
                else
                {
                    RuleSold(rule, rec, c.Amt, c.Price);
                }
                return;
            }
            // Only an order cancelled for timeout is re-priced; a cancellation on the exchange
            // side returns the rule to its earlier state.
            decimal price = c.TimedOut ? DepthPrice(d, isBuy, rule.DepthType, rule.CheckAmt, ref msg) : 0;
            // Example: old price 10, new price 10.3 and AmendPercentBack 2 give a 3% move, which
            // exceeds 2, so the order is dropped.
            if (price <= 0 || (rule.AmendPercentBack > 0 && Math.Abs(ChangePercent(oldPrice, price)) > rule.AmendPercentBack))
            {
                rule.Status = back;
                rule.LastMessage = BaseProcess.LocalizeString(c.TimedOut ? "超时撤单，放弃本次下单" : "订单已撤销");
                return;
            }
            // Re-placed for the full original amount at the new price, and the status stays 2 or
            // 4.
            CoinsRecordInfo again = PlaceSpot(rule.ApiCode, rule.AccountID, rule.CoinsName, rule.EqualCoinName, 0, rule.CurrentRecordGID, rule.PloyID, isBuy, price, ordered, ref msg);
            if (again == null)
            {
                rule.Status = back;
                rule.LastMessage = msg;
                return;
            }
            if (!isBuy)
            {
                // Moves the lot's link from the cancelled sell order to the new one, so RuleSold
                // can still find the lot.
                BaseProcess.ExecuteNonQuery("UPDATE CoinsRecord SET SaleRecordID=@p1 WHERE SaleRecordID=@p0 AND SaleStatus=0", rec.ID, again.ID);
            }
            rule.LastMessage = BaseProcess.LocalizeString("超时改价{0}->{1}", Utils.RoundDecimal(oldPrice, 8), again.TradePrice);
        }

        /// <summary>
        /// 常规买卖的一步: 常规买入(RuleType 1)在状态1以买入出价挂买单BuyAmt个币, 常规卖出(2)在状态3以该价挂卖单;
        /// 挂单成交后交易完成(5), 被撤销则交易撤消(6)。模拟版在行情价格达到出价时按行情价成交
        /// </summary>
        public static void ProcessRuleNormal(CoinsRuleInfo rule)
        {
            DateTime now = BaseProcess.DateTimeNow;
            MarketDepth d = GetDepth(BaseProcess.SpotMarketData, rule.ApiCode, rule.CoinsName, rule.EqualCoinName, now);
            if (d == null)
            {
                rule.LastMessage = BaseProcess.LocalizeString("等待行情数据");
                return;
            }
            rule.CurrentPrice = d.Last;
            rule.CurrentPriceTime = now;
            // RuleType 1 buys and any other type sells; BuyPrice is the limit price in both cases.
            bool isBuy = rule.RuleType == 1;
            string msg = "";
            if ((isBuy && rule.Status == 1) || (!isBuy && rule.Status == 3))
            {
                // The no-trade hours block only buys.
                if (isBuy && IsStopTradeTime())
                {
                    rule.LastMessage = BaseProcess.LocalizeString("禁止交易时段，暂停买入");
                    return;
                }
                // market is the best ask for a buy and the best bid for a sell.
                decimal market = d.Price(isBuy, 0);
                decimal price = rule.BuyPrice;
                if (BaseProcess.IsDemoVersion)
                {
                    // In the demo build a buy fills only when the ask is at or below BuyPrice, and
                    // a sell only when the bid is at or above it, at the market price.
                    if (market <= 0 || (isBuy ? market > rule.BuyPrice : market < rule.BuyPrice))
                    {
                        rule.LastMessage = BaseProcess.LocalizeString("等待价格达到{0}", rule.BuyPrice);
                        return;
                    }
                    price = market;
                }
                if (string.IsNullOrEmpty(rule.CurrentRecordGID))
                {
                    rule.CurrentRecordGID = Utils.GID;
                }
                // BuyAmt is a coin count here, not an amount in the quote coin.
                CoinsRecordInfo rec = PlaceSpot(rule.ApiCode, rule.AccountID, rule.CoinsName, rule.EqualCoinName, rule.RuleType, rule.CurrentRecordGID, rule.PloyID, isBuy, price, rule.BuyAmt, ref msg);
                if (rec == null)
                {
                    rule.LastMessage = msg;
                }
                else if (rec.Status == 2)
                {
                    NormalDone(rule, rec.TradeCoinAmt, rec.TradePrice);
                }
                else
                {
                    rule.Status = isBuy ? 2 : 4;
                    rule.LastMessage = BaseProcess.LocalizeString("挂单{0}@{1}", rec.TradeCoinAmt, rec.TradePrice);
                }
                return;
            }
            // Any status other than the pending one for this rule type ends the step here.
            if (rule.Status != (isBuy ? 2 : 4))
            {
                return;
            }
            CoinsRecordInfo pending = PendingRecord(rule.CurrentRecordGID, isBuy ? 0 : 1);
            // A missing pending record counts as ended with no fill, so the rule goes to status 6.
            // Passing 0 means no timeout, no minimum trade value and no remainder order.
            OrderCheck c = pending == null ? new OrderCheck { Done = true } : CheckSpot(pending, 0, 0, 0, d, ref msg);
            if (!c.Done)
            {
                rule.LastMessage = msg;
            }
            else if (c.Amt > 0)
            {
                NormalDone(rule, c.Amt, c.Price);
            }
            else
            {
                rule.Status = 6;
                rule.LastMessage = BaseProcess.LocalizeString("订单已撤销");
            }
        }

        /// <summary>
        /// Overwrites CoinsAmt, InvestAmt and BuyTime for both buy and sell rules, then marks the
        /// rule done.
        /// </summary>
        private static void NormalDone(CoinsRuleInfo rule, decimal amt, decimal price)
        {
            rule.CoinsAmt = amt;
            rule.InvestAmt = amt * price;
            rule.BuyTime = BaseProcess.DateTimeNow;
            rule.Status = 5;
            rule.LastMessage = BaseProcess.LocalizeString(rule.RuleType == 1 ? "买入成交{0}@{1}" : "卖出成交{0}@{1}", amt, Utils.RoundDecimal(price, 8));
            BaseProcess.DebugLog(rule.Symbol + "@" + rule.ApiCode + "[" + rule.ID + "] " + rule.LastMessage);
        }
    }
}
