using System.Drawing;
using System.Windows.Forms;

namespace Framework.UI.WinForm.Controls
{
    /// <summary>
    /// 静态图片按钮：按状态画出图片（选中时画按下的图片），文字居中在图片上，可再画一张前景图片
    /// </summary>
    public class StaticButton : ImageButtonBase
    {
        private bool _selected;
        private Image _drawImage;

        public StaticButton()
        {
            Size = new Size(75, 23);
        }

        /// <summary>前景图片</summary>
        public Image FrontImage { get; set; }

        /// <summary>是否画前景图片</summary>
        public bool DrawFrontImage { get; set; }

        /// <summary>是否选中</summary>
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                SetDrawImage();
            }
        }

        protected override Image CurrentImage
        {
            get { return _selected && IsUsable ? (DownImage ?? HoverImage ?? Image) : base.CurrentImage; }
        }

        /// <summary>
        /// 按当前状态重新选定要画的图片并重画
        /// </summary>
        public void SetDrawImage()
        {
            _drawImage = CurrentImage;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _drawImage = CurrentImage;
            if (_drawImage != null)
            {
                e.Graphics.DrawImage(_drawImage, ClientRectangle);
            }
            if (DrawFrontImage && FrontImage != null)
            {
                e.Graphics.DrawImage(FrontImage, (Width - FrontImage.Width) / 2, (Height - FrontImage.Height) / 2, FrontImage.Width, FrontImage.Height);
            }
            DrawText(e.Graphics, ClientRectangle);
        }
    }
}
