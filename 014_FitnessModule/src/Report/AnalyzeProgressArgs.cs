namespace Fitness.Module.Report
{
    /// <summary>
    /// 进度
    /// </summary>
    public delegate void AnalyzeProgressHandler(object sender, AnalyzeProgressArgs e);
}
