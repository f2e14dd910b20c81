/*
 * Borderless popup, absent from the taskbar, whose client area takes its size and picture from a
 * bitmap. Magenta serves as both back colour and transparency key, so fully transparent pixels of
 * the bitmap become see-through holes. When AllowMove is set, dragging with the left button moves
 * the window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fitness.Design.Classic.Controls
{
    /// <summary>
    /// 无边框的提示窗：大小与背景取自 AlphaBackground（透明部分以透明色显示），AllowMove 时可用鼠标拖动
    /// </summary>
    public class FormShowPanel : Form
    {
        private Bitmap _alphaBackground;
        /// <summary>
        /// Client point of the last button press.
        /// </summary>
        private Point dragStart;

        public FormShowPanel()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Magenta;
            TransparencyKey = Color.Magenta;
            BackgroundImageLayout = ImageLayout.None;
        }

        /// <summary>是否可以拖动</summary>
        public bool AllowMove { get; set; }

        /// <summary>背景图片，窗体大小随之改变</summary>
        public Bitmap AlphaBackground
        {
            get { return _alphaBackground; }
            set
            {
                _alphaBackground = value;
                BackgroundImage = value;
                if (value != null)
                {
                    // Setting null removes the image but keeps the current size.
                    ClientSize = value.Size;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            dragStart = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (AllowMove && e.Button == MouseButtons.Left)
            {
                // Shifts the window by the distance the cursor has moved from the press point,
                // e.g. pressed at (10,10) and now at (15,12) moves it 5 right and 2 down; the
                // cursor then sits at (10,10) in client coordinates again, so dragStart stays
                // valid.
                Location = new Point(Left + e.X - dragStart.X, Top + e.Y - dragStart.Y);
            }
            base.OnMouseMove(e);
        }
    }
}
