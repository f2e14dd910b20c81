namespace Fitness.IDesign
{
    /// <summary>
    /// 表示容器居于父级容器中的方位
    /// </summary>
    public enum ParentContainerType
    {
        /// <summary>
        /// 表示容器居于中间
        /// </summary>
        Main,

        /// <summary>
        /// 表示容器居于左侧
        /// </summary>
        Parent,

        Panel = Parent,

        Left = Parent,

        Form = Parent,
    }
}
