/*
 * Owner-draws a combo box whose entries are ComboBoxExItem objects, each with its own text, font,
 * colour, alignment, image and height. The public Items property returns a separate collection.
 * Its add, remove and clear events are copied into the base list so the native control has entries
 * to measure and draw. The measure and draw steps then look up the matching ComboBoxExItem by the
 * same index in the separate collection. OnMeasureItem picks each row's height, and OnDrawItem
 * paints the image at the top-left of the row and the text with a StringFormat built from the
 * item's ContentAlignment.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Fitness.Design.Classic.Controls
{
    /// <summary>
    /// 自绘的带图标ComboBox
    /// </summary>
    [Description("下拉框")]
    [ComVisible(true)]
    [ToolboxItemFilter("melroZo.Controls")]
    [ToolboxBitmap(typeof(ComboBoxEx))]
    [DefaultProperty("Items")]
    [ToolboxItem(true)]
    public class ComboBoxEx : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Scratch flags set inside OnDrawItem for the item being painted; they carry nothing from
        /// one item to the next.
        /// </summary>
        private bool ShowImage = true;
        private bool ShowText;
        private readonly ComboBoxExItemCollection _items;
        /// <summary>
        /// Bit masks that group the ContentAlignment values by column or row; ANDing an alignment
        /// with a mask tells whether it lies in that column or row.
        /// </summary>
        private static readonly ContentAlignment anyRight = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
        private static readonly ContentAlignment anyCenter = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
        private static readonly ContentAlignment anyBottom = ContentAlignment.BottomRight | ContentAlignment.BottomCenter | ContentAlignment.BottomLeft;
        private static readonly ContentAlignment anyMiddle = ContentAlignment.MiddleRight | ContentAlignment.MiddleCenter | ContentAlignment.MiddleLeft;
        /// <summary>
        /// ImageComboBox.
        /// </summary>
        public ComboBoxEx()
        {
            // OwnerDrawVariable makes the control call OnMeasureItem for each entry and OnDrawItem
            // for painting, so rows can differ in height.
            DrawMode = DrawMode.OwnerDrawVariable;
            // Sets this class's own ItemHeight property, which hides the base one; it is the
            // fallback height OnMeasureItem uses for items whose Height is 0.
            ItemHeight = 10;
            _items = new ComboBoxExItemCollection();
            // These subscriptions keep base.Items in step with _items; without them the native
            // list stays empty and has no entries to draw.
            _items.ItemAddedEvent += _items_ItemAddedEvent;
            _items.ItemRemovedEvent += _items_ItemRemovedEvent;
            _items.ClearedHandlerEvent += _items_ClearedHandlerEvent;
        }

        /// <summary>
        /// 当Items列表清空时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _items_ClearedHandlerEvent(object sender, System.EventArgs e)
        {
            base.Items.Clear();
        }

        /// <summary>
        /// 当删除Items列表项时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _items_ItemRemovedEvent(object sender, ItemAddedArgs e)
        {
            // Removal goes by the item object, so base.Items drops the entry that matches
            // e.Current.
            base.Items.Remove(e.Current);
        }

        /// <summary>
        /// 在添加项时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void _items_ItemAddedEvent(object sender, ItemAddedArgs e)
        {
            base.Items.Add(e.Current);
        }

        /// <summary>
        /// ComboBox项目绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // A negative index arrives when there is no item to paint; then only the background
            // and the base handler run.
            if (e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }
            // The flags are reset to their starting values before each item is drawn.
            ShowImage = true;
            ShowText = false;
            switch (Items[e.Index].Style)
            {
                case ItemShowSytle.Text:
                    ShowText = true;
                    break;
                case ItemShowSytle.Image:
                    ShowImage = true;
                    break;
                case ItemShowSytle.TextAndImage:
                    ShowText = true;
                    ShowImage = true;
                    break;
            }

            // The image is drawn at its natural size from the row's top-left corner and is not
            // scaled to fit the bounds.
            if (ShowImage && Items[e.Index].Image != null)
            {
                e.Graphics.DrawImage(
                    Items[e.Index].Image,
                    new RectangleF(e.Bounds.X, e.Bounds.Y, Items[e.Index].Image.Width,
                                   Items[e.Index].Image.Height));
            }
            if (ShowText)
            {
                using (Brush b = new SolidBrush(Items[e.Index].ForeColor))
                {
                    // The text is laid out over the whole row bounds, so it can share space with
                    // the image; its placement comes from the item's ContentAlignment.
                    e.Graphics.DrawString(
                        Items[e.Index].Text,
                        Items[e.Index].Font,
                        b,
                        e.Bounds,
                        GetStringFormat(Items[e.Index].TextAlignment));
                }
            }
            e.DrawFocusRectangle();

            base.OnDrawItem(e);
        }

        /// <summary>
        /// 计算项目的大小
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // Example: an item whose ImagePath loaded a 32 px high image has Height 32 and gets a
            // 32 px row, while an item with Height 0 gets ItemHeight, which is 10 unless changed.
            if (Items[e.Index].Height != 0)
            {
                e.ItemHeight = Items[e.Index].Height;
            }
            else
            {
                e.ItemHeight = ItemHeight;
            }
            // Items without an image leave the width alone. The drop-down width ends
            // up as the width of whichever item with an image was measured last.
            if (Items[e.Index].Image != null)
            {
                e.ItemWidth = Items[e.Index].Image.Width;
                DropDownWidth = e.ItemWidth;
            }
            base.OnMeasureItem(e);
        }

        /// <summary>
        /// 获取一个对象，该对象表示该 ComboBoxEx 中所包含项的集合。
        /// </summary>
        /// <value>一个 ComboBoxExItem 对象，用于表示该 ComboBoxEx 中所包含项的集合。</value>
        [Description("获取一个对象，该对象表示该 ComboBoxEx 中所包含项的集合!")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("绘制属性")]
        [DefaultValue(null)]
        [Browsable(true)]
        public new ComboBoxExItemCollection Items
        {
            // Returns the separate collection rather than base.Items, so items added through this
            // property go through the copying events.
            get { return _items; }
        }

        /// <summary>
        /// 获取或设置下拉项宽度
        /// </summary>
        [DefaultValue(100)]
        [Browsable(true)]
        [Category("绘制属性")]
        [Description("下拉项宽度!")]
        public int ItemWidth { get; set; }

        /// <summary>
        /// 获取或设置下拉项高度
        /// </summary>
        [Category("绘制属性")]
        [DefaultValue(10)]
        [Description("下拉项高度!")]
        [Browsable(true)]
        public int ItemHeight { get; set; }
        /// <summary>
        /// Return a StringFormat object appropriate for the specified alignment
        /// </summary>
        /// <param name="align"></param>
        /// <returns></returns>
        private StringFormat GetStringFormat(ContentAlignment align)
        {
            // Horizontal and vertical alignment are worked out separately from the same
            // ContentAlignment value.
            return new StringFormat
            {
                Alignment = TranslateAlignment(align),
                LineAlignment = TranslateLineAlignment(align)
            };
        }
        /// <summary>
        /// Translate ContentAlignment into StringAlignment for horizontal alignment
        /// </summary>
        /// <param name="align"></param>
        /// <returns></returns>
        private StringAlignment TranslateAlignment(ContentAlignment align)
        {
            // Example: MiddleRight matches anyRight and gives Far here, and matches anyMiddle in
            // TranslateLineAlignment and gives Center there; TopLeft matches no mask and gives
            // Near both ways.
            if ((align & anyRight) != 0)
                return StringAlignment.Far;
            if ((align & anyCenter) != 0)
                return StringAlignment.Center;
            return StringAlignment.Near;
        }

        /// <summary>
        /// Translate ContentAlignment into StringAlignment for vertical alignment
        /// </summary>
        /// <param name="align"></param>
        /// <returns></returns>
        private StringAlignment TranslateLineAlignment(ContentAlignment align)
        {
            if ((align & anyBottom) != 0)
                return StringAlignment.Far;
            if ((align & anyMiddle) != 0)
                return StringAlignment.Center;
            return StringAlignment.Near;
        }

    }
}
