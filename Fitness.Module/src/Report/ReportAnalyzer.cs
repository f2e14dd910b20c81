/*
 * Runs one analysis of the current user's latest measurement on the caller's thread. It derives a
 * health issue from the fat percentage and BMI standards, renders the selected trend charts to a
 * PNG and, for users who are not guests, renders the milestone image. Progress events report 25,
 * 50, 75 and 100 percent in order. The assembled FitnessReportArgs is then stored in
 * CommonData.ReportArgs and the completion event fires with success. Any exception stops the
 * sequence and fires completion with failure and the exception instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Fitness.Model;
using Fitness.Module.Plan;
using Fitness.Utility;
using ZedGraph;

namespace Fitness.Module.Report
{
    /// <summary>
    /// 测量结果分析：得出用户的健康问题，画出分析图与里程碑图，设置 CommonData.ReportArgs
    /// </summary>
    public class ReportAnalyzer
    {
        /// <summary>分析完成</summary>
        public event AnalyzeCompleteHandler AnalyzeCompleteEvent;

        /// <summary>分析进度</summary>
        public event AnalyzeProgressHandler AnalyzeProgressEvent;

        /// <summary>
        /// 分析当前用户最近的测量结果
        /// </summary>
        public void BeginAnalyze()
        {
            try
            {
                Users user = CommonData.UserInfo;
                MeasureResult result = CommonData.MeasureInfo;
                FitnessReportArgs args = new FitnessReportArgs();
                args.UserIssue = GetUserIssue(user, result);
                OnProgress(AnalyzeStatus.Issue, 25);

                args.AnalysisChartPath = MilestoneImage.FullPath(CommonData.AnalysisChartPath);
                DrawAnalysisChart(args.AnalysisChartPath);
                OnProgress(AnalyzeStatus.Chart, 50);

                args.MilestonePath = MilestoneImage.FullPath(CommonData.MilestonePath);
                // The && short-circuits, so guests never create a milestone file. For other users
                // the flag is CreateMilestone's result, false when there is no activation plan.
                // The background is the style's BackColor, or white when no style is set.
                args.IncludeMilestone = !user.isguest && new MilestoneImage().CreateMilestone(CommonData.Style == null ? Color.White : CommonData.Style.GetStyleColor("BackColor"));
                OnProgress(AnalyzeStatus.Milestone, 75);

                // Assigned only after every step succeeds, so a failure leaves the previous
                // ReportArgs in place.
                CommonData.ReportArgs = args;
                OnProgress(AnalyzeStatus.Data, 100);
                OnComplete(new AnalyzeCompleteArgs(true, null));
            }
            catch (Exception ex)
            {
                OnComplete(new AnalyzeCompleteArgs(false, ex));
            }
        }

        /// <summary>
        /// 由脂肪率和 BMI 所在的标准得出健康问题
        /// </summary>
        private static UserIssue GetUserIssue(Users user, MeasureResult result)
        {
            // Fat percentage is rounded to a whole number after adding 0.01, for example 22.6
            // becomes 23 and 22.3 becomes 22. The BMI lookup uses the raw value with no gender or
            // age.
            HealthStandard fp = BLL.HealthStandard.GetModel("fp", user.Gender, user.age, Math.Round(result.FP + 0.01, 0));
            HealthStandard bmi = BLL.HealthStandard.GetModel("bmi", result.BMI);
            // Both strings start empty so the appends below work; if neither standard is found,
            // both stay empty.
            UserIssue issue = new UserIssue { Title = "", Detail = "" };
            if (fp != null)
            {
                issue.Title = "脂肪率" + fp.title;
                issue.Detail = fp.description;
            }
            if (bmi != null)
            {
                // A full-width comma separates the two titles only when a fat title came first;
                // details are joined with no separator.
                issue.Title += (issue.Title.Length > 0 ? "，" : "") + "BMI" + bmi.title;
                issue.Detail += bmi.description;
            }
            return issue;
        }

        /// <summary>
        /// 用户选择的各项趋势图上下排列，每项 ChartWidth × ChartHeight
        /// </summary>
        private static void DrawAnalysisChart(string file)
        {
            List<ChartType> charts = CommonData.Charts;
            int width = CommonData.ChartWidth, height = CommonData.ChartHeight;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // An empty selection still gives a white image one chart high with no panes drawn,
            // because the height uses at least 1.
            using (Bitmap bmp = new Bitmap(width, height * Math.Max(1, charts.Count)))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int i = 0; i < charts.Count; i++)
                {
                    // Chart i gets the strip from y = i×height to (i+1)×height; with height 200
                    // the third chart spans 400 to 600. Fill reads only the display flags from the
                    // args, not its control.
                    GraphPane pane = new GraphPane(new RectangleF(0, i * height, width, height), "", "", "");
                    ReportChart.Fill(pane, charts[i], DateType.ThreeMonths, new CreateChartArgs(null, charts[i], DateType.ThreeMonths));
                    // Scales are computed from the data just added before the pane is drawn.
                    pane.AxisChange(g);
                    pane.Draw(g);
                }
                bmp.Save(file, ImageFormat.Png);
            }
        }

        /// <summary>
        /// Raised synchronously on the analyzing thread, only when someone has subscribed.
        /// </summary>
        private void OnProgress(AnalyzeStatus status, int percent)
        {
            if (AnalyzeProgressEvent != null)
            {
                AnalyzeProgressEvent(this, new AnalyzeProgressArgs(status, percent));
            }
        }

        /// <summary>
        /// Fires once per BeginAnalyze, either at the end of the steps or from the catch.
        /// </summary>
        private void OnComplete(AnalyzeCompleteArgs e)
        {
            if (AnalyzeCompleteEvent != null)
            {
                AnalyzeCompleteEvent(this, e);
            }
        }
    }
}
