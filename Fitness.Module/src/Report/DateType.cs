namespace Fitness.Module.Report
{
    /// <summary>
    /// 时间类型
    /// </summary>
    public enum DateType
    {
        /// <summary>
        /// 按日
        /// </summary>
        OneDay = 0,
        /// <summary>
        /// 一月内
        /// </summary>
        OneMonth = 1,
        /// <summary>
        /// 三月内
        /// </summary>
        ThreeMonths = 2,
        /// <summary>
        /// 半年内
        /// </summary>
        HalfYear = 3,
        /// <summary>
        /// 一年内
        /// </summary>
        OneYear = 4,
        /// <summary>
        /// 最近一周
        /// </summary>
        Week = 5,
        /// <summary>
        /// 按年显示
        /// </summary>
        ShowYear = 6,
        LastMonth = OneMonth,
        LastThreeMonths = ThreeMonths,
        LastHalfYear = HalfYear,
        LastYear = OneYear
    }
}
