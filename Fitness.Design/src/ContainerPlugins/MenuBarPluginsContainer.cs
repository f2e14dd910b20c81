/*
 * Menu bar container registered under ContainerStyle.MenuBar. HideOther is off, so all its plugins
 * stay visible, and WrapContents is off, so they stay on one line.
 */
using Fitness.IDesign;
using Fitness.Design.ContainerBase;

namespace Fitness.Design.ContainerPlugins
{
    /// <summary>
    /// 菜单栏插件容器,继承自 FlowLayoutPanel
    /// 用于存放插件菜单栏,启动显示的容器默认为自身，由于为插件容器,故不存在切换事件
    /// </summary>
	public class MenuBarPluginsContainer : FlowLayoutContainer
	{
        #region 

        public MenuBarPluginsContainer()
        {
            HideOther = false;
            WrapContents = false;
        }

        #endregion

        public override ContainerStyle Style
        {
            get { return ContainerStyle.MenuBar; }
        }
    }
}
