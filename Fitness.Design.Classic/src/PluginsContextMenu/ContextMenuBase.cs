/*
 * Base for ribbon-styled context menus that carry a menu button type and an item list; the menu
 * names itself by that type and passes clicks on only for items derived from ContextMenuItemBase.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fitness.IDesign;
using Framework.UI.WinForm.Controls.RibbonButton;


namespace Fitness.Design.Classic.PluginsContextMenu
{
    public abstract class ContextMenuBase : RibbonContextMenu, IContextMenu
    {
        public abstract MenuButtonType MenuButtonType
        {
            get;
        }

        public virtual List<IContextMenuItem> MenuItems
        {
            get;
            set;
        }

        public override string ToString()
        {
            return this.MenuButtonType.ToString();
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            ContextMenuItemBase item = e.ClickedItem as ContextMenuItemBase;
            // Clicks on any other ToolStripItem never raise ItemClicked.
            if (item == null)
            {
                return;
            }
            base.OnItemClicked(e);
        }
    }
}
