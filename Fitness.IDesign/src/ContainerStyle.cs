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

        #region 同一容器在各处使用的名称
        /// <summary>
        /// 表单内容面板
        /// </summary>
        Left = Content,
        Leftside = Content,
        Primary = Content,
        WorkArea = Content,
        Base = Content,
        View = Content,
        Plugins = Content,

        /// <summary>
        /// 切换按钮栏
        /// </summary>
        TabButtonContainer = TabButton,
        MainContent = TabButton,
        Right = TabButton,
        MainContainer = TabButton,
        MeasurePanel = TabButton,
        Function = TabButton,
        MainMenu = TabButton,

        /// <summary>
        /// 标题栏
        /// </summary>
        TitleBarContainer = TitleBar,
        Title = TitleBar,
        BaseLayoutContainer = TitleBar,

        /// <summary>
        /// 主菜单栏（位于标题栏中）
        /// </summary>
        Menu = MenuBar,
        RibbonMenuButtonContainer = MenuBar,

        /// <summary>
        /// 工具栏（位于标题栏中）
        /// </summary>
        ToolsDock = ToolBar,
        BottomBarContainer = ToolBar,
        #endregion
    }
}
