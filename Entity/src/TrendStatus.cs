namespace Entity
{
    /// <summary>
    /// 趋势单状态(CoinsTrendInfo.Status), 按运行顺序
    /// </summary>
    public enum TrendStatus
    {
        /// <summary>
        /// 未开始
        /// </summary>
        NotStarted = 0,
        /// <summary>
        /// 待机买入
        /// </summary>
        PendingBuy = 1,
        /// <summary>
        /// 已买入
        /// </summary>
        HaveBought = 2,
        /// <summary>
        /// 待卖出
        /// </summary>
        PendingSell = 3,
        /// <summary>
        /// 卖出挂单中
        /// </summary>
        SoldPending = 4,
        /// <summary>
        /// 已完成
        /// </summary>
        HaveCompleted = 5,
        /// <summary>
        /// 已停止
        /// </summary>
        HaveStoped = 6
    }
}
