namespace Fitness.IDesign
{
    /// <summary>
    /// 按当钮布局方向
    /// </summary>
    public enum DirectionType
    {
        /// <summary>
        /// 水平排序
        /// </summary>
        Horizontal,

        /// <summary>
        /// 垂直排序
        /// </summary>
        Vertical,

        /// <summary>
        /// 无应用
        /// </summary>
        None,

        /// <summary>
        /// 拉伸
        /// </summary>
        Stretch
    }
}
