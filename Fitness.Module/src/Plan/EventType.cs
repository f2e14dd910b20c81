using Fitness.BLL;
using Fitness.Model;
using Fitness.Utility;

namespace Fitness.Module.Plan
{
    /// <summary>
    /// Values are numbered explicitly, with None = 0 as the default value of an unassigned field;
    /// keep these numbers fixed if they are stored or compared as integers.
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// 无事件
        /// </summary>
        None = 0,
        /// <summary>
        /// 游标变化
        /// </summary>
        Ruler = 1,
        /// <summary>
        /// 数值变化
        /// </summary>
        Value = 2,
        /// <summary>
        /// 数值提示A
        /// </summary>
        ValueTip = 3,
        /// <summary>
        /// 左脚数据
        /// </summary>
        FootLeft = 4,
        /// <summary>
        /// 右脚数据
        /// </summary>
        FootRight = 5
    }
}
