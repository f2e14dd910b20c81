namespace Fitness.IDesign
{
    /// <summary>
    /// 配置面板上图片定位状态
    /// </summary>
    public enum LayoutSytle
    {
        /// <summary>
        /// 居左
        /// </summary>
        Near,

        /// <summary>
        /// 居中
        /// </summary>
        Center,

        /// <summary>
        /// 居右
        /// </summary>
        Far,
    }
}
