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
        OneYear = 4
    }
}
