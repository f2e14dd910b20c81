using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ListBarControl
{
    /// <summary>
    /// 单元格基类；位置与大小相对于所在行
    /// </summary>
    public abstract class ObjBase
    {
        /// <summary>
        /// A null value means the font is inherited; see Font.
        /// </summary>
        private Font _font;

        public ObjBase()
        {
            // Each new cell gets a fresh Key. Clone copies the field, so a clone shares its
            // source's Key.
            Key = Guid.NewGuid();
            Anchor = AnchorStyles.Top | AnchorStyles.Left;
            BorderWidth = 1f;
            ForeColor = Color.Black;
            Width = 60;
            Height = 20;
        }

        /// <summary>按钮单元格被点击（RegClickEvent 为 true 时由列表转发）</summary>
        public event ItemButtonClickEventHandler ItemButtonClick;

        public Guid Key { get; set; }
        public string Name { get; set; }
        /// <summary>绑定的数据字段</summary>
        public string FieldName { get; set; }
        /// <summary>字段显示格式</summary>
        public string FieldFormat { get; set; }
        public ObjType ObjType { get; set; }
        public ListBarItem Parent { get; set; }
        /// <summary>是否把点击事件转发给列表的 ItemButtonClick</summary>
        public bool RegClickEvent { get; set; }
        public AnchorStyles Anchor { get; set; }
        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public bool ShowBorder { get; set; }
        public Color ForeColor { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public Font Font
        {
            // Falls back from the cell's own font to the font of the list that owns the row, then
            // to Control.DefaultFont when the cell is not in a row that belongs to a list.
            get { return _font ?? (Parent != null && Parent.Parent != null ? Parent.Parent.Font : Control.DefaultFont); }
            set { _font = value; }
        }

        public Point Location
        {
            get { return new Point(Left, Top); }
            set { Left = value.X; Top = value.Y; }
        }

        public Size Size
        {
            get { return new Size(Width, Height); }
            set { Width = value.Width; Height = value.Height; }
        }

        /// <summary>鼠标是否在单元格上</summary>
        internal bool IsHovering { get; set; }

        /// <summary>鼠标是否在单元格上按下</summary>
        internal bool IsPressed { get; set; }

        /// <summary>
        /// 复制单元格（不带事件处理程序）
        /// </summary>
        public virtual ObjBase Clone()
        {
            // MemberwiseClone is a shallow copy, so the clone shares reference values such as
            // Parent, Font and images with the original.
            ObjBase copy = (ObjBase)MemberwiseClone();
            // Clearing the field-like event inside the class drops every handler copied from the
            // original. The transient mouse state is reset as well.
            copy.ItemButtonClick = null;
            copy.IsHovering = false;
            copy.IsPressed = false;
            return copy;
        }

        /// <summary>
        /// 在行宽为 rowWidth 时的区域（相对于行）；右侧锚定时随行宽伸缩或移动，
        /// 只锚定右侧的单元格保持彼此的间距，最右的一个离行的右边 5 像素
        /// </summary>
        internal Rectangle GetBounds(int rowWidth)
        {
            // Only the Left and Right anchor bits matter here. A cell with neither bit, or with
            // only Left, keeps its stored rectangle.
            bool left = (Anchor & AnchorStyles.Left) != 0, right = (Anchor & AnchorStyles.Right) != 0;
            if (left && right)
            {
                // With both sides anchored, the width stretches to 5 pixels short of the row's
                // right edge and never drops below zero. For example, Left 10 in a 200-pixel row
                // gives width 185.
                return new Rectangle(Left, Top, Math.Max(0, rowWidth - Left - 5), Height);
            }
            if (right)
            {
                // Finds the furthest right edge among the right-only cells. Example: right-only
                // cells at Left 100 (Width 20) and Left 130 (Width 30) give farRight 160. In a
                // 300-pixel row they are placed at X 235 and 265. The 10-pixel gap between them is
                // kept, and the last one ends at 295.
                int farRight = Left + Width;
                if (Parent != null)
                {
                    foreach (ObjBase cell in Parent.Cells)
                    {
                        if ((cell.Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == AnchorStyles.Right)
                        {
                            farRight = Math.Max(farRight, cell.Left + cell.Width);
                        }
                    }
                }
                return new Rectangle(rowWidth - 5 - (farRight - Left), Top, Width, Height);
            }
            return new Rectangle(Left, Top, Width, Height);
        }

        internal void OnItemButtonClick()
        {
            if (ItemButtonClick != null)
            {
                ItemButtonClick(this, new ItemButtonClickEventArgs(this));
            }
        }

        /// <summary>
        /// 在 bounds 中画出单元格
        /// </summary>
        internal virtual void Paint(Graphics g, Rectangle bounds)
        {
            if (ShowBorder && BorderWidth > 0)
            {
                // An empty BorderColor is drawn as gray. The border is drawn after the subclasses'
                // content, so it sits on top.
                using (Pen pen = new Pen(BorderColor.IsEmpty ? Color.Gray : BorderColor, BorderWidth))
                {
                    g.DrawRectangle(pen, bounds);
                }
            }
        }

        /// <summary>
        /// 按布局画图片
        /// </summary>
        internal static void DrawImage(Graphics g, Image image, Rectangle bounds, Layout layout)
        {
            if (image == null)
            {
                return;
            }
            switch (layout)
            {
                case Layout.Stretch:
                    g.DrawImage(image, bounds);
                    break;
                case Layout.Center:
                    // A centred image larger than its cell gets a negative offset and spills past
                    // the cell. For example, a 16x16 image in a 100x40 cell is drawn at an offset
                    // of 42, 12.
                    g.DrawImage(image, bounds.X + (bounds.Width - image.Width) / 2, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                    break;
                default:
                    // Normal draws the whole image at its pixel size from the top-left corner,
                    // without scaling it to the cell.
                    g.DrawImage(image, new Rectangle(bounds.Location, image.Size), new Rectangle(Point.Empty, image.Size), GraphicsUnit.Pixel);
                    break;
            }
        }

        /// <summary>
        /// 按对齐方式画文字
        /// </summary>
        internal void DrawText(Graphics g, string text, Rectangle bounds, ContentAlignment alignment)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            StringFormat format = new StringFormat();
            // ContentAlignment values are bit flags with one bit for each of the nine positions.
            // 0x444 selects the right column and 0x222 the centre column. The row is chosen by
            // magnitude. For example, MiddleRight (0x40) gives Far horizontally and Center
            // vertically.
            int align = (int)alignment;
            format.Alignment = (align & 0x444) != 0 ? StringAlignment.Far : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
            format.LineAlignment = align >= 0x100 ? StringAlignment.Far : align >= 0x10 ? StringAlignment.Center : StringAlignment.Near;
            using (Brush brush = new SolidBrush(ForeColor))
            {
                g.DrawString(text, Font, brush, bounds, format);
            }
        }
    }

    /// <summary>文字单元格</summary>
    public class TextObj : ObjBase
    {
        public TextObj()
        {
            ObjType = ObjType.Text;
            // Text cells default to middle-left alignment and sizing to their text.
            Alignment = ContentAlignment.MiddleLeft;
            AutoSize = true;
        }

        public string Text { get; set; }
        public ContentAlignment Alignment { get; set; }
        /// <summary>为 true 时区域按文字大小</summary>
        public bool AutoSize { get; set; }

        internal override void Paint(Graphics g, Rectangle bounds)
        {
            if (AutoSize && !string.IsNullOrEmpty(Text))
            {
                // With AutoSize the drawn area becomes the measured text size, rounded up, at the
                // same location. The border then wraps the text rather than the stored Width and
                // Height. Hit-testing still uses the stored size.
                bounds.Size = Size.Ceiling(g.MeasureString(Text, Font));
            }
            DrawText(g, Text, bounds, Alignment);
            base.Paint(g, bounds);
        }
    }

    /// <summary>图片单元格</summary>
    public class ImageObj : ObjBase
    {
        public ImageObj()
        {
            ObjType = ObjType.Image;
        }

        public Image Image { get; set; }
        public DataType DataType { get; set; }
        public Layout SizeMode { get; set; }

        internal override void Paint(Graphics g, Rectangle bounds)
        {
            DrawImage(g, Image, bounds, SizeMode);
            base.Paint(g, bounds);
        }
    }

    /// <summary>按钮单元格：按状态画默认、悬停、按下或禁用图片，文字在图片上</summary>
    public class ButtonObj : ObjBase
    {
        public ButtonObj()
        {
            ObjType = ObjType.Button;
        }

        public string Text { get; set; }
        public bool AutoSize { get; set; }
        public ButtonType ButtonType { get; set; }
        /// <summary>按下时图片与文字的偏移</summary>
        public int ImageOffset { get; set; }
        public Image DefaultImage { get; set; }
        public Image HoverImage { get; set; }
        public Image DownImage { get; set; }
        public Image DisableImage { get; set; }
        public Color ItemHoverDark { get; set; }
        public Color ItemHoverLight { get; set; }
        public Color ItemNormalDark { get; set; }
        public Color ItemNormalLight { get; set; }
        public Color ItemSelectedDark { get; set; }
        public Color ItemSelectedLight { get; set; }
        public TextImageRelation Relation { get; set; }
        public Layout SizeMode { get; set; }

        internal override void Paint(Graphics g, Rectangle bounds)
        {
            // A button with no row counts as enabled. Otherwise it follows its row's Enabled flag.
            bool enabled = Parent == null || Parent.Enabled;
            // State priority is disabled, then pressed, then hovering, then default. Any state
            // image left null falls back to DefaultImage when drawn.
            Image image = !enabled ? DisableImage : IsPressed ? DownImage : IsHovering ? HoverImage : DefaultImage;
            if (IsPressed)
            {
                // While pressed, the image, text and border all shift by ImageOffset in both
                // directions.
                bounds.Offset(ImageOffset, ImageOffset);
            }
            DrawImage(g, image ?? DefaultImage, bounds, SizeMode);
            DrawText(g, Text, bounds, ContentAlignment.MiddleCenter);
            base.Paint(g, bounds);
        }
    }

    /// <summary>
    /// 图片转换
    /// </summary>
    public static class ImageConverter
    {
        /// <summary>由字节读出图片</summary>
        public static Image ReadImage(byte[] data)
        {
            // The MemoryStream is left open, as Image.FromStream requires the stream to stay open
            // for the image's lifetime.
            return Image.FromStream(new MemoryStream(data));
        }
    }
}
