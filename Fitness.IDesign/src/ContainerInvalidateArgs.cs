using System;

namespace Fitness.IDesign
{
    /// <summary>
    /// 容器外关联刷新事件委托
    /// </summary>
    /// <param name="sender">事件来源</param>
    /// <param name="e">事件参数</param>
    public delegate void ContainerInvalidateEventHandler(Object sender, ContainerInvalidateArgs e);

    /// <summary>
    /// 容容器重画刷新事件
    /// </summary>
    public class ContainerInvalidateArgs : EventArgs
    {
        /// <summary>
        /// 声明一次显示事件
        /// </summary>
        public ContainerInvalidateArgs()
            : base()
        {

        }
    }
}
