/*
 * Event data for AnalyzeProgressHandler, reporting which AnalyzeStatus step finished and a
 * completion percentage.
 */
namespace Fitness.Module.Report
{
    /// <summary>
    /// 进度
    /// </summary>
    public delegate void AnalyzeProgressHandler(object sender, AnalyzeProgressArgs e);

    /// <summary>
    /// 分析进度事件参数
    /// </summary>
    public class AnalyzeProgressArgs : System.EventArgs
    {
        /// <summary>
        /// Values are stored exactly as given and are read-only afterwards; percent is not
        /// range-checked.
        /// </summary>
        public AnalyzeProgressArgs(AnalyzeStatus status, int percent)
        {
            this.Status = status;
            this.Percent = percent;
        }

        /// <summary>已完成的步骤</summary>
        public AnalyzeStatus Status { get; private set; }

        /// <summary>完成百分比</summary>
        public int Percent { get; private set; }
    }
}
