namespace ObviVia
{
    /// <summary>
    /// 花费的货币 (与奖励类型一致: 1金币, 2冷笑话币)
    /// </summary>
    public enum CostType
    {
        /// <summary>
        /// DailyItem shows the gold icon for icon type 1, so keep these numbers in step with the
        /// reward type codes.
        /// </summary>
        CT_GOLD = 1,
        CT_JOKEN = 2
    }
}
