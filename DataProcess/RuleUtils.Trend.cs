/*
 * Runs one step of a trend-following spot trading rule per call. It moves the rule through its
 * status cycle, counts indicator buy and sell votes, places spot orders and books fills into the
 * rule's position. ProcessTrendRule dispatches on status: a direct buy when waiting, TrendHold for
 * an open position, and TrendConfirm for a pending order. Every order goes through TrendOrder, and
 * every fill, whether immediate or confirmed, goes through TrendFilled, which updates average
 * cost, profit and status. Trailing extremes live in the shared TrendTurnPrice dictionary keyed by
 * rule ID, while the sign of LastChange on the rule says which trail is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 趋势规则的交易步骤(FrmTrend的工作线程对每条启用的规则调用一次, 之后CoinsTrend.SaveCachedData写回改动)。
    /// 按技术指标的建议买卖: 指标值在BaseProcess.IndicatorsData, 键为"交易所代码@指标@币种@计价币@K线", 值为BaseIndicatorInfo的JSON。
    /// LastChange记触发的幅度(大于0为止盈跟踪, 小于0为补仓跟踪), 跟踪的极值在TrendTurnPrice
    /// </summary>
    public static partial class RuleUtils
    {
        /// <summary>
        /// 趋势规则ID -> 止盈或补仓触发后跟踪的最高(最低)价
        /// </summary>
        private static readonly Dictionary<long, decimal> TrendTurnPrice = new Dictionary<long, decimal>();

        /// <summary>
        /// 趋势规则的一步: 待买入(买入指标满足个数时买入) -> 已买入待确认 -> 待卖出(卖出指标、止盈回调、止损卖出, 下跌补仓)
        /// -> 卖出挂单中 -> 交易完成; 交易完成的规则在本根K线结束(ReBuyExpireTime)后回到待买入
        /// </summary>
        public static void ProcessTrendRule(CoinsTrendInfo rule)
        {
            DateTime now = BaseProcess.DateTimeNow;
            // Completed rules only wait out ReBuyExpireTime and fetch no market data, so the new
            // PendingBuy status is acted on at the next call.
            if (rule.Status == (int)TrendStatus.HaveCompleted)
            {
                if (now >= rule.ReBuyExpireTime)
                {
                    rule.Status = (int)TrendStatus.PendingBuy;
                    rule.LastMessage = BaseProcess.LocalizeString("等待买入信号");
                }
                return;
            }
            // Without depth data nothing else runs, so a rule with an open order or position is
            // left untouched until quotes arrive.
            MarketDepth d = GetDepth(BaseProcess.SpotMarketData, rule.ApiCode, rule.CoinsName, rule.EqualCoinName, now);
            if (d == null)
            {
                rule.LastMessage = BaseProcess.LocalizeString("等待行情数据");
                return;
            }
            rule.CurrentPrice = d.Last;
            rule.CurrentPriceTime = now;
            switch (rule.Status)
            {
                case (int)TrendStatus.PendingBuy:
                    int votes = IndicatorVotes(rule, rule.BuyIndicators, true);
                    // The vote threshold is at least one even when BuyIndicatorAmt is 0, so an
                    // empty buy list never buys. With BuyIndicatorAmt 2 and one vote, the rule
                    // only reports 1/2.
                    if (IsStopTradeTime())
                    {
                        rule.LastMessage = BaseProcess.LocalizeString("禁止交易时段，暂停买入");
                    }
                    else if (votes < Math.Max(rule.BuyIndicatorAmt, 1))
                    {
                        rule.LastMessage = BaseProcess.LocalizeString("买入信号{0}/{1}", votes, rule.BuyIndicatorAmt);
                    }
                    else
                    {
                        // Coin amount is the quote budget divided by the last price, e.g. BuyAmt
                        // 100 at price 25 asks for 4 coins.
                        TrendOrder(rule, d, true, rule.BuyAmt / rule.CurrentPrice, BaseProcess.LocalizeString("{0}个指标发出买入信号", votes));
                    }
                    break;
                // Both order-pending states share TrendConfirm, which tells a buy from a sell by
                // this status.
                case (int)TrendStatus.HaveBought:
                case (int)TrendStatus.SoldPending:
                    TrendConfirm(rule, d);
                    break;
                case (int)TrendStatus.PendingSell:
                    TrendHold(rule, d, now);
                    break;
            }
        }

        /// <summary>
        /// 指标中发出买入(建议0可做多、4超卖可做多)或卖出(1超买可做空、3可做空、5多单止损)信号的个数; 过期的指标不算
        /// </summary>
        private static int IndicatorVotes(CoinsTrendInfo rule, string indicators, bool buy)
        {
            int votes = 0;
            // A null list yields zero votes, and blank entries between commas are skipped.
            foreach (string name in (indicators ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int code = IndicatorSuggest(rule.ApiCode, name.Trim(), rule.CoinsName, rule.EqualCoinName, rule.KlineType);
                // For a buy with list "A, B" returning codes 0 and 1, only A counts, giving one
                // vote.
                if (buy ? (code == 0 || code == 4) : (code == 1 || code == 3 || code == 5))
                {
                    votes++;
                }
            }
            return votes;
        }

        /// <summary>
        /// 持仓中: 止损、卖出指标、止盈回调卖出, 下跌补仓
        /// </summary>
        private static void TrendHold(CoinsTrendInfo rule, MarketDepth d, DateTime now)
        {
            decimal p = rule.CurrentPrice;
            decimal change = ChangePercent(rule.BuyPrice, p);
            int votes = IndicatorVotes(rule, rule.SellIndicators, false);
            decimal turn;
            lock (TrendTurnPrice)
            {
                // A missing entry leaves turn at 0, and each trail below resets it to the current
                // price when it starts.
                TrendTurnPrice.TryGetValue(rule.ID, out turn);
            }
            // Stop-loss applies only once every allowed reinforcement has been used, so a falling
            // position is topped up before it is cut.
            if (rule.DropPercent > 0 && rule.HasReinforceTimes >= rule.ReinforceTimes && -change >= rule.DropPercent)
            {
                TrendOrder(rule, d, false, rule.CoinsAmt, BaseProcess.LocalizeString("止损卖出，跌幅{0}%", Utils.RoundDecimal(-change, 2)));
                return;
            }
            // A SellIndicatorAmt of 0 disables indicator selling.
            if (rule.SellIndicatorAmt > 0 && votes >= rule.SellIndicatorAmt)
            {
                TrendOrder(rule, d, false, rule.CoinsAmt, BaseProcess.LocalizeString("{0}个指标发出卖出信号", votes));
                return;
            }
            // A positive LastChange keeps the take-profit trail active even after the gain falls
            // back below SellPercentLimit.
            if (rule.SellPercentEnabled == 1 && (rule.LastChange > 0 || change >= rule.SellPercentLimit))
            {
                turn = rule.LastChange > 0 ? Math.Max(turn, p) : p;
                // The tiny floor keeps LastChange positive when change has dropped to zero or
                // below, so the trail survives.
                rule.LastChange = Math.Max(change, 0.00000001m);
                SetTrendTurn(rule.ID, turn);
                // With SellPercentBack 2 and a peak of 110, the sell fires once the price is at or
                // below 107.8. A SellPercentBack of 0 sells as soon as the trail starts.
                if (rule.SellPercentBack <= 0 || p <= turn * (1 - rule.SellPercentBack / 100))
                {
                    if (p > rule.BuyPrice)
                    {
                        TrendOrder(rule, d, false, rule.CoinsAmt, BaseProcess.LocalizeString("止盈卖出，涨幅{0}%", Utils.RoundDecimal(change, 2)));
                        return;
                    }
                    // A pullback that lands at or below the average buy price ends the trail
                    // instead of selling at a loss.
                    rule.LastChange = 0;
                }
                rule.LastMessage = BaseProcess.LocalizeString("涨幅{0}%，等待回调{1}%", Utils.RoundDecimal(change, 2), rule.SellPercentBack);
                return;
            }
            // Reinforcement is skipped when it is disabled, when every time is used, or during the
            // stop-trade window.
            if (rule.ReinforceTimes <= 0 || rule.HasReinforceTimes >= rule.ReinforceTimes || IsStopTradeTime())
            {
                rule.LastMessage = BaseProcess.LocalizeString("持仓中，涨跌{0}%，卖出信号{1}/{2}", Utils.RoundDecimal(change, 2), votes, rule.SellIndicatorAmt);
                return;
            }
            CoinReinforceInfo step = ReinforceStep(rule.ReinforceConfig, rule.HasReinforceTimes, rule.ReinforceFeeType, rule.ReinforceRate, rule.ReinforcePercent,
                rule.ReinforcePercentBack, 0, 0, rule.ReinforceType == 3);
            // The drop is measured from a reference price chosen by ReinforceType from the open
            // lots, not necessarily from the average BuyPrice.
            decimal drop = -ChangePercent(ReinforceRefPrice(OpenLots(rule.CurrentRecordGID, 0), rule.ReinforceType, rule.BuyPrice), p);
            // A step with ReinforcePercent 0 or below never starts a reinforcement trail, but one
            // already running (LastChange not 0) continues.
            if (rule.LastChange == 0 && (step.ReinforcePercent <= 0 || drop <= step.ReinforcePercent))
            {
                rule.LastMessage = BaseProcess.LocalizeString("持仓中，涨跌{0}%，卖出信号{1}/{2}", Utils.RoundDecimal(change, 2), votes, rule.SellIndicatorAmt);
                return;
            }
            turn = rule.LastChange < 0 ? Math.Min(turn, p) : p;
            // The stored negative drop marks the reinforcement trail, floored so it stays below
            // zero.
            rule.LastChange = -Math.Max(drop, 0.00000001m);
            SetTrendTurn(rule.ID, turn);
            // With a low of 90 and ReinforcePercentBack 1, buying waits until the price reaches
            // 90.9.
            if (step.ReinforcePercentBack > 0 && p < turn * (1 + step.ReinforcePercentBack / 100))
            {
                rule.LastMessage = BaseProcess.LocalizeString("补仓跌幅{0}%，等待回调{1}%", Utils.RoundDecimal(drop, 2), step.ReinforcePercentBack);
                return;
            }
            TrendOrder(rule, d, true, ReinforceCoins(step, rule.BuyAmt, p, rule.CoinsAmt, 1), BaseProcess.LocalizeString("第{0}次补仓", rule.HasReinforceTimes + 1));
        }

        /// <summary>
        /// Overwrites the rule's tracked extreme under the same lock used for reads.
        /// </summary>
        private static void SetTrendTurn(long id, decimal price)
        {
            lock (TrendTurnPrice)
            {
                TrendTurnPrice[id] = price;
            }
        }

        /// <summary>
        /// 下单: 采用市价下单时以对手盘第5档价格成交, 否则按行情价格档位与盘口总量检查; 模拟成交立即记入, 实盘转为挂单待确认
        /// </summary>
        private static void TrendOrder(CoinsTrendInfo rule, MarketDepth d, bool isBuy, decimal coins, string reason)
        {
            string msg = "";
            decimal price = rule.MarketOrderEnabled == 1 ? d.Price(isBuy, 4) : DepthPrice(d, isBuy, rule.DepthType, rule.CheckAmt, ref msg);
            // A non-positive price means no usable level was found; nothing is ordered, and the
            // next call re-evaluates the rule.
            if (price <= 0)
            {
                rule.LastMessage = reason + "：" + msg;
                return;
            }
            if (string.IsNullOrEmpty(rule.CurrentRecordGID))
            {
                // One group ID spans a whole position (first buy, reinforcements and sells) and is
                // cleared only when the position is fully sold.
                rule.CurrentRecordGID = Utils.GID;
            }
            CoinsRecordInfo rec = PlaceSpot(rule.ApiCode, rule.AccountID, rule.CoinsName, rule.EqualCoinName, 5, rule.CurrentRecordGID, rule.PloyID, isBuy, price, coins, ref msg);
            if (rec == null)
            {
                rule.LastMessage = reason + "：" + msg;
                return;
            }
            // Placing any order ends the current trail, so a later one starts fresh from the
            // then-current price.
            rule.LastChange = 0;
            BaseProcess.DebugLog(rule.Symbol + "@" + rule.ApiCode + " 趋势[" + rule.ID + "] " + reason);
            // A record with Status 2 is booked at once with its traded amount and price. Any other
            // record leaves the rule waiting in TrendConfirm.
            if (rec.Status == 2)
            {
                TrendFilled(rule, rec, isBuy, rec.TradeCoinAmt, rec.TradePrice);
                return;
            }
            rule.Status = (int)(isBuy ? TrendStatus.HaveBought : TrendStatus.SoldPending);
            rule.LastMessage = reason + BaseProcess.LocalizeString("，挂单{0}@{1}", rec.TradeCoinAmt, rec.TradePrice);
        }

        /// <summary>
        /// 成交记入: 买入加到持仓(补仓次数加一), 卖出结算利润; 卖完时交易完成, 本根K线内不再买入
        /// </summary>
        private static void TrendFilled(CoinsTrendInfo rule, CoinsRecordInfo rec, bool isBuy, decimal amt, decimal price)
        {
            if (isBuy)
            {
                // No holding means this fill opens a new position; otherwise it counts as one more
                // reinforcement.
                if (rule.CoinsAmt <= 0)
                {
                    rule.BuyTime = BaseProcess.DateTimeNow;
                    rule.HasReinforceTimes = 0;
                }
                else
                {
                    rule.HasReinforceTimes++;
                }
                rule.CoinsAmt += amt;
                rule.InvestAmt += amt * price;
                // Average cost, e.g. 4 coins for 100 then 5 coins for 100 gives 9 coins, 200
                // invested, BuyPrice 22.22.
                rule.BuyPrice = rule.InvestAmt / rule.CoinsAmt;
                rule.Status = (int)TrendStatus.PendingSell;
                rule.LastMessage = BaseProcess.LocalizeString("买入成交{0}@{1}", amt, Utils.RoundDecimal(price, 8));
                return;
            }
            decimal fee = TradeFeeRate(rule.ApiCode, rule.EqualCoinName);
            // Cost is the sold share of InvestAmt, capped at all of it.
            decimal cost = rule.CoinsAmt > 0 ? rule.InvestAmt * Math.Min(amt / rule.CoinsAmt, 1) : 0;
            // Fees cut both sides. Selling all 9 coins at 25 with fee 0.001 against cost 200 gives
            // 224.775 − 200.2 = 24.575.
            decimal profit = amt * price * (1 - fee) - cost * (1 + fee);
            rec.ProfitsAmt = profit;
            SaveRecord(rec);
            rule.ProfitsAmt += profit;
            rule.LastMessage = BaseProcess.LocalizeString("卖出成交{0}@{1}，盈利{2}", amt, Utils.RoundDecimal(price, 8), Utils.RoundDecimal(profit, 8));
            // A partial sell keeps the rest of the position, with cost reduced proportionally.
            if (amt < rule.CoinsAmt)
            {
                rule.CoinsAmt -= amt;
                rule.InvestAmt -= cost;
                rule.Status = (int)TrendStatus.PendingSell;
                return;
            }
            // On a full sell, every open lot of the group is marked sold and linked to this sell
            // record.
            foreach (CoinsRecordInfo lot in OpenLots(rule.CurrentRecordGID, 0))
            {
                lot.SaleStatus = 1;
                lot.SaleRecordID = rec.ID;
                SaveRecord(lot);
            }
            rule.CoinsAmt = 0;
            rule.InvestAmt = 0;
            rule.BuyPrice = 0;
            rule.HasReinforceTimes = 0;
            rule.CurrentRecordGID = "";
            rule.Status = (int)TrendStatus.HaveCompleted;
            // KlineType is used as minutes, so with 15 the rule can buy again 15 minutes after the
            // close.
            rule.ReBuyExpireTime = BaseProcess.DateTimeNow.AddMinutes(rule.KlineType);
        }

        /// <summary>
        /// 确认挂单: 成交后记入; 超时撤单或被撤销且无成交时回到下单前的状态, 下一步重新判断并按新价格下单
        /// </summary>
        private static void TrendConfirm(CoinsTrendInfo rule, MarketDepth d)
        {
            bool isBuy = rule.Status == (int)TrendStatus.HaveBought;
            // The pending record is looked up with 0 for a buy and 1 for a sell, matching the
            // status.
            CoinsRecordInfo rec = PendingRecord(rule.CurrentRecordGID, isBuy ? 0 : 1);
            string msg = "";
            // A missing record is treated as finished with no fill, which falls through to the
            // revert branch.
            OrderCheck c = rec == null ? new OrderCheck { Done = true } : CheckSpot(rec, rule.CancelExpireLen * 60, rule.CancelPartialType, 0, d, ref msg);
            if (!c.Done)
            {
                rule.LastMessage = msg;
            }
            else if (c.Amt > 0)
            {
                // Any filled amount, including a partial fill, is booked at the price CheckSpot
                // reports.
                TrendFilled(rule, rec, isBuy, c.Amt, c.Price);
            }
            else
            {
                // An unfilled first buy returns to PendingBuy; an unfilled reinforcement or sell
                // returns to PendingSell, because a position is still held.
                rule.Status = (int)(isBuy && rule.CoinsAmt <= 0 ? TrendStatus.PendingBuy : TrendStatus.PendingSell);
                rule.LastMessage = BaseProcess.LocalizeString(c.TimedOut ? "超时撤单，重新下单" : "订单已撤销");
            }
        }
    }
}
