/*
 * Holds the tree's colours. The selection colours default to the system highlight colours, and the
 * hover and line colours default to fixed RGB values. TreeControl.OnPaint reads the two selection
 * colours.
 */
using System.Drawing;

namespace melroZo.ControlLibrary.SuperTree.Drawing
{
    /// <summary>
    /// 树的配色（Windows 主题色）
    /// </summary>
    public class WindowsThemeColorTable
    {
        public WindowsThemeColorTable()
        {
            SelectedBackColor = SystemColors.Highlight;
            SelectedForeColor = SystemColors.HighlightText;
            HoverBackColor = Color.FromArgb(229, 243, 251);
            LineColor = Color.FromArgb(160, 160, 160);
        }

        public Color SelectedBackColor { get; set; }
        public Color SelectedForeColor { get; set; }
        public Color HoverBackColor { get; set; }
        public Color LineColor { get; set; }
    }
}
