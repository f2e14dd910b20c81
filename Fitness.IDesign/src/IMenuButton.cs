namespace Fitness.IDesign
{
    /// <summary>
    /// A menu button is a plugin too, so it has the same load, show and terminate lifecycle as
    /// other modules.
    /// </summary>
    public interface IMenuButton : IPlugins
    {
        /// <summary>
        /// 端准的菜单按钮类型
        /// </summary>
        MenuButtonType MenuButtonType { get; }

        /// <summary>
        /// 标准的菜单
        /// </summary>
        IContextMenu ButtonContextMenu { get; set; }
    }
}
