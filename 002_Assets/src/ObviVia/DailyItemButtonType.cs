namespace ObviVia
{
    /// <summary>
    /// 每日任务子对象的按钮状态 (DailyItem.ButtonType)
    /// </summary>
    public enum DailyItemButtonType
    {
        /// <summary>
        /// Stored as int in DailyItem.ButtonType, which checks for 0 and 1; any other value is
        /// shown as finished.
        /// </summary>
        TASK_NOT_COMPLIELTE = 0,        //未进到可领取
        TASK_COMPLETE = 1,              //进度到可领取
        TASK_ALREADY_TAKE_REWARD = 2    //全部完成
    }
}
