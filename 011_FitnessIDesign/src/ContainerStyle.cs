namespace Fitness.IDesign
{
    /// <summary>
    /// 容器类型
    /// </summary>
    public enum ContainerStyle
    {
        /// <summary>
        /// 表单内容面板
        /// </summary>
        Content,

        /// <summary>
        /// 状态栏面板
        /// </summary>
        StatusBar,

        /// <summary>
        /// 切换按钮栏
        /// </summary>
        TabButton,

        /// <summary>
        /// 主菜单栏
        /// </summary>
        MenuBar,

        /// <summary>
        /// 工具栏面板
        /// </summary>
        ToolBar,

        /// <summary>
        /// 表单标题栏面板
        /// </summary>
        TitleBar,

        /// <summary>
        /// 右工具条面板
        /// </summary>
        RightContent,
    }
}
