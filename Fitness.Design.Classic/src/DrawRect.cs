/*
 * Paints a rounded rectangle as three gradient pieces along its longer side: two square end caps
 * and a stretched middle band. The public DrawGradientRect works out the piece rectangles and
 * stores the middle fill area in tmpCenterRect and the band ratio in Pos. It then calls the
 * private overload once per piece. That overload reads both fields through GetDrawRect, so it only
 * works after the public method has set them. Each piece is filled through a GetFilletRect path.
 * The PathGradientBrush covers the whole piece, while the filled path may be trimmed and have
 * square corners where pieces meet.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Direction = Fitness.IDesign.DirectionType;
using DrawType = Fitness.IDesign.LayoutSytle;

namespace Fitness.Design.Classic
{
    public class DrawRect
    {
        /// <summary>
        /// Corner radius used by every piece. DrawGradientRect with an explicit size overwrites it,
        /// so later calls without a size reuse the last one.
        /// </summary>
        public float _filletSize = 10f;
        /// <summary>
        /// 圆角大小
        /// </summary>
        public float FilletSize
        {
            get { return _filletSize; }
            set { _filletSize = value; }
        }

        /// <summary>
        /// Gradient colors, paired index by index with Positions. In a PathGradientBrush, position
        /// 0 is the path edge and 1 the center point, so the first entry colors the border and the
        /// last colors the middle.
        /// </summary>
        private Color[] _colors = new Color[] 
        {
            Color.FromArgb(120,255,255,255),
            Color.FromArgb(120,247,190,247),
            Color.FromArgb(255,249,195,247),
            Color.FromArgb(255,249,238,247),
            Color.FromArgb(255,249,238,247)
        };
        /// <summary>
        /// 填充颜色
        /// </summary>
        public Color[] Colors
        {
            get { return _colors; }
            set { _colors = value; }
        }

        /// <summary>
        /// Blend stops, which InterpolationColors needs to start at 0 and end at 1. The
        /// second-to-last entry (0.15 by default) becomes Pos and sets how far the end caps are
        /// trimmed.
        /// </summary>
        private float[] _positions = new float[]
        {
            0f,
            0.01f,
            0.02f,
            0.15f,
            1f
        };
        /// <summary>
        /// 渐变比例
        /// </summary>
        public float[] Positions
        {
            get { return _positions; }
            set { _positions = value; }
        }

        /// <summary>
        /// Middle fill area, written by the public DrawGradientRect and read by GetDrawRect for the
        /// Center piece.
        /// </summary>
        private RectangleF tmpCenterRect;

        /// <summary>
        /// Second-to-last position, refreshed on each draw and used to size the cap trims and the
        /// middle band.
        /// </summary>
        private float Pos;

        #region 绘图方法
        public void DrawGradientRect(Graphics g, RectangleF rect)
        {
            DrawGradientRect(g, rect, this.FilletSize);
        }

        public void DrawGradientRect(Graphics g, RectangleF rect, float filletSize)
        {
            // Nothing is drawn for a zero-sized rect, fewer than two stops, or color and position
            // arrays of different lengths.
            if (rect.Width == 0 || rect.Height == 0)
                return;

            if (this.Positions.Length < 2)
                return;

            if (this.Positions.Length != this.Colors.Length)
                return;

            // Stored so the private overload, which reads FilletSize rather than a parameter, uses
            // this radius.
            this.FilletSize = filletSize;
            this.Pos = this.Positions[this.Positions.Length - 2];


            float X = rect.X;
            float Y = rect.Y;
            float W = rect.Width;
            float H = rect.Height;

            RectangleF tmpNearRect;
            RectangleF tmpFarRect;
            RectangleF tmpCenterGradientRect;
            Direction direction;

            // Worked example with Pos 0.15 and rect (0,0,100,20): the caps are (0,0,20,20) and
            // (80,0,20,20). diffNear = 20 - 3 = 17 and centerdiff = 100 - 34 + 1 = 67, so the
            // middle fill is (16.5,0,67,20). With diffCenter = 10.05, its brush area is
            // (6.95,0,87.1,20). The +1 and the 0.5 shift make the middle overlap each trimmed cap
            // by half a unit.
            if (W > H)
            {
                tmpNearRect = new RectangleF(X, Y, H, H);
                tmpFarRect = new RectangleF(X + W - H , Y, H, H);

                float diffNear = rect.Height - rect.Height * this.Pos;
                float centerdiff = W - 2 * diffNear+1;
                float diffCenter = centerdiff * this.Pos;

                tmpCenterRect = new RectangleF(X + diffNear-0.5f, Y, centerdiff, H);
                tmpCenterGradientRect = new RectangleF(X + diffNear - diffCenter, Y, centerdiff + diffCenter * 2, H);

                direction = Direction.Horizontal;
            }
            else
            {
                // When the height is not smaller than the width, including a square, the same
                // arithmetic runs along Y, with W-by-W caps at the top and bottom.
                tmpNearRect = new RectangleF(X, Y, W, W);
                tmpFarRect = new RectangleF(X, Y + H - W, W, W);

                float diffNear = rect.Width - rect.Width * this.Pos;
                float centerdiff = H - 2 * diffNear+1;
                float diffCenter = centerdiff * this.Pos;

                tmpCenterRect = new RectangleF(X, Y + diffNear - 0.5f , W,centerdiff);
                tmpCenterGradientRect = new RectangleF(X, Y + diffNear - diffCenter, W , centerdiff + diffCenter * 2);

                direction = Direction.Vertical;
            }

            // The middle is painted first, so the caps drawn after it cover the half-unit
            // overlaps.
            DrawGradientRect(g, tmpCenterGradientRect, DrawType.Center, direction);
            DrawGradientRect(g, tmpNearRect, DrawType.Near, direction);
            DrawGradientRect(g, tmpFarRect, DrawType.Far, direction);
        }

        /// <summary>
        /// Paints one piece. The brush outline is the full piece rect with the radii chosen by
        /// GetDrawRect, but only the trimmed rect GetDrawRect returns is filled, so the gradient
        /// keeps the shape of the whole piece.
        /// </summary>
        private void DrawGradientRect(Graphics g, RectangleF rect, DrawType type, Direction direction)
        {
            if (rect.Width == 0 || rect.Height == 0)
                return;

            // All four corners start rounded. GetDrawRect zeroes the ones that touch a
            // neighbouring piece before both paths are built.
            float fillet1 = this.FilletSize;
            float fillet2 = this.FilletSize;
            float fillet3 = this.FilletSize;
            float fillet4 = this.FilletSize;


            RectangleF tmpRect = GetDrawRect(rect, type, direction,
                                            ref fillet1, ref fillet2, ref fillet3, ref fillet4);

            PathGradientBrush pgb = new PathGradientBrush(GetFilletRect(rect, fillet1, fillet2,
                                                                            fillet3, fillet4));

            // Colors and Positions are handed over as they are, so the brush's stop rules apply to
            // whatever callers assigned.
            pgb.InterpolationColors = new ColorBlend() { Colors = Colors, Positions = Positions };
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.FillPath(pgb, GetFilletRect(tmpRect, fillet1, fillet2, fillet3, fillet4));
        }

        /// <summary>
        /// Returns the part of a piece to fill and sets its radii by ref: r1 top-left, r2
        /// top-right, r3 bottom-right, r4 bottom-left, as GetFilletRect draws them. Center returns
        /// tmpCenterRect with no rounding. Near cuts Pos times the cap side off its inner edge and
        /// squares those corners, and Far does the mirror image. With side 20 and Pos 0.15, Near
        /// (0,0,20,20) becomes (0,0,17,20).
        /// </summary>
        private RectangleF GetDrawRect(RectangleF rect, DrawType type, Direction direction,
                                 ref float r1, ref float r2, ref float r3, ref float r4)
        {
            RectangleF tmpRect = rect;

            float offset = 0f;
            switch (direction)
            {
                case Direction.Horizontal:
                    switch (type)
                    {
                        case DrawType.Center:
                            tmpRect = tmpCenterRect;
                            r1 = 0f;
                            r2 = 0f;
                            r3 = 0f;
                            r4 = 0f;                    
                            break;

                        case DrawType.Near:
                            offset = rect.Height * this.Pos;
                            tmpRect = new RectangleF(rect.X, rect.Y,
                                                    rect.Width - offset, rect.Height);
                            r2 = 0f;
                            r3 = 0f;
                            break;
                        case DrawType.Far:
                            offset = rect.Height * this.Pos;
                            tmpRect = new RectangleF(rect.X + offset, rect.Y,
                                                    rect.Width - offset , rect.Height);
                            r1 = 0f;
                            r4 = 0f;
                            break;
                        // Any other piece type returns the rect unchanged and keeps all four
                        // radii.
                        default:
                            break;
                    }
                    break;
                case Direction.Vertical:
                    switch (type)
                    {
                        case DrawType.Center:
                            tmpRect = tmpCenterRect;
                            r1 = 0f;
                            r2 = 0f;
                            r3 = 0f;
                            r4 = 0f;                            
                            break;
                        case DrawType.Near:
                            offset = rect.Width * this.Pos;
                            tmpRect = new RectangleF(rect.X, rect.Y,
                                                    rect.Width, rect.Height - offset);

                            r3 = 0f;
                            r4 = 0f;
                            break;
                        case DrawType.Far:
                            offset = rect.Width * this.Pos;
                            tmpRect = new RectangleF(rect.X, rect.Y + offset,
                                                    rect.Width , rect.Height - offset);
                            r1 = 0f;
                            r2 = 0f;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            return tmpRect;
        }

        /// <summary>
        /// Builds the outline clockwise from the top-left. Each corner is a Bezier whose two inner
        /// control points sit on the corner point itself. Radii are first capped at half the
        /// shorter side, so 10 on a 100x12 rect becomes 6 and the straight edges never run
        /// backwards. The figure is not explicitly closed; filling closes it implicitly.
        /// </summary>
        public GraphicsPath GetFilletRect(RectangleF rect, float fillet1, float fillet2, float fillet3,float fillet4)
        {
            if (rect.Width > rect.Height)
            {
                fillet1 = (fillet1 > rect.Height / 2) ? rect.Height / 2 : fillet1;
                fillet2 = (fillet2 > rect.Height / 2) ? rect.Height / 2 : fillet2;
                fillet3 = (fillet3 > rect.Height / 2) ? rect.Height / 2 : fillet3;
                fillet4 = (fillet4 > rect.Height / 2) ? rect.Height / 2 : fillet4;
            }
            else
            {
                fillet1 = (fillet1 > rect.Width / 2) ? rect.Width / 2 : fillet1;
                fillet2 = (fillet2 > rect.Width / 2) ? rect.Width / 2 : fillet2;
                fillet3 = (fillet3 > rect.Width / 2) ? rect.Width / 2 : fillet3;
                fillet4 = (fillet4 > rect.Width / 2) ? rect.Width / 2 : fillet4;
            }


            float X = rect.X;
            float Y = rect.Y;
            float W = rect.Width;
            float H = rect.Height;
            GraphicsPath gp = new GraphicsPath();

            gp.AddBezier(X, Y + fillet1, X, Y, X + fillet1, Y, X + fillet1, Y);           //左上圆弧
            gp.AddLine(X + fillet1, Y, X + W - fillet2, Y);                               //上直线
            gp.AddBezier(X + W - fillet2, Y, X + W, Y, X + W, Y + fillet2, X + W, Y + fillet2);      //右上圆弧
            gp.AddLine(X + W, Y + fillet2, X + W, Y + H - fillet3);                           //右直线
            gp.AddBezier(X + W, Y + H - fillet3, X + W, Y + H, X + W - fillet3, Y + H, X + W - fillet3, Y + H);     //右下圆弧
            gp.AddLine(X + W - fillet3, Y + H, X + fillet4, Y + H);                          //下直线
            gp.AddBezier(X + fillet4, Y + H, X, Y + H, X, Y + H - fillet4, X, Y + H - fillet4);          //左下圆弧
            gp.AddLine(X, Y + H - fillet4, X, Y + fillet1);                           //左直线            

            return gp;
        }
        /// <summary>
        /// Shorthand for four equal radii.
        /// </summary>
        public GraphicsPath GetFilletRect(RectangleF rect, float filletSize)
        {
            return GetFilletRect(rect, filletSize, filletSize, filletSize, filletSize);
        }

        #endregion
    }
}
