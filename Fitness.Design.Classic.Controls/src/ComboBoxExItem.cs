/*
 * Holds how one ComboBoxEx entry looks: its text, font, colour, alignment, show style, an optional
 * image and a row height. The constructor fills in defaults. The image and height change only
 * through ImagePath, which loads the file and copies the image's height into Height for ComboBoxEx
 * to use when measuring rows.
 */
using System.ComponentModel;
using System.Drawing;

namespace Fitness.Design.Classic.Controls
{
    /// <summary>
    /// ComboBox项
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ComboBoxExItem
    {
        /// <summary>
        /// Backing field for ImagePath; it starts empty, so no image is loaded until a path is
        /// assigned.
        /// </summary>
        private string _ImagePath = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public ComboBoxExItem()
        {
            // Defaults to text and image drawn together, with centred black text in a 10 pt font.
            // Height stays 0, so the combo's own ItemHeight applies.
            Text = "ComboBoxExItem";
            Font = new Font("宋体", 10);
            ForeColor = Color.Black;
            TextAlignment = ContentAlignment.MiddleCenter;
            Style = ItemShowSytle.TextAndImage;
        }

        /// <summary>
        /// 获取或设置下拉项要显示的文本
        /// </summary>
        [Description("下拉项显示文本!")]
        [Category("绘制属性")]
        [Browsable(true)]
        [DefaultValue("")]
        public string Text { get; set; }

        /// <summary>
        /// 获取或设置下拉项显示文本的字体
        /// </summary>
        [Description("下拉项显示文本字体!")]
        [DefaultValue(typeof(Font), "宋体")]
        [Category("绘制属性")]
        [Browsable(true)]
        public Font Font { get; set; }

        /// <summary>
        /// 获取或设置下拉项前景色
        /// </summary>
        [Category("绘制属性")]
        [Description("下拉项显示文本字体!")]
        [Browsable(true)]
        [DefaultValue(typeof(SystemColors), "ControlText")]
        public Color ForeColor { get; set; }

        /// <summary>
        /// 获取或设置下拉项显示文本对齐方式
        /// </summary>
        [Category("绘制属性")]
        [DefaultValue(false)]
        [Description("下拉项显示文对齐方式!")]
        [Browsable(true)]
        public ContentAlignment TextAlignment { get; set; }

        /// <summary>
        /// 获取或设置下拉项显示方式
        /// </summary>
        [Browsable(true)]
        [Description("下载项显示方式!")]
        [DefaultValue(typeof(ItemShowSytle), "TextAndImage")]
        [Category("绘制属性")]
        public ItemShowSytle Style { get; set; }

        /// <summary>
        /// 获取或设置下拉项图片
        /// </summary>
        [Browsable(true)]
        [Description("下拉项图片!")]
        [DefaultValue(null)]
        [Category("绘制属性")]
        public Image Image { get; private set; }

        /// <summary>
        /// 获取或设置下拉项图片路径
        /// </summary>
        [Description("下拉项图片路径!")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(null)]
        [Category("绘制属性")]
        public string ImagePath
        {
            get { return _ImagePath; }
            set
            {
                _ImagePath = value;
                // A null or empty path is stored, but any earlier Image and Height are kept, so
                // clearing the path does not remove an image already loaded.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                // Image.FromFile throws on a missing or unreadable file, and by then the path
                // field has already been updated.
                Image = Image.FromFile(value);
                // Height follows the loaded image and overwrites any Height set before.
                Height = Image.Height;
            }
        }

        /// <summary>
        /// 获取或设置下拉项高度
        /// </summary>
        [Category("绘制属性")]
        [DefaultValue(0)]
        [Description("下拉项高度!")]
        [Browsable(true)]
        public int Height { get; set; }

        /// <summary>
        /// 重新写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Every item returns the same fixed string, so anything that shows items through
            // ToString instead of Text shows this value.
            return "ComboBoxExItem";
        }
    }
}
