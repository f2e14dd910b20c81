namespace Fitness.Module.Report
{
    /// <summary>
    /// 文章
    /// </summary>
    public enum AnalyzeStatus
    {
        /// <summary>
        /// 总结
        /// </summary>
        Issue,
        /// <summary>
        /// 图表
        /// </summary>
        Chart,
        /// <summary>
        /// 数据
        /// </summary>
        Data,
        /// <summary>
        /// 指标
        /// </summary>
        Milestone
    }
}
