/*
 * Holds one configurable panel image with a visibility flag and reports its dimensions, giving
 * zero or an empty size when the image is missing or hidden. Its type converter lets a property
 * grid expand it.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Fitness.IDesign
{
    /// <summary>
    /// 配置的面板图片
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LayoutImage
    {
        /// <summary>
        /// 初始化LayoutImage类
        /// </summary>
        public LayoutImage()
        {
            // Starts visible, so setting Image alone makes it count toward the sizes.
            this.Visible = true;
        }

        /// <summary>
        /// 面板图片
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// 面板图片是否可见
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 获取面板图片高度
        /// </summary>
        public Int32 Height
        {
            get
            {
                // For example, a 40-pixel-high image with Visible false yields 0, as does a null
                // image.
                return (Image != null && Visible) ? Image.Size.Height : 0;
            }
        }

        /// <summary>
        /// 获取面板图片宽度
        /// </summary>
        public Int32 Width
        {
            get
            {
                return (Image != null && Visible) ? Image.Size.Width : 0;
            }
        }

        /// <summary>
        /// 获取图片大小
        /// </summary>
        public Size Size
        {
            get
            {
                return (Image != null && Visible) ? Image.Size : Size.Empty;
            }
        }

        /// <summary>
        /// 返回对象的字符串值表示
        /// </summary>
        public override String ToString()
        {
            // Shows the text null when no image is set, instead of throwing.
            return this.Image != null ? this.Image.ToString() : "null";
        }
    }
}
