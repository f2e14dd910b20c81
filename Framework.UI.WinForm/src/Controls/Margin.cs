/*
 * Computes the rectangle left inside a set of edge margins.
 */
namespace Framework.UI.WinForm.Controls
{
    /// <summary>
    /// 图片与按钮边缘的距离；AllMargin 大于 0 时四边都用它
    /// </summary>
    public class Margin
    {
        public int AllMargin { get; set; }
        public int LeftMargin { get; set; }
        public int TopMargin { get; set; }
        public int RightMargin { get; set; }
        public int BottomMargin { get; set; }

        internal System.Drawing.Rectangle Inside(System.Drawing.Rectangle bounds)
        {
            int l = AllMargin > 0 ? AllMargin : LeftMargin, t = AllMargin > 0 ? AllMargin : TopMargin;
            int r = AllMargin > 0 ? AllMargin : RightMargin, b = AllMargin > 0 ? AllMargin : BottomMargin;
            // With AllMargin 5, bounds 0,0,100,50 become 5,5,90,40; margins wider than the bounds
            // give a negative size.
            return new System.Drawing.Rectangle(bounds.X + l, bounds.Y + t, bounds.Width - l - r, bounds.Height - t - b);
        }
    }
}
