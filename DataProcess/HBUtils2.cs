/*
 * Gives the second Huobi spot site the same public interface as HBUtils by forwarding each call
 * with the code hb2. Because that code is not hb, HBUtils picks its second default host, while
 * signing, parsing and error handling stay the same.
 */
namespace DataProcess
{
    /// <summary>
    /// 火币的第二个站点(hb2): 与HBUtils同一套接口和签名, 地址为App.config的ApiUrl_hb2, 默认https://api.hadax.com.
    /// privateKey参数同HBUtils(可选的私钥签名, 不使用)
    /// </summary>
    public static class HBUtils2
    {
        /// <summary>
        /// 撤单
        /// </summary>
        public static bool CancelBill(string billId, string apiKey, string apiSecret, string privateKey, ref string log)
        {
            return HBUtils.Cancel("hb2", billId, apiKey, apiSecret, ref log);
        }

        /// <summary>
        /// 订单状态: submitted, partial-filled, partial-canceled, filled, canceled; 查询失败为""
        /// </summary>
        public static string QueryBillStatus(string billId, string apiKey, string apiSecret, string privateKey, ref string RetData, ref decimal coinQty, ref decimal equalCoinQty)
        {
            // On failure RetData holds the error text instead of the reply, and the quantities
            // keep their incoming values.
            return HBUtils.Query("hb2", billId, apiKey, apiSecret, ref RetData, ref coinQty, ref equalCoinQty);
        }

        /// <summary>
        /// 下单, 规则同HBUtils.PlaceOrder
        /// </summary>
        public static bool PlaceOrder(ref string orderId, string coinName, string equalCoinName, bool isBuy, decimal price, decimal amount, string apiKey, string apiSecret, ref string errMsg)
        {
            // HBUtils.Place chooses limit, market or maker-only from price and the shared static
            // makerOnley flag, so that flag applies to this site too.
            return HBUtils.Place("hb2", ref orderId, coinName, equalCoinName, isBuy, price, amount, apiKey, apiSecret, ref errMsg);
        }

        /// <summary>
        /// 深度, bids与asks为"[[价格,数量],...]"
        /// </summary>
        public static bool GetDepth(string coinName, string equalCoinName, ref string bids, ref string asks, ref string errMsg)
        {
            return HBUtils.Depth("hb2", coinName, equalCoinName, ref bids, ref asks, ref errMsg);
        }
    }
}
