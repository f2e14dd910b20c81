/*
 * Base for owner-drawn buttons that pick one of four images from the mouse and enabled state. The
 * mouse and state overrides only update IsHover and IsDown and repaint. Drawing is left to
 * subclasses, which use CurrentImage and DrawText and can widen IsUsable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Framework.UI.WinForm.Controls
{
    /// <summary>
    /// 四态图片按钮的基类：正常、悬停、按下、禁用各一张图片
    /// </summary>
    public abstract class ImageButtonBase : Control
    {
        private Image _image, _hoverImage, _downImage, _disableImage;

        protected ImageButtonBase()
        {
            // UserPaint with double buffering gives flicker-free custom drawing.
            // SupportsTransparentBackColor must be set before BackColor can be Color.Transparent,
            // which Control otherwise rejects.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        /// <summary>正常时的图片</summary>
        public Image Image { get { return _image; } set { _image = value; Invalidate(); } }
        /// <summary>鼠标悬停时的图片</summary>
        public Image HoverImage { get { return _hoverImage; } set { _hoverImage = value; Invalidate(); } }
        /// <summary>按下时的图片</summary>
        public Image DownImage { get { return _downImage; } set { _downImage = value; Invalidate(); } }
        /// <summary>禁用时的图片</summary>
        public Image DisableImage { get { return _disableImage; } set { _disableImage = value; Invalidate(); } }

        /// <summary>鼠标是否在按钮上</summary>
        protected bool IsHover { get; private set; }
        /// <summary>鼠标是否按下</summary>
        protected bool IsDown { get; private set; }

        /// <summary>是否可用（不可用时显示禁用图片）</summary>
        protected virtual bool IsUsable
        {
            get { return Enabled; }
        }

        /// <summary>
        /// 当前状态的图片；缺少某状态的图片时用正常图片
        /// </summary>
        protected virtual Image CurrentImage
        {
            get
            {
                // Priority is disabled, then pressed, then hover. A missing image for the chosen
                // state, and the plain state itself, fall back to Image.
                Image image = !IsUsable ? _disableImage : IsDown ? _downImage : IsHover ? _hoverImage : null;
                return image ?? _image;
            }
        }

        protected override void OnMouseEnter(EventArgs e) { IsHover = true; Invalidate(); base.OnMouseEnter(e); }
        /// <summary>
        /// Leaving also clears the pressed state, so dragging off the button drops the pressed
        /// image.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e) { IsHover = IsDown = false; Invalidate(); base.OnMouseLeave(e); }
        /// <summary>
        /// Only the left mouse button shows the pressed image.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) { IsDown = true; Invalidate(); } base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { IsDown = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }
        protected override void OnTextChanged(EventArgs e) { Invalidate(); base.OnTextChanged(e); }

        /// <summary>
        /// 在 bounds 中居中画文字
        /// </summary>
        protected void DrawText(Graphics g, Rectangle bounds)
        {
            if (!string.IsNullOrEmpty(Text))
            {
                // Text is grayed when the button is unusable, and it is centered and wrapped
                // within the same bounds as the image.
                TextRenderer.DrawText(g, Text, Font, bounds, IsUsable ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }
    }
}
