/*
 * Renders a plan's progress as a 500×102 bitmap: a ruler from begin weight to target weight, a
 * marker at the current weight, a tip image above the marker, a background image and optional end
 * ellipses. Draw records ValueRect and ValueTipRect, and HitTest reads them, so mouse handling
 * matches whatever was drawn last. A host forwards mouse clicks and moves to OnMouseClick and
 * OnMouseMove, which map the point to a part and raise that part's click, enter or leave event.
 * CreateMilestone draws the current user's activation plan without the ends and saves it as PNG.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Fitness.Model;

namespace Fitness.Module.Plan
{
    /// <summary>
    /// 健康计划里程碑图：标尺从开始体重到目标体重，两端为开始和目标（左右脚），
    /// 当前体重处画当前值图片，其上为提示图片，背景为背景图片
    /// </summary>
    public class MilestoneImage
    {
        /// <summary>
        /// Click events come from OnMouseClick and enter/leave events from OnMouseMove; each
        /// handler gets this instance as sender and the forwarded MouseEventArgs.
        /// </summary>
        public event EventHandler RulerClick;
        public event EventHandler ValueClick;
        public event EventHandler ValueTipClick;
        public event EventHandler FootLeftClick;
        public event EventHandler FootRightClick;
        public event EventHandler RulerMouseEnter;
        public event EventHandler RulerMouseLeave;
        public event EventHandler ValueMouseEnter;
        public event EventHandler ValueMouseLeave;
        public event EventHandler ValueTipMouseEnter;
        public event EventHandler ValueTipMouseLeave;
        public event EventHandler FootLeftMouseEnter;
        public event EventHandler FootLeftMouseLeave;
        public event EventHandler FootRightMouseEnter;
        public event EventHandler FootRightMouseLeave;

        /// <summary>
        /// Part under the pointer at the last OnMouseMove. It starts at None, which has no handler,
        /// so the first move into a part raises only that part's enter event.
        /// </summary>
        private EventType hover = EventType.None;
        /// <summary>
        /// Set by each GetMilestoneDemo call and read by Draw and HitTest; when false the ends are
        /// neither drawn nor hit-tested.
        /// </summary>
        private bool showFeet = true;

        /// <summary>整个图的区域（与计划页 580×102 的图片框同高，居中后只有横向偏移）</summary>
        public Rectangle ChartRect { get { return new Rectangle(0, 0, 500, 102); } }

        /// <summary>标尺区域</summary>
        public RectangleF RulerRect { get { return new RectangleF(40, 68, 420, 10); } }

        /// <summary>当前值图片区域</summary>
        public RectangleF ValueRect { get; private set; }

        /// <summary>提示图片区域</summary>
        public RectangleF ValueTipRect { get; private set; }

        /// <summary>开始（左脚）区域</summary>
        public RectangleF FootLeftRect { get { return new RectangleF(RulerRect.Left - 30, RulerRect.Top - 5, 30, 20); } }

        /// <summary>目标（右脚）区域</summary>
        public RectangleF FootRightRect { get { return new RectangleF(RulerRect.Right, RulerRect.Top - 5, 30, 20); } }

        /// <summary>
        /// 计划的里程碑示意图
        /// </summary>
        public Image GetMilestoneDemo(HealthPlan plan, Color backColor)
        {
            // Shorthand that always draws the clickable ends.
            return GetMilestoneDemo(plan, true, backColor);
        }

        /// <summary>
        /// 计划的里程碑示意图；showFeet 为是否画出可点击修改的开始、目标体重两端
        /// </summary>
        public Image GetMilestoneDemo(HealthPlan plan, bool showFeet, Color backColor)
        {
            // Stored before drawing because Draw reads the field, and it stays in force for later
            // HitTest calls.
            this.showFeet = showFeet;
            // The returned bitmap is not disposed here, so the caller owns it; CreateMilestone
            // disposes it with using.
            Bitmap bmp = new Bitmap(ChartRect.Width, ChartRect.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Draw(g, plan, backColor);
            }
            return bmp;
        }

        /// <summary>
        /// 当前用户进行中的计划的里程碑图，保存到 CommonData.MilestonePath；没有进行中的计划时返回 false
        /// </summary>
        public bool CreateMilestone(Color backColor)
        {
            // When no plan comes back, false is returned before any file is touched, so an earlier
            // image at the path stays as it was.
            HealthPlan plan = BLL.HealthPlan.GetActivationPlan(CommonData.UserInfo.guid);
            if (plan == null)
            {
                return false;
            }
            string file = FullPath(CommonData.MilestonePath);
            // Creates the folder first so Save does not fail on a missing directory; the ends are
            // left out of the saved image.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (Image image = GetMilestoneDemo(plan, false, backColor))
            {
                image.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return true;
        }

        /// <summary>
        /// 程序目录下的相对路径转为完整路径
        /// </summary>
        internal static string FullPath(string relativePath)
        {
            // Backslashes in the stored relative path become the platform separator before it is
            // joined to the application folder; a null path would throw, so DrawImage checks for
            // null or empty first.
            return Path.Combine(Application.StartupPath, relativePath.Replace('\\', Path.DirectorySeparatorChar));
        }

        private void Draw(Graphics g, HealthPlan plan, Color backColor)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // An empty Color, such as default(Color), falls back to white.
            g.Clear(backColor.IsEmpty ? Color.White : backColor);
            // The background image stretches over the whole chart; if the file is missing, the
            // cleared colour shows instead.
            DrawImage(g, plan.backimage, ChartRect);

            // Example: begin 80, target 70, current 75 gives span 10, done 0.5, x = 40 + 420×0.5 =
            // 250. A plan from 60 up to 70 at 65 also gives 0.5, since both signs flip. Current 68
            // against target 70 gives done 1.2, clamped to 1 so x = 460. A span of 0 puts the
            // marker at the left end.
            double span = plan.beginweight - plan.endweight;
            double done = span == 0 ? 0 : (plan.beginweight - plan.currentweight) / span;
            float x = RulerRect.Left + RulerRect.Width * (float)Math.Max(0, Math.Min(1, done));
            // For x = 250 the marker box is (230, 28, 40, 35), ending 5 px above the ruler's top
            // at 68.
            ValueRect = new RectangleF(x - 20, RulerRect.Top - 40, 40, 35);
            // The tip spans y 2 to 4 px above the marker; with the marker top at 28 its height is
            // 24.
            ValueTipRect = new RectangleF(x - 35, 2, 70, ValueRect.Top - 4);

            using (Brush ruler = new LinearGradientBrush(RulerRect, Color.LightGreen, Color.SeaGreen, LinearGradientMode.Horizontal))
            {
                g.FillRectangle(ruler, RulerRect);
            }
            g.DrawRectangle(Pens.DarkGreen, RulerRect.X, RulerRect.Y, RulerRect.Width, RulerRect.Height);
            // With no marker image, a 20 px orange dot is drawn, centred across the 40 px box and
            // resting on its bottom edge.
            if (!DrawImage(g, plan.image, ValueRect))
            {
                g.FillEllipse(Brushes.Orange, ValueRect.X + 10, ValueRect.Bottom - 20, 20, 20);
            }
            DrawImage(g, plan.tipimage, ValueTipRect);
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
                // Weights print with one decimal. Each 50 px end label starts 10 px left of its 30
                // px end area, so the label is centred under it.
                g.DrawString(plan.currentweight.ToString("0.0") + "kg", font, Brushes.Black, new RectangleF(x - 40, RulerRect.Bottom + 3, 80, 16), center);
                g.DrawString(plan.beginweight.ToString("0.0"), font, Brushes.Black, new RectangleF(FootLeftRect.Left - 10, RulerRect.Bottom + 3, 50, 16), center);
                g.DrawString(plan.endweight.ToString("0.0"), font, Brushes.Black, new RectangleF(FootRightRect.Left - 10, RulerRect.Bottom + 3, 50, 16), center);
            }
            if (showFeet)
            {
                g.FillEllipse(Brushes.SteelBlue, FootLeftRect);
                g.FillEllipse(Brushes.IndianRed, FootRightRect);
            }
        }

        private static bool DrawImage(Graphics g, string relativePath, RectangleF rect)
        {
            // Returns false for an empty path or a missing file so the caller can draw something
            // else; only the marker uses that result.
            if (string.IsNullOrEmpty(relativePath) || !File.Exists(FullPath(relativePath)))
            {
                return false;
            }
            // Each image is loaded and disposed within this call, so the file is not held open
            // after drawing.
            using (Image image = Image.FromFile(FullPath(relativePath)))
            {
                g.DrawImage(image, rect);
            }
            return true;
        }

        /// <summary>
        /// 坐标所在的部分
        /// </summary>
        private EventType HitTest(Point p)
        {
            // Checks run in priority order: tip, marker, ends, ruler. Before the first Draw,
            // ValueRect and ValueTipRect are empty, so only the ends and the ruler can match.
            if (ValueTipRect.Contains(p)) return EventType.ValueTip;
            if (ValueRect.Contains(p)) return EventType.Value;
            if (showFeet && FootLeftRect.Contains(p)) return EventType.FootLeft;
            if (showFeet && FootRightRect.Contains(p)) return EventType.FootRight;
            if (RulerRect.Contains(p)) return EventType.Ruler;
            return EventType.None;
        }

        /// <summary>
        /// 鼠标点击：引发所在部分的点击事件，参数为鼠标事件参数
        /// </summary>
        public void OnMouseClick(MouseEventArgs e)
        {
            // A click on no part maps to None, which has no handler, so nothing is raised.
            Raise(Clicks, HitTest(e.Location), e);
        }

        /// <summary>
        /// 鼠标移动：离开和进入部分时引发对应事件
        /// </summary>
        public void OnMouseMove(MouseEventArgs e)
        {
            // While the pointer stays in one part nothing fires. On a change, the old part's leave
            // fires before hover is updated and the new part's enter fires after, so moving from
            // ruler to marker raises RulerMouseLeave then ValueMouseEnter.
            EventType type = HitTest(e.Location);
            if (type == hover)
            {
                return;
            }
            Raise(Leaves, hover, e);
            hover = type;
            Raise(Enters, hover, e);
        }

        /// <summary>
        /// Rebuilt on every access from the current delegates, so handlers added or removed later
        /// are always seen.
        /// </summary>
        private Dictionary<EventType, EventHandler> Clicks
        {
            get { return Map(RulerClick, ValueClick, ValueTipClick, FootLeftClick, FootRightClick); }
        }

        private Dictionary<EventType, EventHandler> Enters
        {
            get { return Map(RulerMouseEnter, ValueMouseEnter, ValueTipMouseEnter, FootLeftMouseEnter, FootRightMouseEnter); }
        }

        private Dictionary<EventType, EventHandler> Leaves
        {
            get { return Map(RulerMouseLeave, ValueMouseLeave, ValueTipMouseLeave, FootLeftMouseLeave, FootRightMouseLeave); }
        }

        /// <summary>
        /// None has no entry, so looking it up finds nothing.
        /// </summary>
        private static Dictionary<EventType, EventHandler> Map(EventHandler ruler, EventHandler value, EventHandler valueTip, EventHandler footLeft, EventHandler footRight)
        {
            return new Dictionary<EventType, EventHandler>
            {
                { EventType.Ruler, ruler }, { EventType.Value, value }, { EventType.ValueTip, valueTip },
                { EventType.FootLeft, footLeft }, { EventType.FootRight, footRight }
            };
        }

        private void Raise(Dictionary<EventType, EventHandler> handlers, EventType type, EventArgs e)
        {
            EventHandler handler;
            // Parts without subscribers map to null and are skipped.
            if (handlers.TryGetValue(type, out handler) && handler != null)
            {
                handler(this, e);
            }
        }
    }
}
