using System.Drawing;
using System.Windows.Forms;

namespace Framework.UI.WinForm.Controls.RibbonButton
{
    /// <summary>
    /// 按钮的下拉菜单，以 Office 风格的配色绘制
    /// </summary>
    public class RibbonContextMenu : ContextMenuStrip
    {
        public RibbonContextMenu()
        {
            RenderMode = ToolStripRenderMode.Professional;
            Font = new Font("微软雅黑", 9f);
        }
    }
}
