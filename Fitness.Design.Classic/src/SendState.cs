namespace Fitness.Design.Classic
{
    /// <summary>
    /// 邮件发送状态
    /// </summary>
    public enum SendState
    {
        /// <summary>开始发送</summary>
        Start,
        /// <summary>正在取消</summary>
        Stoping,
        /// <summary>已取消</summary>
        Stoped,
        /// <summary>发送完成</summary>
        Completed,
        /// <summary>发送出错</summary>
        Err,
        /// <summary>发送中（进度）</summary>
        progress
    }

    /// <summary>
    /// 在界面线程上执行的无参委托
    /// </summary>
    public delegate void ControlHandler();
}
