/*
 * Animates an image button by shrinking its image with an inset. A WinForms timer steps the inset
 * one pixel per tick toward 0 (full size) on hover, and back toward InitSize on leave. The mouse
 * handlers set the direction and start the timer through Animate. timer_Tick moves and clamps the
 * inset and stops at either end, unless AutoAnimations flips the direction. OnPaint applies
 * margin, inset and press offset before drawing the base class's current image and text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Framework.UI.WinForm.Controls
{
    /// <summary>
    /// 动态图片按钮：平时图片四边缩进 InitSize，鼠标悬停时逐步放大到满尺寸（每 AnimationsSpeed 毫秒一步），
    /// AutoAnimations 时不停缩放；按下时图片偏移 SelectedOffsetValue；IsEnabled 为 false 时画禁用图片且不响应点击
    /// </summary>
    public class DynamicButton : ImageButtonBase
    {
        private readonly Timer timer = new Timer();
        /// <summary>
        /// Current shrink on each side in pixels, kept between 0 and InitSize.
        /// </summary>
        private int inset;
        private bool growing;
        private bool _isEnabled = true;
        private int _initSize;

        public DynamicButton()
        {
            margin = new Margin();
            AnimationsSpeed = 40;
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>动画每步的间隔（毫秒）</summary>
        public int AnimationsSpeed { get; set; }

        /// <summary>是否不停地缩放</summary>
        public bool AutoAnimations { get; set; }

        /// <summary>平时图片四边缩进的像素</summary>
        public int InitSize
        {
            get { return _initSize; }
            set { _initSize = value; inset = value; Invalidate(); }
        }

        /// <summary>按下时图片的偏移</summary>
        public int SelectedOffsetValue { get; set; }

        /// <summary>图片的边距</summary>
        public Margin margin { get; set; }

        /// <summary>是否可用</summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; Cursor = value ? Cursors.Hand : Cursors.Default; RefreshStyle(); }
        }

        protected override bool IsUsable
        {
            get { return Enabled && _isEnabled; }
        }

        /// <summary>重画</summary>
        public void RefreshStyle()
        {
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            if (IsUsable)
            {
                base.OnClick(e);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            growing = true;
            Animate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            growing = false;
            Animate();
            base.OnMouseLeave(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (AutoAnimations && Visible)
            {
                Animate();
            }
            base.OnVisibleChanged(e);
        }

        private void Animate()
        {
            timer.Interval = Math.Max(1, AnimationsSpeed);
            // No animation runs when the button is unusable or InitSize is 0, since there is
            // nothing to shrink.
            timer.Enabled = IsUsable && InitSize > 0;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // With InitSize 4 and AnimationsSpeed 40, hovering reaches full size after 4 ticks,
            // about 160 ms.
            inset += growing ? -1 : 1;
            if (inset <= 0 || inset >= InitSize)
            {
                inset = Math.Max(0, Math.Min(InitSize, inset));
                if (AutoAnimations)
                {
                    // Reaching InitSize turns growing on and reaching 0 turns it off, so the image
                    // pulses without end.
                    growing = inset >= InitSize;
                }
                else
                {
                    timer.Enabled = false;
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = margin.Inside(ClientRectangle);
            // Negative inflation shrinks every side, so width and height each lose 2 × inset.
            bounds.Inflate(-inset, -inset);
            if (IsDown && IsUsable)
            {
                bounds.Offset(SelectedOffsetValue, SelectedOffsetValue);
            }
            Image image = CurrentImage;
            // A margin or inset larger than the control gives an empty or negative rectangle,
            // which is skipped instead of drawn.
            if (image != null && bounds.Width > 0 && bounds.Height > 0)
            {
                e.Graphics.DrawImage(image, bounds);
            }
            DrawText(e.Graphics, bounds);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
