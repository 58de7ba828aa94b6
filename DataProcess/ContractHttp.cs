/*
 * Shared helpers for the contract exchange adapters. They turn exchange term names into the
 * CW/NW/CQ/NQ/PC codes, pick one contract from a listing, convert an order amount into a whole
 * number of contracts and a tick-aligned price, and build CoinsContractInfo and
 * ContractPreOrderInfo records from raw exchange fields. IsOpen and IsLong split an opentype code,
 * and OrderType rebuilds it from the two flags. Nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;
using FuncUtility;
using Newtonsoft.Json.Linq;

namespace DataProcess
{
    /// <summary>
    /// 合约交易所适配器(BACUtils, OKCUtils, HBCUtils, BGUUtils, BMCUtils, FMCUtils ...)的公用部分: 合约期限代码,
    /// 下单张数与价格的换算, 持仓与挂单的整理. 期限代码与规则的EqualCoinName相同: CW当周, NW次周, CQ当季, NQ次季, PC永续.
    /// 下单类型opentype: 1开多, 2开空, 3平多, 4平空(FrmCoinsContract.Event), 挂单的OrderType与之相同
    /// </summary>
    internal static class ContractHttp
    {
        /// <summary>
        /// 交易所的期限名(this_week, next_week, quarter, bi_quarter/next_quarter, CURRENT_QUARTER, NEXT_QUARTER)对应的期限代码; 其余为永续PC
        /// </summary>
        public static string Term(string name)
        {
            // Matching ignores case, and a null name becomes empty, so an unknown or missing name
            // falls through to PC.
            switch ((name ?? "").ToLower())
            {
                case "this_week": return "CW";
                case "next_week": return "NW";
                case "quarter": case "current_quarter": return "CQ";
                case "bi_quarter": case "next_quarter": return "NQ";
                default: return "PC";
            }
        }

        /// <summary>
        /// 交易所合约列表all中币种与期限对应的合约(match); all为null(请求失败)时返回null, 没有该合约时返回null并写errMsg
        /// </summary>
        public static JToken Find(IEnumerable<JToken> all, Func<JToken, bool> match, string coinName, string timeType, ref string errMsg)
        {
            // When all is null, errMsg is left unchanged so the message from the failed request
            // survives; only a listing that lacks the contract writes a new message.
            JToken s = all == null ? null : all.FirstOrDefault(match);
            if (all != null && s == null)
            {
                errMsg = "没有合约" + coinName + " " + timeType;
            }
            return s;
        }

        public static bool IsOpen(int opentype)
        {
            return opentype == 1 || opentype == 2;
        }

        public static bool IsLong(int opentype)
        {
            return opentype == 1 || opentype == 3;
        }

        public static int OrderType(bool open, bool isLong)
        {
            // Reverses IsOpen and IsLong: for example, (false, true) gives 3, close long, and
            // (true, false) gives 2, open short.
            return open ? (isLong ? 1 : 2) : (isLong ? 3 : 4);
        }

        /// <summary>
        /// 下单的张数与价格. amount为调用方算好的金额: 币本位(inverse)为 面值×张数/价格, U本位为 面值×张数×价格
        /// (FrmCoinsContract.Event), 由它换回张数(四舍五入到lot的整数倍); 价格按tick取整. 返回new_tick(张数)、new_price,
        /// 以及按调整后价格重算的new_amount; 不足一张或价格无效时返回false并写error
        /// </summary>
        public static bool Size(decimal amount, decimal price, decimal contractVal, bool inverse, decimal tick, decimal lot,
            ref decimal new_amount, ref decimal new_price, ref decimal new_tick, ref string error)
        {
            if (price <= 0 || contractVal <= 0)
            {
                error = "价格或合约面值无效";
                return false;
            }
            // 调用方的金额已截到8位小数, 换回的张数略小于整数, 所以四舍五入到lot的整数倍
            decimal raw = inverse ? amount * price / contractVal : amount / price / contractVal;
            // A lot of zero or less counts as 1. Coin-margined example: amount 0.01, price 5000
            // and face value 1 give raw 50 and count 50. USDT-margined example: amount 100, price
            // 50 and face value 0.1 give raw 20.
            decimal count = Math.Round(raw / (lot > 0 ? lot : 1), MidpointRounding.AwayFromZero) * (lot > 0 ? lot : 1);
            if (count <= 0)
            {
                error = "下单数量不足一张";
                return false;
            }
            // Example with tick 0.1: price 5000.06 gives 50000.6, which rounds to 50001, so the
            // price becomes 5000.1. A tick of zero or less keeps the price unchanged.
            new_price = tick > 0 ? Math.Round(price / tick, MidpointRounding.AwayFromZero) * tick : price;
            new_tick = Math.Floor(count);
            // The amount is recomputed from the adjusted price so it matches what is actually
            // ordered, for example 50 × 1 / 5000.1 in the inverse case, and is then passed to
            // Utils.RoundDecimalDrop with 8 places.
            new_amount = Utils.RoundDecimalDrop(inverse ? count * contractVal / new_price : count * contractVal * new_price, 8);
            return true;
        }

        /// <summary>
        /// 交易所的一个持仓: OpenType 0多1空, CoinsAmt为张数, PositionPrice为开仓均价, InvestAmt为仓位保证金
        /// </summary>
        public static CoinsContractInfo Position(CoinsAccountInfo account, string coin, string term, bool isLong, decimal contracts, object price, object margin, object leverage, string instrumentId)
        {
            CoinsContractInfo c = new CoinsContractInfo();
            c.ApiCode = account.ApiCode;
            c.AccountID = account.ID;
            c.CoinsName = coin.ToUpper();
            c.EqualCoinName = term;
            // OpenType here is 0 for long and 1 for short, unlike the 1 to 4 opentype codes.
            c.OpenType = isLong ? 0 : 1;
            c.CoinsAmt = contracts;
            c.PositionPrice = Utils.GetDecimal(price);
            c.InvestAmt = Utils.GetDecimal(margin);
            c.LeverageType = Utils.GetInt(leverage);
            c.InstrumentID = instrumentId;
            // Every position built here gets Status 3.
            c.Status = 3;
            return c;
        }

        /// <summary>
        /// 一个未成交的委托: TicketAmt为张数, OrderType见opentype
        /// </summary>
        public static ContractPreOrderInfo PreOrder(object orderId, object price, decimal contracts, int orderType)
        {
            ContractPreOrderInfo p = new ContractPreOrderInfo();
            p.OrderID = Convert.ToString(orderId);
            p.OrderPrice = Utils.GetDecimal(price);
            // Math.Round without a mode rounds midpoints to even, so 2.5 contracts becomes 2 and
            // 3.5 becomes 4.
            p.TicketAmt = (int)Math.Round(contracts);
            p.OrderType = orderType;
            return p;
        }
    }
}
