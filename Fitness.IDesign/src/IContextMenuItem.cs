using System;
using System.Windows.Forms;
using System.Drawing;

namespace Fitness.IDesign
{
    /// <summary>
    /// 本状态栏菜单子项授权接口
    /// </summary>
    public interface IContextMenuItem
    {
        /// <summary>
        /// 端准的菜单按钮类型
        /// </summary>
        MenuButtonType MenuButtonType { get; }

        /// <summary>
        /// 获取菜单项关键字
        /// </summary>
        String Name { get; }

        /// <summary>
        /// 获取菜单项父级关键字
        /// </summary>
        String ParentName { get; }

        /// <summary>
        /// 刷新菜单项
        /// </summary>
        void RefreshState();

        /// <summary>
        /// 菜单项是否终用
        /// </summary>
        Boolean Enabled { get; set; }

        /// <summary>
        /// 获取菜单项文本
        /// </summary>
        String Text { get; }

        /// <summary>
        /// 获取菜单项图标
        /// </summary>
        Image Image { get; }

        /// <summary>
        /// 获取菜单项下一级菜单列表
        /// </summary>
        ToolStripItemCollection DropDownItems { get; }
    }

}
