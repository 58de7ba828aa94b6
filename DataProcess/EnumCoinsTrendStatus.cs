namespace DataProcess
{
    /// <summary>
    /// 趋势规则的启停(CoinsTrendInfo.Status): 暂停即未开始, 运行即待买入
    /// </summary>
    public enum EnumCoinsTrendStatus
    {
        /// <summary>
        /// 暂停(未开始)
        /// </summary>
        暂停 = 0,
        /// <summary>
        /// 运行(待买入)
        /// </summary>
        运行 = 1
    }
}
