/*
 * Represents one row of a list bar and handles its drawing and mouse input. A row's position comes
 * from its index in the parent's Items and the parent's scroll offset. Cell rectangles are
 * computed from the row width each time they are needed, not stored. Paint fills the background in
 * the state colour and then paints each cell. The mouse methods find the button cell under the
 * pointer, update its hover and pressed flags, and invalidate only this row's area. A click on a
 * button cell goes to that cell's event; a click anywhere else raises the row's ItemClick.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ListBarControl
{
    /// <summary>
    /// 列表中的一行：按列表的颜色画出背景，再画各单元格
    /// </summary>
    public class ListBarItem
    {
        public ListBarItem()
        {
            Cells = new ObjCollection();
            // Rows start enabled; ButtonObj.Paint reads this flag to choose the disabled image.
            Enabled = true;
        }

        public ListBarItem(ListBar owner)
            : this()
        {
            // A row without a Parent has empty Bounds, and Invalidate and SetCellsBound do nothing
            // for it.
            Parent = owner;
        }

        /// <summary>行被点击（不在按钮单元格上）</summary>
        public event ItemClickEventHandler ItemClick;

        public ObjCollection Cells { get; private set; }
        public object Data { get; set; }
        public object Tag { get; set; }
        public string Name { get; set; }
        public ListBar Parent { get; set; }
        /// <summary>为 true 时背景用单色，否则为渐变</summary>
        public bool IsOneColor { get; set; }
        public bool IsSelected { get; set; }
        public bool IsHovering { get; set; }
        public bool Enabled { get; set; }

        /// <summary>行在列表中的区域</summary>
        public Rectangle Bounds
        {
            // Uses the row's current index and scroll offset, so the value changes whenever rows
            // are inserted or removed or the list scrolls.
            get { return Parent == null ? Rectangle.Empty : GetBounds(Parent.Items.IndexOf(this), Parent.AutoScrollPosition.Y); }
        }

        private Rectangle GetBounds(int index, int scrollY)
        {
            ListBar bar = Parent;
            // Padding.Top is both the top margin and the gap between rows. For example, with
            // Padding.Top 4, ItemHeight 30, index 2 and scrollY -10, Y is 4 + 2 * 34 - 10 = 62.
            return new Rectangle(bar.Padding.Left, bar.Padding.Top + index * (bar.ItemHeight + bar.Padding.Top) + scrollY, bar.ItemsSize.Width, bar.ItemHeight);
        }

        /// <summary>
        /// 单元格的区域随行宽在绘制和点击时计算，这里只需重画
        /// </summary>
        public void SetCellsBound()
        {
            if (Parent != null)
            {
                Parent.Invalidate(Bounds);
            }
        }

        /// <summary>
        /// 画出第 index 行，scrollY 为列表的滚动位置
        /// </summary>
        public void Paint(Graphics g, int index, int scrollY)
        {
            ListBar bar = Parent;
            Rectangle bounds = GetBounds(index, scrollY);
            // Returns early when the list has no width or height for its items yet, so nothing is
            // drawn.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            // The colour pair is chosen in priority order: selected, then hovering, then odd rows
            // when IsAlternating is set, then the normal colours.
            Color dark, light;
            if (IsSelected)
            {
                dark = bar.ItemSelectedDark; light = bar.ItemSelectedLight;
            }
            else if (IsHovering)
            {
                dark = bar.ItemHoverDark; light = bar.ItemHoverLight;
            }
            else if (bar.IsAlternating && index % 2 == 1)
            {
                dark = bar.ItemNormalTwoDark; light = bar.ItemNormalTwoLight;
            }
            else
            {
                dark = bar.ItemNormalOneDark; light = bar.ItemNormalOneLight;
            }
            // A vertical LinearGradientBrush starts at the top, so the gradient runs from the
            // light colour at the top to the dark colour at the bottom.
            using (Brush brush = IsOneColor ? (Brush)new SolidBrush(dark) : new LinearGradientBrush(bounds, light, dark, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, bounds);
            }
            foreach (ObjBase cell in Cells)
            {
                // Cell rectangles are relative to the row and are moved to the row's position
                // before drawing.
                Rectangle rect = cell.GetBounds(bounds.Width);
                rect.Offset(bounds.Location);
                cell.Paint(g, rect);
            }
        }

        /// <summary>
        /// Returns the first button cell, in Cells order, whose rectangle contains the point, using
        /// the same layout as Paint. Text and image cells are never hit.
        /// </summary>
        private ObjBase ButtonAt(Point p)
        {
            Rectangle bounds = Bounds;
            foreach (ObjBase cell in Cells)
            {
                Rectangle rect = cell.GetBounds(bounds.Width);
                rect.Offset(bounds.Location);
                if (cell is ButtonObj && rect.Contains(p))
                {
                    return cell;
                }
            }
            return null;
        }

        public void MouseDown(MouseEventArgs e)
        {
            ObjBase button = ButtonAt(e.Location);
            if (button != null)
            {
                button.IsPressed = true;
                Invalidate();
            }
        }

        public void MouseMove(MouseEventArgs e)
        {
            ObjBase button = ButtonAt(e.Location);
            bool changed = false;
            foreach (ObjBase cell in Cells)
            {
                // Only the button under the pointer is marked as hovering. The changed flag means
                // the row is repainted only when some flag actually flipped.
                bool hover = cell == button;
                changed |= cell.IsHovering != hover;
                cell.IsHovering = hover;
            }
            if (Parent != null)
            {
                Parent.Cursor = button != null ? Cursors.Hand : Cursors.Default;
            }
            if (changed)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// 鼠标抬起；e 为 null 时表示鼠标已离开本行
        /// </summary>
        public void MouseUp(MouseEventArgs e)
        {
            bool changed = false;
            foreach (ObjBase cell in Cells)
            {
                // The row needs a repaint if any cell was pressed, or, when the mouse has left the
                // row, if any cell was still marked as hovering.
                changed |= cell.IsPressed || (e == null && cell.IsHovering);
                cell.IsPressed = false;
                if (e == null)
                {
                    cell.IsHovering = false;
                }
            }
            if (changed)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// 点击：在按钮单元格上时引发它的点击事件，否则引发行的点击事件
        /// </summary>
        public void OnMouseClick(MouseEventArgs e)
        {
            // Hit-tests again at click time rather than using the pressed flag, so a press on one
            // button and a release on another fires the second button.
            ObjBase button = ButtonAt(e.Location);
            if (button != null)
            {
                button.OnItemButtonClick();
            }
            else if (ItemClick != null)
            {
                ItemClick(this, new ItemClickEventArgs(this));
            }
        }

        private void Invalidate()
        {
            if (Parent != null)
            {
                Parent.Invalidate(Bounds);
            }
        }
    }
}
