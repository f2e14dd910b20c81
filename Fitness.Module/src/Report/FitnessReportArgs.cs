namespace Fitness.Module.Report
{
    /// <summary>
    /// 生成报告的参数
    /// </summary>
    public class FitnessReportArgs
    {
        /// <summary>用户的健康问题</summary>
        public UserIssue UserIssue { get; set; }

        /// <summary>分析图的完整路径</summary>
        public string AnalysisChartPath { get; set; }

        /// <summary>里程碑图的完整路径</summary>
        public string MilestonePath { get; set; }

        /// <summary>是否包含里程碑图</summary>
        public bool IncludeMilestone { get; set; }
    }

    /// <summary>
    /// 用户的健康问题
    /// </summary>
    public class UserIssue
    {
        /// <summary>标题</summary>
        public string Title { get; set; }

        /// <summary>详细说明</summary>
        public string Detail { get; set; }
    }
}
