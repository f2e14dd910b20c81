/*
 * Pairs a standard menu button type with the replaceable list of menu items shown under it.
 */
using System.Collections.Generic;

namespace Fitness.IDesign
{
    public interface IContextMenu
    {
        /// <summary>
        /// 端准的菜单按钮类型
        /// </summary>
        MenuButtonType MenuButtonType { get; }

        /// <summary>
        /// 标准的菜单项
        /// </summary>
        List<IContextMenuItem> MenuItems { get; set; }
    }
}
