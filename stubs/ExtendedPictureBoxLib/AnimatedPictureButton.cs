// Stand-in for the third-party library ExtendedPictureBoxLib (not served by any registry): only the
// members that 009's UserListView uses. The button draws its image and text in the state of the
// moment: StartState normally, EndState while the mouse is over it, PushedState while pressed
// (for the properties named in PushedProperties). Rotations and text halos are not drawn.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ExtendedPictureBoxLib
{
    /// <summary>Properties of a PictureBoxState that the pushed state overrides.</summary>
    [Flags]
    public enum PictureBoxStateProperties
    {
        None = 0,
        AlphaValue = 1,
        ZoomFactorValue = 2,
        ShadowOffsetValue = 4,
        RotationAngleValue = 8,
        BackColorValue = 16,
        BackColor2Value = 32,
        ForeColorValue = 64,
        TextHaloColorValue = 128,
        TextHaloWidthValue = 256,
        TextZoomFactorValue = 512,
        ImageOffsetValue = 1024,
        ExtraRotationAngleValue = 2048
    }

    /// <summary>How the shadow of the image is drawn.</summary>
    public enum ShadowMode
    {
        None,
        DistributedShadow
    }

    /// <summary>The look of the button in one state.</summary>
    public struct PictureBoxState
    {
        public PictureBoxState(byte alpha, float rotationAngle, float zoom, float extraImageRotationAngle, float backColorGradientRotationAngle,
            Color backColor, Color backColor2, Color foreColor, Color textHaloColor, float textHaloWidth, float textRotationAngle, float textZoom,
            Point shadowOffset, Point imageOffset, Point textOffset)
            : this()
        {
            Alpha = alpha;
            RotationAngle = rotationAngle;
            Zoom = zoom;
            ExtraImageRotationAngle = extraImageRotationAngle;
            BackColorGradientRotationAngle = backColorGradientRotationAngle;
            BackColor = backColor;
            BackColor2 = backColor2;
            ForeColor = foreColor;
            TextHaloColor = textHaloColor;
            TextHaloWidth = textHaloWidth;
            TextRotationAngle = textRotationAngle;
            TextZoom = textZoom;
            ShadowOffset = shadowOffset;
            ImageOffset = imageOffset;
            TextOffset = textOffset;
        }

        /// <summary>Opacity of the image, 0-255.</summary>
        public byte Alpha { get; set; }
        public float RotationAngle { get; set; }
        /// <summary>Image size in percent of the button.</summary>
        public float Zoom { get; set; }
        public float ExtraImageRotationAngle { get; set; }
        public float BackColorGradientRotationAngle { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color TextHaloColor { get; set; }
        public float TextHaloWidth { get; set; }
        public float TextRotationAngle { get; set; }
        /// <summary>Text size in percent of the font.</summary>
        public float TextZoom { get; set; }
        public Point ShadowOffset { get; set; }
        public Point ImageOffset { get; set; }
        public Point TextOffset { get; set; }
    }

    /// <summary>A picture button whose look follows the mouse.</summary>
    public class AnimatedPictureButton : Control
    {
        private bool hover, pushed;
        private Image _image;

        public AnimatedPictureButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            TextAlign = ContentAlignment.BottomCenter;
            StartState = new PictureBoxState(255, 0, 100, 0, 0, Color.Transparent, Color.Transparent, SystemColors.ControlText, Color.Empty, 0, 0, 100, Point.Empty, Point.Empty, Point.Empty);
            EndState = StartState;
            PushedState = StartState;
        }

        public ButtonBorderStyle BorderStyle { get; set; }
        public PictureBoxState StartState { get; set; }
        public PictureBoxState EndState { get; set; }
        public PictureBoxState PushedState { get; set; }
        public PictureBoxStateProperties PushedProperties { get; set; }
        public ShadowMode ShadowMode { get; set; }
        public ContentAlignment TextAlign { get; set; }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        private PictureBoxState CurrentState
        {
            get
            {
                if (!Enabled || !hover)
                {
                    return StartState;
                }
                if (!pushed)
                {
                    return EndState;
                }
                PictureBoxState s = EndState, p = PushedState;
                PictureBoxStateProperties use = PushedProperties;
                if ((use & PictureBoxStateProperties.AlphaValue) != 0) s.Alpha = p.Alpha;
                if ((use & PictureBoxStateProperties.ZoomFactorValue) != 0) s.Zoom = p.Zoom;
                if ((use & PictureBoxStateProperties.ShadowOffsetValue) != 0) s.ShadowOffset = p.ShadowOffset;
                if ((use & PictureBoxStateProperties.BackColorValue) != 0) s.BackColor = p.BackColor;
                if ((use & PictureBoxStateProperties.BackColor2Value) != 0) s.BackColor2 = p.BackColor2;
                if ((use & PictureBoxStateProperties.ForeColorValue) != 0) s.ForeColor = p.ForeColor;
                if ((use & PictureBoxStateProperties.TextZoomFactorValue) != 0) s.TextZoom = p.TextZoom;
                if ((use & PictureBoxStateProperties.ImageOffsetValue) != 0) s.ImageOffset = p.ImageOffset;
                return s;
            }
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = pushed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pushed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pushed = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }
        protected override void OnTextChanged(EventArgs e) { Invalidate(); base.OnTextChanged(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PictureBoxState s = CurrentState;
            Rectangle client = ClientRectangle;
            if (client.Width <= 0 || client.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush back = new LinearGradientBrush(client, s.BackColor, s.BackColor2, s.BackColorGradientRotationAngle))
            {
                e.Graphics.FillRectangle(back, client);
            }
            if (_image != null)
            {
                float zoom = Math.Max(0, s.Zoom) / 100f;
                float scale = Math.Min(client.Width * zoom / _image.Width, client.Height * zoom / _image.Height);
                int w = (int)(_image.Width * scale), h = (int)(_image.Height * scale);
                Rectangle rect = new Rectangle((client.Width - w) / 2 + s.ImageOffset.X, (client.Height - h) / 2 + s.ImageOffset.Y, w, h);
                if (ShadowMode != ShadowMode.None && (s.ShadowOffset.X != 0 || s.ShadowOffset.Y != 0))
                {
                    using (Brush shadow = new SolidBrush(Color.FromArgb(60, Color.Black)))
                    {
                        e.Graphics.FillRectangle(shadow, new Rectangle(rect.X + s.ShadowOffset.X, rect.Y + s.ShadowOffset.Y, w, h));
                    }
                }
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    attributes.SetColorMatrix(new ColorMatrix { Matrix33 = (Enabled ? s.Alpha : s.Alpha / 2) / 255f });
                    e.Graphics.DrawImage(_image, rect, 0, 0, _image.Width, _image.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            if (!string.IsNullOrEmpty(Text))
            {
                using (Font font = new Font(Font.FontFamily, Math.Max(1f, Font.Size * s.TextZoom / 100f), Font.Style))
                using (Brush fore = new SolidBrush(Enabled ? s.ForeColor : SystemColors.GrayText))
                {
                    Rectangle rect = client;
                    rect.Offset(s.TextOffset);
                    int align = (int)TextAlign;
                    StringFormat format = new StringFormat
                    {
                        Alignment = (align & 0x444) != 0 ? StringAlignment.Far : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near,
                        LineAlignment = align >= 0x100 ? StringAlignment.Far : align >= 0x10 ? StringAlignment.Center : StringAlignment.Near
                    };
                    e.Graphics.DrawString(Text, font, fore, rect, format);
                }
            }
            if (BorderStyle != ButtonBorderStyle.None)
            {
                ControlPaint.DrawBorder(e.Graphics, client, ForeColor, BorderStyle);
            }
        }
    }
}
