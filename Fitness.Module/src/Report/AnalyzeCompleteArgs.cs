/*
 * Event data for AnalyzeCompleteHandler, pairing a success flag with the exception from a failed
 * analysis.
 */
namespace Fitness.Module.Report
{
    /// <summary>
    /// 报表
    /// </summary>
    public delegate void AnalyzeCompleteHandler(object sender, AnalyzeCompleteArgs e);

    /// <summary>
    /// 分析完成事件参数
    /// </summary>
    public class AnalyzeCompleteArgs : System.EventArgs
    {
        /// <summary>
        /// Both values are set only here because the setters are private; any pairing is accepted,
        /// including a null exception.
        /// </summary>
        public AnalyzeCompleteArgs(bool isSuccess, System.Exception exception)
        {
            this.IsSuccess = isSuccess;
            this.Exception = exception;
        }

        /// <summary>是否成功</summary>
        public bool IsSuccess { get; private set; }

        /// <summary>失败时的异常</summary>
        public System.Exception Exception { get; private set; }
    }
}
