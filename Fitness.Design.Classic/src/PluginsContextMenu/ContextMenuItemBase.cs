/*
 * Gives context-menu plugins a WinForms menu item base that also satisfies IContextMenuItem.
 * Subclasses must supply the button type and the parent name. The interface's Name and
 * DropDownItems are answered by the inherited ToolStripMenuItem members, so each item needs no
 * extra state of its own.
 */
using System.Windows.Forms;
using Fitness.IDesign;

namespace Fitness.Design.Classic.PluginsContextMenu
{
    /// <summary>
    /// 菜单项基类
    /// </summary>
    public abstract class ContextMenuItemBase : ToolStripMenuItem, IContextMenuItem
    {
        /// <summary>
        /// 菜单按钮类型
        /// </summary>
        public abstract MenuButtonType MenuButtonType { get; }

        /// <summary>
        /// 父菜单按钮
        /// </summary>
        public abstract string ParentName { get; set; }

        /// <summary>
        /// 菜单项基类构造函数
        /// </summary>
        protected ContextMenuItemBase()
        {
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // The caption doubles as the string form, so anything that turns the item into a
            // string shows its visible text.
            return Text;
        }

        /// <summary>
        /// 更新菜单显示
        /// </summary>
        public virtual void RefreshState()
        {
        }

        #region IContextMenuItem 成员
        /// <summary>
        /// These members are implemented explicitly, so they are reachable only through an
        /// IContextMenuItem reference. Each one forwards to the inherited ToolStripItem member of
        /// the same name.
        /// </summary>
        string IContextMenuItem.Name
        {
            get { return Name; }
        }

        ToolStripItemCollection IContextMenuItem.DropDownItems
        {
            get { return DropDownItems; }
        }

        #endregion
    }
}
