namespace Fitness.IDesign
{
    /// <summary>
    /// 标准的主菜单类型
    /// </summary>
    public enum MenuButtonType
    {
        /// <summary>
        /// 会员
        /// </summary>
        UserMenu,

        /// <summary>
        /// 反馈
        /// </summary>
        FeedbackMenu,

        /// <summary>
        /// 数据同步
        /// </summary>
        DataSyncMenu,

        /// <summary>
        /// 主框架
        /// </summary>
        HomeMenu,

        /// <summary>
        /// 系统信息
        /// </summary>
        SystemMenu,

        /// <summary>
        /// 帮助
        /// </summary>
        HelpMenu,

        /// <summary>
        /// 关于
        /// </summary>
        AboutMenu,

        /// <summary>
        /// 工具箱
        /// </summary>
        ToolsMenu,

        /// <summary>
        /// 其它
        /// </summary>
        OtherMenu,

        DataSync = DataSyncMenu,

        Info = UserMenu,
    }
}
