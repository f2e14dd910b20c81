namespace Fitness.Module.Report
{
    /// <summary>
    /// 报表
    /// </summary>
    public delegate void AnalyzeCompleteHandler(object sender, AnalyzeCompleteArgs e);
}
