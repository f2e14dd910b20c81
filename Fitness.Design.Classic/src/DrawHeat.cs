/*
 * Renders a fixed 760 by 190 energy summary panel. It shows large bars for intake, consumption and
 * remaining energy beside a solid recommended-energy frame, three pairs of small frames comparing
 * actual and recommended protein, fat and carbohydrate, a colour legend, operator images and value
 * labels. The constructor sets default colours and creates one off-screen bitmap, and Init then
 * derives every rectangle from the size and spacing fields, so Init must run before Draw. Draw
 * paints frames, legend and images first, then the actual-value bars, then all text into that
 * bitmap, and finally copies it onto the caller's Graphics at Location. GetHeight turns the ratio
 * of an actual value to its recommendation into a bar height, and GetColor turns the same ratio
 * into the high, normal or low colour using the Ratio band.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Fitness.Model;

namespace Fitness.Design.Classic
{
    /// <summary>
    /// Layout lives in private Rectangle fields written by Init, except the bar rectangles, which
    /// each Draw rewrites. Fonts, images, Location and both EnergyValue properties get no defaults
    /// in the constructor and are read without checks while drawing, so the caller must assign them
    /// before calling Draw.
    /// </summary>
    public class DrawHeat
    {
        #region 属性

        /// <summary>
        /// 标题字型
        /// </summary>
        public Font TitleFont { get; set; }

        /// <summary>
        /// 大字体
        /// </summary>
        public Font BigTextFont { get; set; }

        /// <summary>
        /// 小字体
        /// </summary>
        public Font SmallTextFont { get; set; }

        /// <summary>
        /// 字体颜色
        /// </summary>
        public Color ForeColor { get; set; }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackColor { get; set; }

        /// <summary>
        /// 文字位置
        /// </summary>
        public StringFormat TextAlign { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        public Point Location { get; set; }

        /// <summary>
        /// 格子线
        /// </summary>
        public Color LineColor { get; set; }
        
        /// <summary>
        /// 默认颜色
        /// </summary>
        public Color DefaultColor { get; set; }

        /// <summary>
        /// 总能量颜色
        /// </summary>
        public Color TotalColor { get; set; }

        /// <summary>
        /// 蛋白质颜色
        /// </summary>
        public Color ProteinColor { get; set; }

        /// <summary>
        /// 脂肪颜色
        /// </summary>
        public Color FatColor { get; set; }

        /// <summary>
        /// CHO颜色
        /// </summary>
        public Color CHOColor { get; set; }

        /// <summary>
        /// 正常颜色
        /// </summary>
        public Color NormalColor { get; set; }

        /// <summary>
        /// GetColor returns this when the actual value is below its recommendation by more than
        /// Ratio; it also fills the third legend swatch.
        /// </summary>
        public Color LowColor { get; set; }

        /// <summary>
        /// GetColor returns this when the actual value is above its recommendation by more than
        /// Ratio; it also fills the first legend swatch.
        /// </summary>
        public Color HighColor { get; set; }

        /// <summary>
        /// 加号
        /// </summary>
        public Image AddImage { get; set; }

        /// <summary>
        /// 减号
        /// </summary>
        public Image SubtractImage { get; set; }

        /// <summary>
        /// Drawn twice: centred in the gap between the consumption and residual frames, and in the
        /// gap between the recommend frame and the protein pair.
        /// </summary>
        public Image ResultsImage { get; set; }

        /// <summary>
        /// 推荐能量
        /// </summary>
        public EnergyValue RecommendEnergy { get; set; }

        /// <summary>
        /// 实际能量
        /// </summary>
        public EnergyValue FactEnergy { get; set; }

        #endregion
        #region 属性设计

        /// <summary>
        /// Size of the off-screen bitmap and of MainRect, so Draw copies the image at 1:1 scale;
        /// the legend is laid out from MainSize.Width - 300 and both divider lines are sized from
        /// it.
        /// </summary>
        private readonly Size MainSize = new Size(760, 190);

        /// <summary>
        /// Strip drawn above each large frame with the same width, so the value label placed above
        /// it by Init lines up with the frame.
        /// </summary>
        private readonly Size BigHeadSize = new Size(54, 6);    // 大矩形头部

        private readonly Size SmallHeadSize = new Size(38, 5);  // 小矩形头部

        /// <summary>
        /// Full height 86 is the bar height for any value at or above its recommendation; GetHeight
        /// caps large bars at this height.
        /// </summary>
        private readonly Size BigDefaultSize = new Size(54, 86);     // 大矩形未填充尺寸

        /// <summary>
        /// Full height 60 is the cap GetHeight applies to the small macro bars.
        /// </summary>
        private readonly Size SmallDefaultSize = new Size(38, 60);    // 未填充尺寸

        /// <summary>
        /// Images are scaled into these squares and centred in the BigDistance and SmallDistance
        /// gaps; a symbol wider than its gap gives a negative offset and overlaps the neighbouring
        /// frames.
        /// </summary>
        private Size BigSymbolSize = new Size(36, 36);

        private Size SmallSymbolSize = new Size(20, 20);

        /// <summary>
        /// Legend swatch; it is 8 tall at y 8, so it sits centred against the 16-tall legend text
        /// placed at y 4.
        /// </summary>
        private Size DemoSize = new Size(25, 8);

        private Size DemoTextSize = new Size(50, 16);

        private int BigHeadDistance = 3;    //大矩形头部距离矩形距离

        private int SmallHeadDistance = 2;  //小矩形头部距离矩形距离

        /// <summary>
        /// Horizontal gap between the intake, consumption and residual frames, and between the
        /// recommend frame and the protein pair.
        /// </summary>
        private int BigDistance = 45;

        /// <summary>
        /// Gap between the protein, fat and carbohydrate pairs, where the small add images are
        /// centred.
        /// </summary>
        private int SmallDistance = 24;

        /// <summary>
        /// Gap between the actual and recommended frame inside one pair; it is also added to each
        /// pair's label width so the label spans both frames.
        /// </summary>
        private int ContrastDistance = 8;

        /// <summary>
        /// X position of the intake frame; both ends of the horizontal rule are drawn 10 px beyond
        /// this margin.
        /// </summary>
        private int LeftDistance = 20;

        /// <summary>
        /// Gap between the residual and recommend frames; the vertical divider is drawn at its
        /// midpoint.
        /// </summary>
        private int CenterDistance = 72;

        private int BigTopDistance = 75;    // 大矩形距离顶部

        private int SmallTopDistance = 86;  // 小矩形距离顶部

        /// <summary>
        /// Y position of the horizontal rule; the vertical divider runs from twice this value down
        /// to MainSize.Height minus this value.
        /// </summary>
        private int TitleHeight = 22;       // 标题高度

        private int BigTextHeight = 22;     // 大字体高度

        /// <summary>
        /// Height of the value rows above every head strip and of the small labels under the small
        /// frames.
        /// </summary>
        private int SmallTextHeight = 12;
        #endregion

        /// <summary>
        /// Sets colours and text alignment only; fonts, images and energy data stay null until the
        /// caller assigns them.
        /// </summary>
        public DrawHeat()
        {
            // All colours are read at draw time, so a caller can override any of them between Draw
            // calls without calling Init again.
            LineColor = Color.FromArgb(255, 232, 232, 232);
            DefaultColor = Color.FromArgb(255, 229, 229, 229);
            TotalColor = Color.FromArgb(255, 206, 169, 114);
            ProteinColor = Color.FromArgb(255, 132, 203, 200);
            FatColor = Color.FromArgb(255, 172, 213, 152);
            CHOColor = Color.FromArgb(255, 228, 184, 223);
            NormalColor = Color.FromArgb(255, 143, 195, 43);
            LowColor = Color.FromArgb(255, 68, 138, 201);
            HighColor = Color.FromArgb(255, 243, 151, 237);
            ForeColor = Color.FromArgb(81, 81, 81);
            BackColor = Color.FromArgb(246, 246, 246);
            // Centres each string both ways inside its rectangle; text wider than the rectangle is
            // cut at a character boundary.
            TextAlign = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.Character
            };
            // The bitmap is created once at MainSize, and every rectangle Init builds except
            // MainRect uses this bitmap's coordinates.
            MainImg = new Bitmap(MainSize.Width, MainSize.Height);
        }

        #region Method
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Location affects only MainRect, so changing Location needs another Init; every other
            // rectangle is relative to the bitmap origin.
            MainRect = new Rectangle(Location, MainSize);
            // The large frames are chained left to right: intake at x 20, consumption at
            // 20+54+45=119, residual at 218, and recommend at 218+54+72=344 after the wider
            // CenterDistance gap.
            IntakeRect = new Rectangle(new Point(LeftDistance, BigTopDistance), BigDefaultSize);
            ConsumptionRect =
                new Rectangle(new Point(IntakeRect.Left + BigDefaultSize.Width + BigDistance,
                                        BigTopDistance), BigDefaultSize);
            ResidualRect =
                new Rectangle(new Point(ConsumptionRect.Left + BigDefaultSize.Width + BigDistance,
                                        BigTopDistance), BigDefaultSize);
            RecommendRect =
                new Rectangle(new Point(ResidualRect.Left + BigDefaultSize.Width + CenterDistance,
                                        BigTopDistance), BigDefaultSize);

            // The small frames start at y 86 and alternate actual and recommended: protein
            // 443/489, fat 551/597, carbohydrate 659/705, so the last right edge is 743, inside
            // the 760 width. ProteinRect, FatRect and CHORect hold the actual bars.
            ProteinRect =
                new Rectangle(new Point(RecommendRect.Left + BigDefaultSize.Width + BigDistance, SmallTopDistance), SmallDefaultSize);
            RecommendProteinRect =
                new Rectangle(new Point(ProteinRect.Left + SmallDefaultSize.Width + ContrastDistance,
                                        SmallTopDistance), SmallDefaultSize);

            FatRect =
               new Rectangle(new Point(RecommendProteinRect.Left + SmallDefaultSize.Width + SmallDistance, SmallTopDistance), SmallDefaultSize);
            RecommendFatRect =
                new Rectangle(new Point(FatRect.Left + SmallDefaultSize.Width + ContrastDistance,
                                        SmallTopDistance), SmallDefaultSize);

            CHORect = new Rectangle(new Point(RecommendFatRect.Left + SmallDefaultSize.Width + SmallDistance, SmallTopDistance), SmallDefaultSize);
            RecommendCHORect =
                new Rectangle(new Point(CHORect.Left + SmallDefaultSize.Width + ContrastDistance,
                                        SmallTopDistance), SmallDefaultSize);

            // Each head sits above its frame at frame top minus gap minus head height, for example
            // 75-3-6=66 for large frames and 86-2-5=79 for small ones.
            IntakeHeadRect =
                new Rectangle(
                    new Point(IntakeRect.Left, IntakeRect.Top - BigHeadDistance - BigHeadSize.Height),
                    BigHeadSize);
            ConsumptionHeadRect =
                new Rectangle(
                    new Point(ConsumptionRect.Left, ConsumptionRect.Top - BigHeadDistance - BigHeadSize.Height),
                    BigHeadSize);
            ResidualHeadRect =
                new Rectangle(
                    new Point(ResidualRect.Left, ResidualRect.Top - BigHeadDistance - BigHeadSize.Height),
                    BigHeadSize);
            ProteinHeadRect =
                new Rectangle(new Point(ProteinRect.Left, ProteinRect.Top - SmallHeadDistance - SmallHeadSize.Height),
                              SmallHeadSize);
            FatHeadRect =
                new Rectangle(new Point(FatRect.Left, FatRect.Top - SmallHeadDistance - SmallHeadSize.Height),
                              SmallHeadSize);
            CHOHeadRect =
                new Rectangle(new Point(CHORect.Left, CHORect.Top - SmallHeadDistance - SmallHeadSize.Height),
                              SmallHeadSize);
            RecommendHeadRect =
                new Rectangle(
                    new Point(RecommendRect.Left, RecommendRect.Top - BigHeadDistance - BigHeadSize.Height),
                    BigHeadSize);
            RecommendProteinHeadRect =
                new Rectangle(
                    new Point(RecommendProteinRect.Left,
                              RecommendProteinRect.Top - SmallHeadDistance - SmallHeadSize.Height),
                    SmallHeadSize);
            RecommendFatHeadRect =
                new Rectangle(
                    new Point(RecommendFatRect.Left, RecommendFatRect.Top - SmallHeadDistance - SmallHeadSize.Height),
                    SmallHeadSize);
            RecommendCHOHeadRect =
                new Rectangle(
                    new Point(RecommendCHORect.Left,
                              RecommendCHORect.Top - SmallHeadDistance - SmallHeadSize.Height),
                    SmallHeadSize);

            // Centred in the gap after the intake frame: x = 20+54+(45-36)/2 = 78 (integer
            // division drops the half pixel), y = 75+(86-36)/2 = 100.
            LeftSubSymbolRect =
                new Rectangle(
                    new Point(IntakeRect.Left + BigDefaultSize.Width + (BigDistance - BigSymbolSize.Width) / 2,
                              IntakeRect.Top + (BigDefaultSize.Height - BigSymbolSize.Height) / 2), BigSymbolSize);
            LeftSumSymbolRect =
                new Rectangle(
                    new Point(
                        ConsumptionRect.Left + BigDefaultSize.Width + (BigDistance - BigSymbolSize.Width) / 2,
                        ConsumptionRect.Top + (BigDefaultSize.Height - BigSymbolSize.Height) / 2), BigSymbolSize);
            RightSumSymbolRect =
                new Rectangle(
                    new Point(RecommendRect.Left + BigDefaultSize.Width + (BigDistance - BigSymbolSize.Width) / 2,
                              RecommendRect.Top + (BigDefaultSize.Height - BigSymbolSize.Height) / 2), BigSymbolSize);
            // Small add images are centred in the SmallDistance gap after a pair, for example x =
            // 489+38+(24-20)/2 = 529, y = 86+(60-20)/2 = 106.
            RightAdd1SymbolRect =
                new Rectangle(
                    new Point(
                        RecommendProteinRect.Left + SmallDefaultSize.Width + (SmallDistance - SmallSymbolSize.Width) / 2,
                        RecommendProteinRect.Top + (SmallDefaultSize.Height - SmallSymbolSize.Height) / 2), SmallSymbolSize);
            RightAdd2SymbolRect =
                new Rectangle(
                    new Point(RecommendFatRect.Left + SmallDefaultSize.Width + (SmallDistance - SmallSymbolSize.Width) / 2,
                              RecommendFatRect.Top + (SmallDefaultSize.Height - SmallSymbolSize.Height) / 2), SmallSymbolSize);

            // Every large label row uses IntakeRect.Top, so all labels share y 161 with a height
            // of 22, ending at 183 inside the 190-pixel bitmap.
            IntakeTextRect = new Rectangle(IntakeRect.Left, IntakeRect.Top + BigDefaultSize.Height,
                                           BigDefaultSize.Width, BigTextHeight);
            ConsumptionTextRect = new Rectangle(ConsumptionRect.Left, IntakeRect.Top + BigDefaultSize.Height,
                                                BigDefaultSize.Width, BigTextHeight);
            ResidualTextRect =
                new Rectangle(ResidualRect.Left, IntakeRect.Top + BigDefaultSize.Height, BigDefaultSize.Width,
                              BigTextHeight);
            // Twice as wide as the frame and shifted left by half a frame, so the longer label
            // stays centred on the recommend frame: x 317, width 108.
            RecommendTextRect = new Rectangle(RecommendRect.Left - BigDefaultSize.Width / 2,
                                              IntakeRect.Top + BigDefaultSize.Height, BigDefaultSize.Width * 2,
                                              BigTextHeight);
            // Macro labels start at the actual frame and span the whole pair: 38*2+8 = 84 wide.
            ProteinTextRect =
                new Rectangle(ProteinRect.Left, IntakeRect.Top + BigDefaultSize.Height,
                              SmallDefaultSize.Width * 2 + ContrastDistance, BigTextHeight);
            FatTextRect =
                new Rectangle(FatRect.Left, IntakeRect.Top + BigDefaultSize.Height,
                              SmallDefaultSize.Width * 2 + ContrastDistance, BigTextHeight);
            CHOTextRect =
                new Rectangle(CHORect.Left, IntakeRect.Top + BigDefaultSize.Height,
                              SmallDefaultSize.Width * 2 + ContrastDistance, BigTextHeight);
            // Small captions sit directly under each small frame at y 146 to 158; Text1 goes under
            // the actual frame and Text2 under the recommended one.
            RecommendProteinText1Rect =
                new Rectangle(ProteinRect.Left, ProteinRect.Top + SmallDefaultSize.Height, SmallDefaultSize.Width,
                              SmallTextHeight);
            RecommendProteinText2Rect =
                new Rectangle(RecommendProteinRect.Left, RecommendProteinRect.Top + SmallDefaultSize.Height,
                              SmallDefaultSize.Width,
                              SmallTextHeight);
            RecommendFatText1Rect =
                new Rectangle(FatRect.Left, FatRect.Top + SmallDefaultSize.Height, SmallDefaultSize.Width,
                              SmallTextHeight);
            RecommendFatText2Rect =
                new Rectangle(RecommendFatRect.Left, RecommendFatRect.Top + SmallDefaultSize.Height,
                              SmallDefaultSize.Width, SmallTextHeight);
            RecommendCHOText1Rect =
                new Rectangle(CHORect.Left, CHORect.Top + SmallDefaultSize.Height, SmallDefaultSize.Width,
                              SmallTextHeight);
            RecommendCHOText2Rect =
                new Rectangle(RecommendCHORect.Left, RecommendCHORect.Top + SmallDefaultSize.Height,
                              SmallDefaultSize.Width, SmallTextHeight);

            // The legend starts at x 460, and each entry is a 25-wide swatch followed by 50-wide
            // text, giving 75 px per entry: high at 460, normal at 535, low at 610, none at 685.
            // The last text ends exactly at 760.
            DemoHighRect =
                new Rectangle(new Point(MainSize.Width - 300, 8),
                              DemoSize);
            DemoHighTextRect =
                new Rectangle(new Point(MainSize.Width - 300 + DemoSize.Width, 4),
                              DemoTextSize);
            DemoNormalRect =
                new Rectangle(new Point(MainSize.Width - 300 + DemoSize.Width + DemoTextSize.Width, 8),
                              DemoSize);
            DemoNormalTextRect =
                new Rectangle(new Point(MainSize.Width - 300 + DemoSize.Width * 2 + DemoTextSize.Width, 4),
                              DemoTextSize);
            DemoLowRect =
                new Rectangle(
                    new Point(MainSize.Width - 300 + (DemoSize.Width + DemoTextSize.Width) * 2,
                              8), DemoSize);
            DemoLowTextRect =
                new Rectangle(new Point(MainSize.Width - 300 + DemoSize.Width * 3 + DemoTextSize.Width * 2, 4),
                              DemoTextSize);
            DemoNoneRect =
                new Rectangle(
                    new Point(MainSize.Width - 300 + (DemoSize.Width + DemoTextSize.Width) * 3,
                              8), DemoSize);
            DemoNoneTextRect =
                new Rectangle(new Point(MainSize.Width - 300 + DemoSize.Width * 4 + DemoTextSize.Width * 3, 4),
                              DemoTextSize);

            // Value rows sit directly above the head strips and match their width: y 54 to 66 over
            // large frames, 67 to 79 over small ones.
            IntakeValueRect =
                new Rectangle(IntakeHeadRect.Left, IntakeHeadRect.Top - SmallTextHeight, IntakeHeadRect.Width,
                              SmallTextHeight);
            ConsumptionValueRect =
                new Rectangle(ConsumptionHeadRect.Left, ConsumptionHeadRect.Top - SmallTextHeight,
                              ConsumptionHeadRect.Width, SmallTextHeight);
            ResidualValueRect =
                new Rectangle(ResidualHeadRect.Left, ResidualHeadRect.Top - SmallTextHeight, ResidualHeadRect.Width,
                              SmallTextHeight);
            RecommendValueRect =
                new Rectangle(RecommendHeadRect.Left, RecommendHeadRect.Top - SmallTextHeight, RecommendHeadRect.Width,
                              SmallTextHeight);
            RecommendProteinValue1Rect =
                new Rectangle(ProteinHeadRect.Left, ProteinHeadRect.Top - SmallTextHeight, ProteinHeadRect.Width,
                              SmallTextHeight);
            RecommendProteinValue2Rect =
                new Rectangle(RecommendProteinHeadRect.Left, RecommendProteinHeadRect.Top - SmallTextHeight,
                              RecommendProteinHeadRect.Width, SmallTextHeight);
            RecommendFatValue1Rect =
                new Rectangle(FatHeadRect.Left, FatHeadRect.Top - SmallTextHeight, FatHeadRect.Width, SmallTextHeight);
            RecommendFatValue2Rect =
                new Rectangle(RecommendFatHeadRect.Left, RecommendFatHeadRect.Top - SmallTextHeight,
                              RecommendFatHeadRect.Width, SmallTextHeight);
            RecommendCHOValue1Rect =
                new Rectangle(CHOHeadRect.Left, CHOHeadRect.Top - SmallTextHeight, CHOHeadRect.Width, SmallTextHeight);
            RecommendCHOValue2Rect =
                new Rectangle(RecommendCHOHeadRect.Left, RecommendCHOHeadRect.Top - SmallTextHeight,
                              RecommendCHOHeadRect.Width,
                              SmallTextHeight);
        }

        /// <summary>
        /// 输出绘图
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            // A fresh Graphics is opened over the reused bitmap on each call and disposed by the
            // using block before Draw returns.
            using (Graphics gg = Graphics.FromImage(MainImg))
            {
                // Clearing removes the previous call's bars and text, because the bitmap persists
                // between calls.
                gg.Clear(BackColor);
                // Applies to the fills, images and lines drawn next; it stays set while the text
                // is drawn inside the container.
                gg.SmoothingMode = SmoothingMode.HighQuality;

                // 绘制框体颜色
                DrawRect(gg); 

                // 绘制数值
                DrawValueBarRect(gg);

                #region 绘制文本

                // The container scopes the ClearType hint to the text, and EndContainer restores
                // the earlier rendering state.
                GraphicsContainer gc = gg.BeginContainer();     // 文本
                gg.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                DrawText(gg);

                gg.EndContainer(gc);
                #endregion

                // MainRect has the bitmap's own size, so the finished image is copied unscaled to
                // Location on the target surface.
                g.DrawImage(MainImg, MainRect);
            }
        }

        /// <summary>
        /// 绘制文本
        /// </summary>
        /// <param name="g"></param>
        private void DrawText(Graphics g)
        {
            #region 绘制标题
            // Static labels and legend captions use ForeColor: intake, consumption, remaining,
            // recommended intake, protein, fat, carbohydrate, plus the "actual amount" captions
            // under the actual frames.
            using (Brush forebrush = new SolidBrush(ForeColor))
            {
                g.DrawString("摄入量", BigTextFont, forebrush, IntakeTextRect, TextAlign);
                g.DrawString("消耗量", BigTextFont, forebrush, ConsumptionTextRect, TextAlign);
                g.DrawString("剩余量", BigTextFont, forebrush, ResidualTextRect, TextAlign);
                g.DrawString("推荐摄入量", BigTextFont, forebrush, RecommendTextRect, TextAlign);
                g.DrawString("蛋白质", BigTextFont, forebrush, ProteinTextRect, TextAlign);
                g.DrawString("脂肪", BigTextFont, forebrush, FatTextRect, TextAlign);
                g.DrawString("碳水化合物", BigTextFont, forebrush, CHOTextRect, TextAlign);

                g.DrawString("实际量", SmallTextFont, forebrush, RecommendProteinText1Rect, TextAlign);
                g.DrawString("实际量", SmallTextFont, forebrush, RecommendFatText1Rect, TextAlign);
                g.DrawString("实际量", SmallTextFont, forebrush, RecommendCHOText1Rect, TextAlign);

                // 颜色显示使用状态文字
                g.DrawString(string.Format("高于{0}%", 10), TitleFont, forebrush, DemoHighTextRect, TextAlign);
                // These captions line up with the swatches filled in DrawRect with HighColor,
                // NormalColor, LowColor and DefaultColor.
                g.DrawString("正常", TitleFont, forebrush, DemoNormalTextRect, TextAlign);
                // The 10 in these captions is a literal format argument, not Ratio, so changing
                // Ratio does not change the legend text.
                g.DrawString(string.Format("低于{0}%", 10), TitleFont, forebrush, DemoLowTextRect, TextAlign);
                g.DrawString("无显示", TitleFont, forebrush, DemoNoneTextRect, TextAlign);

            }

            // Recommended macro values and their "recommended amount" captions are drawn in the
            // macro's own colour, matching its solid frame, with no status colouring.
            using (Brush proteinBrush = new SolidBrush(ProteinColor))
            {
                // The "{0:0}" format rounds the value to a whole number before appending kcal.
                g.DrawString(string.Format("{0:0}kcal", RecommendEnergy.Protein), SmallTextFont, proteinBrush,
                             RecommendProteinValue2Rect, TextAlign);
                g.DrawString("推荐量", SmallTextFont, proteinBrush, RecommendProteinText2Rect, TextAlign);
            }

            using (Brush fatBrush = new SolidBrush(FatColor))
            {
                g.DrawString(string.Format("{0:0}kcal", RecommendEnergy.Fat), SmallTextFont, fatBrush,
                             RecommendFatValue2Rect, TextAlign);
                g.DrawString("推荐量", SmallTextFont, fatBrush, RecommendFatText2Rect, TextAlign);
            }

            using (Brush choBrush = new SolidBrush(CHOColor))
            {
                g.DrawString(string.Format("{0:0}kcal", RecommendEnergy.Cho), SmallTextFont, choBrush,
                             RecommendCHOValue2Rect, TextAlign);
                g.DrawString("推荐量", SmallTextFont, choBrush, RecommendCHOText2Rect, TextAlign);
            }
            #endregion

            #region 绘制数值
            // Intake, consumption and recommended-energy values always use NormalColor, whatever
            // their ratio; only the bars under them change colour.
            using(Brush normalBrush=new SolidBrush(NormalColor))
            {
                g.DrawString(string.Format("{0:0}kcal", FactEnergy.IntakeEnergy), TitleFont, normalBrush,
                    IntakeValueRect, TextAlign);
                g.DrawString(string.Format("{0:0}kcal", FactEnergy.ConsumptionEnergy), TitleFont, normalBrush, ConsumptionValueRect, TextAlign);
                g.DrawString(string.Format("{0:0}kcal", RecommendEnergy.Energy), TitleFont, normalBrush, RecommendValueRect, TextAlign);
            }

            // The remaining-energy value text is coloured by comparing FactEnergy.RemainingEnergy
            // with RecommendEnergy.RemainingEnergy.
            Color color = GetColor(RecommendEnergy.RemainingEnergy, FactEnergy.RemainingEnergy);
            using (Brush lineBrush = new SolidBrush(color))
            {
                g.DrawString(string.Format("{0:0}kcal",FactEnergy.RemainingEnergy),TitleFont, lineBrush, ResidualValueRect, TextAlign);
            }

            // Each actual macro value is coloured by its ratio to the recommendation; for example,
            // 360 against 300 gives 0.2 above, which exceeds Ratio and selects HighColor.
            color = GetColor(RecommendEnergy.Protein, FactEnergy.Protein);
            using (Brush lineBrush = new SolidBrush(color))
            {
                g.DrawString(string.Format("{0:0}kcal", FactEnergy.Protein), SmallTextFont, lineBrush, RecommendProteinValue1Rect, TextAlign);
            }

            color = GetColor(RecommendEnergy.Fat, FactEnergy.Fat);
            using (Brush lineBrush = new SolidBrush(color))
            {
                g.DrawString(string.Format("{0:0}kcal", FactEnergy.Fat), SmallTextFont, lineBrush, RecommendFatValue1Rect, TextAlign);
            }

            color = GetColor(RecommendEnergy.Cho, FactEnergy.Cho);
            using (Brush lineBrush = new SolidBrush(color))
            {
                g.DrawString(string.Format("{0:0}kcal", FactEnergy.Cho), SmallTextFont, lineBrush, RecommendCHOValue1Rect, TextAlign);
            }
            #endregion
        }

        /// <summary>
        /// 绘制方框
        /// </summary>
        /// <param name="g"></param>
        private void DrawRect(Graphics g)
        {
            // 底色
            using (Brush gBrush = new SolidBrush(DefaultColor))
            {
                // Actual-value frames and their heads get DefaultColor as an empty background,
                // which the bars drawn afterwards cover from the bottom up.
                g.FillRectangles(gBrush,
                                 new[] { IntakeHeadRect, ConsumptionHeadRect, ResidualHeadRect, ProteinHeadRect,
                                         FatHeadRect, CHOHeadRect, IntakeRect, ConsumptionRect, ResidualRect, ProteinRect, FatRect, CHORect });
            }

            // Recommend frames are filled solid in their category colour and receive no bar.
            using (Brush hBrush = new SolidBrush(TotalColor))
            {
                g.FillRectangles(hBrush,new[]{ RecommendHeadRect,RecommendRect});
            }
            using (Brush pBrush = new SolidBrush(ProteinColor))
            {
                g.FillRectangles(pBrush,new[]{ RecommendProteinHeadRect,RecommendProteinRect });
            }
            using (Brush fBrush = new SolidBrush(FatColor))
            {
                g.FillRectangles(fBrush,new[]{ RecommendFatHeadRect,RecommendFatRect});
            }
            using (Brush cBrush = new SolidBrush(CHOColor))
            {
                g.FillRectangles(cBrush,new[]{ RecommendCHOHeadRect,RecommendCHORect});
            }

            // The legend swatches reuse the colours GetColor can return, plus DefaultColor for the
            // "no display" entry.
            using (Brush hBrush = new SolidBrush(HighColor))
            {
                g.FillRectangle(hBrush, DemoHighRect);
            }
            using (Brush nBrush = new SolidBrush(NormalColor))
            {
                g.FillRectangle(nBrush, DemoNormalRect);
            }
            using (Brush lBrush = new SolidBrush(LowColor))
            {
                g.FillRectangle(lBrush, DemoLowRect);
            }
            using (Brush dBrush = new SolidBrush(DefaultColor))
            {
                g.FillRectangle(dBrush, DemoNoneRect);
            }

            #region 绘制符号图形
            // Each image is scaled into its symbol rectangle; Graphics.DrawImage throws
            // ArgumentNullException if the image property is still null.
            g.DrawImage(SubtractImage, LeftSubSymbolRect);
            g.DrawImage(ResultsImage, LeftSumSymbolRect);
            g.DrawImage(ResultsImage, RightSumSymbolRect);
            g.DrawImage(AddImage, RightAdd1SymbolRect);
            g.DrawImage(AddImage, RightAdd2SymbolRect);
            #endregion

            #region 绘制线条
            // Horizontal rule at y 22 from x 10 to 750, paired with a white line one pixel lower.
            using (Pen redPen = new Pen(LineColor, 1.5F))
            {
                g.DrawLine(redPen, new Point(LeftDistance - 10, TitleHeight),
                           new Point(MainSize.Width - LeftDistance + 10, TitleHeight));
            }
            using (Pen whitePen = new Pen(Color.White, 1.5F))
            {
                g.DrawLine(whitePen, new Point(LeftDistance - 10, TitleHeight + 1),
                           new Point(MainSize.Width - LeftDistance + 10, TitleHeight + 1));
            }

            using (Pen redPen = new Pen(LineColor, 1.5F))
            {
                // Vertical divider at x = 218+54+36 = 308, the midpoint of the gap between the
                // residual frame (ending at 272) and the recommend frame (starting at 344),
                // running from y 44 to 168.
                g.DrawLine(redPen, new Point(ResidualHeadRect.Left + ResidualHeadRect.Width + CenterDistance / 2, TitleHeight * 2),
                           new Point(ResidualHeadRect.Left + ResidualHeadRect.Width + CenterDistance / 2, MainSize.Height - TitleHeight));
            }
            using (Pen whitePen = new Pen(Color.White, 1.5F))
            {
                g.DrawLine(whitePen, new Point(ResidualHeadRect.Left + ResidualHeadRect.Width + CenterDistance / 2 + 1, TitleHeight * 2),
                           new Point(ResidualHeadRect.Left + ResidualHeadRect.Width + CenterDistance / 2 + 1, MainSize.Height - TitleHeight));
            }
            #endregion  
        }

        /// <summary>
        /// 绘制表格
        /// </summary>
        /// <param name="g"></param>
        private void DrawValueBarRect(Graphics g)
        {
            // Bars are bottom-anchored: top = frame bottom - height. With Energy 2000 and intake
            // 1500, the height is 0.75*86 = 64.5, truncated to 64, so the bar spans y 97 to 161.
            // All three large bars scale against RecommendEnergy.Energy.
            int height = (int)GetHeight(RecommendEnergy.Energy, FactEnergy.IntakeEnergy, true);
            IntakeBarRect =
                new Rectangle(
                    new Point(IntakeRect.Left, (IntakeRect.Top + IntakeRect.Height) - height),
                    new Size(IntakeRect.Width, height));
            DrawValueBarRect(g, IntakeBarRect, GetColor(RecommendEnergy.Energy, FactEnergy.IntakeEnergy));

            height = (int)GetHeight(RecommendEnergy.Energy, FactEnergy.ConsumptionEnergy, true);
            ConsumptionBarRect =
                new Rectangle(
                    new Point(ConsumptionRect.Left, (ConsumptionRect.Top + ConsumptionRect.Height) - height),
                    new Size(ConsumptionRect.Width, height));
            // The consumption bar's colour also compares against the total recommended energy, so
            // consumption far below intake shows LowColor.
            DrawValueBarRect(g, ConsumptionBarRect, GetColor(RecommendEnergy.Energy, FactEnergy.ConsumptionEnergy));

            height = (int)GetHeight(RecommendEnergy.Energy, FactEnergy.RemainingEnergy, true);
            ResidualBarRect =
                new Rectangle(
                    new Point(ResidualRect.Left, (ResidualRect.Top + ResidualRect.Height) - height),
                    new Size(ResidualRect.Width, height));
            // The remaining-energy bar is scaled and coloured against RecommendEnergy.Energy, not
            // RecommendEnergy.RemainingEnergy.
            DrawValueBarRect(g, ResidualBarRect, GetColor(RecommendEnergy.Energy, FactEnergy.RemainingEnergy));

            // Small bars fill the actual frames (ProteinRect, FatRect, CHORect), each scaled
            // against its own macro recommendation with the 60-pixel cap.
            height = (int)GetHeight(RecommendEnergy.Protein, FactEnergy.Protein, false);
            RecommendProteinBarRect =
                new Rectangle(
                    new Point(ProteinRect.Left, (ProteinRect.Top + ProteinRect.Height) - height),
                    new Size(ProteinRect.Width, height));
            DrawValueBarRect(g, RecommendProteinBarRect, GetColor(RecommendEnergy.Protein, FactEnergy.Protein));

            height = (int)GetHeight(RecommendEnergy.Fat, FactEnergy.Fat, false);
            RecommendFatBarRect =
                new Rectangle(
                    new Point(FatRect.Left, (FatRect.Top + FatRect.Height) - height),
                    new Size(FatRect.Width, height));
            DrawValueBarRect(g, RecommendFatBarRect, GetColor(RecommendEnergy.Fat, FactEnergy.Fat));

            height = (int)GetHeight(RecommendEnergy.Cho, FactEnergy.Cho, false);
            RecommendCHOBarRect =
                new Rectangle(
                    new Point(CHORect.Left, (CHORect.Top + CHORect.Height) - height),
                    new Size(CHORect.Width, height));
            DrawValueBarRect(g, RecommendCHOBarRect, GetColor(RecommendEnergy.Cho, FactEnergy.Cho));
        }

        /// <summary>
        /// 绘制数值的柱状图
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="color"></param>
        private void DrawValueBarRect(Graphics g, Rectangle rect, Color color)
        {
            // Fills the given rectangle with a temporary brush; a zero-height rectangle leaves the
            // frame background showing.
            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// 验证颜色
        /// </summary>
        /// <param name="recommendValue"></param>
        /// <param name="factEnergy"></param>
        /// <returns></returns>
        private Color GetColor(double recommendValue, double factEnergy)
        {
            // Works on r = fact/recommend - 1: above +Ratio gives HighColor, below -Ratio gives
            // LowColor, and anything else gives NormalColor. For example, with a recommendation of
            // 2000, 2300 gives 0.15 (high), 1850 gives -0.075 (normal), and 1700 gives -0.15
            // (low).
            Color color;
            // 实际量大于推荐量
            if ((factEnergy/recommendValue - 1) > 0)
            {
                // 实际量超出10%
                if ((factEnergy/recommendValue - 1) > Ratio)
                {
                    // 高于设定的值
                    color = HighColor;
                }
                else
                {
                    // Over the recommendation, but within Ratio of it.
                    color = NormalColor;
                }
            }
            else
            {
                // 低于设定的值
                if (Math.Abs((factEnergy / recommendValue - 1)) > Ratio)
                {
                    // A zero recommendation with a positive actual value divides to +Infinity and
                    // takes the high branch above instead. When both are zero the result is NaN,
                    // every comparison is false, and the method falls through to NormalColor.
                    color = LowColor;
                }
                else
                {
                    // Under or equal to the recommendation, within Ratio of it.
                    color = NormalColor; 
                }
            }
            return color;
        }

        /// <summary>
        /// 高度
        /// </summary>
        /// <param name="recommendValue"></param>
        /// <param name="factEnergy"></param>
        /// <param name="isBig"></param>
        /// <returns></returns>
        private float GetHeight(double recommendValue, double factEnergy, bool isBig)
        {
            // Height = fact/recommend * full height, capped only at the top. A zero recommendation
            // with a positive actual value gives +Infinity, which the cap turns into the full
            // height.
            float height = 0;

            if (isBig)
            {
                height = (float)(factEnergy / recommendValue * BigDefaultSize.Height);

                // Values above the recommendation would otherwise draw past the frame top into the
                // head strip; capping keeps every bar inside its frame.
                height = (height > BigDefaultSize.Height) ? BigDefaultSize.Height : height;
            }
            else
            {
                // Same scaling for the small frames: 45 against a recommendation of 60 gives
                // 45/60*60 = 45 px.
                height = (float)(factEnergy / recommendValue * SmallDefaultSize.Height);
                height = (height > SmallDefaultSize.Height) ? SmallDefaultSize.Height : height;
            }
            return height;
        }
        #endregion

        #region 数据
        /// <summary>
        /// 设置热量显示的范围
        /// </summary>
        private const double Ratio = 0.1;

        /// <summary>
        /// Destination of the finished bitmap on the caller's surface, built from Location and
        /// MainSize in Init.
        /// </summary>
        private Rectangle MainRect;
        #region 矩形

        #region 头部
        /// <summary>
        /// Head strips above every frame; DrawRect fills the actual ones with DefaultColor and the
        /// recommended ones in their category colour.
        /// </summary>
        private Rectangle IntakeHeadRect;

        private Rectangle ConsumptionHeadRect;
        
        private Rectangle ResidualHeadRect;
        
        private Rectangle ProteinHeadRect;

        private Rectangle FatHeadRect;

        private Rectangle CHOHeadRect;

        private Rectangle RecommendHeadRect;
 
        private Rectangle RecommendProteinHeadRect;
 
        private Rectangle RecommendFatHeadRect;

        private Rectangle RecommendCHOHeadRect;

        #endregion

        #region 矩形

        /// <summary>
        /// Frame bodies; the actual ones receive bars, the recommended ones are filled solid.
        /// </summary>
        private Rectangle IntakeRect;

        private Rectangle ConsumptionRect;

        private Rectangle ResidualRect;

        private Rectangle ProteinRect;

        private Rectangle FatRect;

        private Rectangle CHORect;

        private Rectangle RecommendRect;
       
        private Rectangle RecommendProteinRect;
        
        private Rectangle RecommendFatRect;
       
        private Rectangle RecommendCHORect;

        #endregion

        #region 文本

        /// <summary>
        /// Label areas under the frames; Text1 and Text2 mark the actual and recommended sides of
        /// each macro pair.
        /// </summary>
        private Rectangle IntakeTextRect;

        private Rectangle ConsumptionTextRect;
 
        private Rectangle ResidualTextRect;
 
        private Rectangle ProteinTextRect;
        
        private Rectangle FatTextRect;
 
        private Rectangle CHOTextRect;

        private Rectangle RecommendTextRect;

        private Rectangle RecommendProteinText1Rect;
        
        private Rectangle RecommendFatText1Rect;
      
        private Rectangle RecommendCHOText1Rect;

        private Rectangle RecommendProteinText2Rect;
        
        private Rectangle RecommendFatText2Rect;

        private Rectangle RecommendCHOText2Rect;

        #endregion

        #region 符号

        /// <summary>
        /// Areas where the operator images are drawn, centred in the gaps between frames.
        /// </summary>
        private Rectangle LeftSubSymbolRect;

        private Rectangle LeftSumSymbolRect;

        private Rectangle RightSumSymbolRect;

        private Rectangle RightAdd1SymbolRect;

        private Rectangle RightAdd2SymbolRect;

        #endregion

        #region 示例
        /// <summary>
        /// Legend swatch and caption areas along the top right, right of the horizontal rule's
        /// start.
        /// </summary>
        private Rectangle DemoHighRect;

        private Rectangle DemoNormalRect;

        private Rectangle DemoLowRect;

        private Rectangle DemoNoneRect;

        private Rectangle DemoHighTextRect;

        private Rectangle DemoNormalTextRect;

        private Rectangle DemoLowTextRect;

        private Rectangle DemoNoneTextRect;
        #endregion

        #region 数值
        /// <summary>
        /// Number rows above the head strips; Value1 holds the actual macro figure and Value2 the
        /// recommended one.
        /// </summary>
        private Rectangle IntakeValueRect;
        
        private Rectangle ConsumptionValueRect; 

        private Rectangle ResidualValueRect;

        private Rectangle RecommendValueRect;
        
        private Rectangle RecommendProteinValue1Rect; 

        private Rectangle RecommendFatValue1Rect;
        
        private Rectangle RecommendCHOValue1Rect;

        private Rectangle RecommendProteinValue2Rect;
        
        private Rectangle RecommendFatValue2Rect; 

        private Rectangle RecommendCHOValue2Rect;

        #endregion

        #region 实际量矩形
        /// <summary>
        /// Recomputed from the current energies on every Draw call and used only within that call.
        /// </summary>
        private Rectangle IntakeBarRect;

        private Rectangle ConsumptionBarRect;
 
        private Rectangle ResidualBarRect;
 
        private Rectangle RecommendProteinBarRect;

        private Rectangle RecommendFatBarRect; 
        
        private Rectangle RecommendCHOBarRect;
        #endregion

        #endregion

        /// <summary>
        /// Readonly and created once, so every Draw reuses the same bitmap and depends on the clear
        /// at the start of each call.
        /// </summary>
        private readonly Image MainImg;
        #endregion
    }
}
