/*
 * Builds the personal health report as HTML. It reads the current style's Template.html and
 * replaces each {placeholder} with values gathered by RegReportInfo. The values come from the
 * user, CommonData.MeasureInfo, the health-standard lookups and CommonData.ReportArgs. LoadReport
 * returns the filled HTML for preview, using absolute image paths. SaveReport writes it to disk
 * after copying the style and chart images into a fitness_images folder next to the output file,
 * and points the HTML at those copies with relative paths. The template text and the placeholder
 * dictionary are static and shared, so concurrent or overlapping calls would overwrite each other.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Fitness.Model;
using Fitness.Utility;

namespace Fitness.Module.Report
{
    /// <summary>
    /// 个人健康报告的管理器
    /// </summary>
    public class FitnessReportManager
    {
        /// <summary>
        /// An empty value means "not loaded". The ReportTemplate getter rereads the file whenever
        /// this is empty.
        /// </summary>
        static string _ReportTemplate = "";
        /// <summary>
        /// Maps each placeholder tag to its replacement text. It is cleared and rebuilt on every
        /// report.
        /// </summary>
        private static readonly Dictionary<string, string> InfoList = new Dictionary<string, string>();
        /// <summary>
        /// 加载Template
        /// </summary>
        /// <returns></returns>

        public static string LoadReport()
        {
            // Charts are shown only for non-guest users who enabled at least one chart. A guest
            // gets false even with every draw flag set.
            return LoadReport(CommonData.UserInfo, !CommonData.UserInfo.isguest && (CommonData.UserInfo.drawbmi || CommonData.UserInfo.drawfp
                || CommonData.UserInfo.drawweight || CommonData.UserInfo.drawwhr));

        }

        /// <summary>
        /// 加载Template
        /// </summary>
        /// <param name="user">用户</param>
        /// <param name="showChart">是否显示图表</param>
        /// <returns></returns>
        public static string LoadReport(Users user, bool showChart)
        {
            // Filling the template writes back through the setter, so without this reset the last
            // filled report would be reused with its placeholders already gone. The reset also
            // makes the template reload under the current style.
            _ReportTemplate = "";
            RegReportInfo(user, showChart);
            foreach (KeyValuePair<string, string> reptag in InfoList)
            {
                // Each key replaces all of its occurrences in the whole text, one key after
                // another.
                ReportTemplate = ReportTemplate.Replace(reptag.Key, reptag.Value);
            }
            // The filled HTML also stays cached in _ReportTemplate until the next reset.
            return ReportTemplate;
        }
        /// <summary>
        /// 保存Template
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <returns></returns>
        public static bool SaveReport(string filename)
        {
            return SaveReport(filename, CommonData.UserInfo, !CommonData.UserInfo.isguest && (CommonData.UserInfo.drawbmi || CommonData.UserInfo.drawfp
                || CommonData.UserInfo.drawweight || CommonData.UserInfo.drawwhr));
        }


        /// <summary>
        /// 保存Template
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <param name="user">用户</param>
        /// <param name="showChart">是否显示图表</param>
        /// <returns></returns>
        public static bool SaveReport(string filename, Users user, bool showChart)
        {
            // Passing a filename switches RegReportInfo into save mode: it copies the images and
            // produces relative paths.
            RegReportInfo(user, showChart, filename, true);
            _ReportTemplate = "";
            foreach (KeyValuePair<string, string> reptag in InfoList)
            {
                ReportTemplate = ReportTemplate.Replace(reptag.Key, reptag.Value);
            }

            try
            {
                // FileMode.Create overwrites an existing file. The text is encoded with
                // Encoding.Default, not the UTF-8 used to read the template.
                FileStream sw = new FileStream(filename, FileMode.Create, FileAccess.Write);
                byte[] content = System.Text.Encoding.Default.GetBytes(ReportTemplate);
                sw.Write(content, 0, content.Length);
                sw.Close();
                return true;
            }
            catch (Exception)
            {
                // Any write error becomes a false result. A missing template is not caught here:
                // it throws earlier, from the replacement loop.
                return false;
            }
        }
        /// <summary>
        /// 模板
        /// </summary>
        private static string ReportTemplate
        {
            get
            {
                if (_ReportTemplate.Length == 0)
                {
                    _ReportTemplate = LoadTemplate();
                }
                return _ReportTemplate;
            }
            set { _ReportTemplate = value; }
        }



        /// <summary>
        /// 加载模板
        /// </summary>
        /// <returns>echo</returns>
        private static string LoadTemplate()
        {
            string echo;
            // The path uses the signed-in user's style even when a different user was passed in. A
            // missing file throws to the caller of LoadReport or SaveReport.
            using (StreamReader sr = new StreamReader(Path.Combine(Application.StartupPath, string.Format(@"Style\{0}\Report\Template.html", CommonData.UserInfo.styleName)), System.Text.Encoding.UTF8))
            {
                echo = sr.ReadToEnd();
            }
            return echo;
        }
        /// <summary>
        /// 替换，注册TAG信息
        /// </summary>
        /// <param name="user">用户</param>
        /// <param name="showChart">是否显示图表</param>
        private static void RegReportInfo(Users user, bool showChart)
        {
            RegReportInfo(user, showChart, string.Empty, false);
        }

        static string GetCopyName(bool savefile, string fromname, string topath, string refpath)
        {
            // Defaults to a fresh file name, so chart images copied on repeated saves never
            // overwrite each other.
            return GetCopyName(savefile, fromname, topath, refpath, true);
        }

        /// <summary>
        /// 复制文件并返回复制的文件名称
        /// </summary>
        /// <param name="savefile"></param>
        /// <param name="fromname"></param>
        /// <param name="topath"></param>
        /// <param name="refpath"></param>
        /// <returns></returns>
        static string GetCopyName(bool savefile, string fromname, string topath, string refpath, bool newname)
        {
            if (savefile)
            {
                // With newname false the source name is kept. For example, a source head.png with
                // refpath "./fitness_images/" gives "./fitness_images/head.png". With newname true
                // the result is "./fitness_images/<new guid>.png".
                string tofilename = newname ? string.Format("{0}.png", Guid.NewGuid()) : new FileInfo(fromname).Name;
                try
                {
                    string tofullname = Path.Combine(topath, tofilename);
                    // Existing copies are overwritten. Copy failures are ignored, so the returned
                    // reference can point to a file that is not there.
                    File.Copy(fromname, tofullname, true);
                }
                catch (Exception)
                {
                }
                return string.Format("{0}{1}", refpath, tofilename);
            }
            else
            {
                // In preview mode the original absolute path is used as is.
                return fromname;
            }
        }

        /// <summary>
        /// 替换，注册TAG信息
        /// </summary>
        /// <param name="user">用户</param>
        /// <param name="showChart">是否显示图表</param>
        /// <param name="filename">文件名</param>
        /// <param name="rename">是否更改名称</param>
        private static void RegReportInfo(Users user, bool showChart, string filename, bool rename)
        {
            // Dictionary.Add throws on a duplicate key, so entries from the previous report must
            // be removed first.
            InfoList.Clear();
            try
            {
                // Save mode depends only on whether a filename was given.
                bool savefile = !string.IsNullOrEmpty(filename);
                string topath = string.Empty;
                string toname = string.Empty;
                string refpath = string.Empty;
                FileInfo file;
                string reportImagePath = string.Empty;

                if (savefile)
                {
                    file = new FileInfo(filename);
                    // Example: saving D:\r\report.html with style Blue gives topath
                    // D:\r\fitness_images\, the style folder D:\r\fitness_images\Blue\ and the
                    // HTML reference ./fitness_images/Blue/.
                    topath = Path.Combine(file.DirectoryName, "fitness_images\\");
                    refpath = @"./fitness_images/";
                    toname = Path.Combine(topath, string.Format(@"{0}\", CommonData.UserInfo.styleName));
                    reportImagePath = string.Format(@"{0}{1}/", refpath, CommonData.UserInfo.styleName);
                    try
                    {
                        // CreateDirectory does nothing if the folder exists. Errors are ignored,
                        // and the copies below then fail just as quietly.
                        Directory.CreateDirectory(topath);
                    }
                    catch (Exception)
                    {

                    }
                    try
                    {
                        Directory.CreateDirectory(toname);
                    }
                    catch (Exception)
                    {
                    }
                }
                string formname = Path.Combine(Application.StartupPath, string.Format(@"Style\{0}\Report\", CommonData.UserInfo.styleName));
                if (savefile)
                {
                    try
                    {
                        // Copies the four fixed style images the template refers to through
                        // {path}. Each copy is tried on its own, so one missing image does not
                        // stop the rest.
                        File.Copy(Path.Combine(formname, "HeadImage.png"), Path.Combine(toname, "HeadImage.png"), true);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        File.Copy(Path.Combine(formname, "TitleTile.png"), Path.Combine(toname, "TitleTile.png"), true);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        File.Copy(Path.Combine(formname, "ReportData.png"), Path.Combine(toname, "ReportData.png"), true);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        File.Copy(Path.Combine(formname, "Background.png"), Path.Combine(toname, "Background.png"), true);
                    }
                    catch (Exception)
                    {

                    }

                    // In save mode {path} becomes relative, so the HTML works next to its
                    // fitness_images folder. In preview mode it stays the absolute style folder.
                    formname = reportImagePath;

                }
                InfoList.Add("{path}", formname);
                InfoList.Add("{username}", user.name);
                // Gender 0 maps to the female label; any other value maps to the male label.
                InfoList.Add("{gender}", user.Gender == 0 ? "女" : "男");
                InfoList.Add("{age}", user.age.ToString());
                InfoList.Add("{weight}", user.Weight.ToString("N1"));
                InfoList.Add("{height}", user.Height.ToString());
                InfoList.Add("{waist}", user.waist.ToString());
                InfoList.Add("{hip}", user.hip.ToString());
                // The head image path is relative to the startup folder and keeps its own name
                // when copied.
                formname = Path.Combine(Application.StartupPath, user.headimage);
                InfoList.Add("{headimage}", GetCopyName(savefile, formname, topath, refpath, false));
                InfoList.Add("{bmr}", user.BMR.ToString("N0"));
                InfoList.Add("{area}", user.Area.ToString("N2"));
                // Fat-rate lookup by gender, age and the rounded fat rate. The +0.01 moves values
                // just under a half upward: 18.495 becomes 18.505 and rounds to 19, not 18. When
                // no standard matches, the title and description are empty.
                HealthStandard hs = BLL.HealthStandard.GetModel("fp", user.Gender, user.age, Math.Round(CommonData.MeasureInfo.FP + 0.01, 0));
                InfoList.Add("{fpv}", CommonData.MeasureInfo.FP.ToString("N1"));
                InfoList.Add("{fpt}", hs != null ? hs.title : string.Empty);
                InfoList.Add("{fpm}", hs != null ? hs.description : string.Empty);
                // BMI is looked up by its unrounded value, with no gender or age.
                hs = BLL.HealthStandard.GetModel("bmi", CommonData.MeasureInfo.BMI);
                InfoList.Add("{bmiv}", CommonData.MeasureInfo.BMI.ToString("N1"));
                InfoList.Add("{bmit}", hs != null ? hs.title : string.Empty);
                InfoList.Add("{bmim}", hs != null ? hs.description : string.Empty);
                // Water is rounded with no +0.01 adjustment.
                hs = BLL.HealthStandard.GetModel("bw", user.Gender, user.age, Math.Round(CommonData.MeasureInfo.Water, 0));
                InfoList.Add("{bwv}", CommonData.MeasureInfo.Water.ToString("N1"));
                InfoList.Add("{bwt}", hs != null ? hs.title : string.Empty);
                InfoList.Add("{bwm}", hs != null ? hs.description : string.Empty);
                hs = BLL.HealthStandard.GetModel("whr", user.Gender, CommonData.MeasureInfo.WHR);
                InfoList.Add("{whrv}", CommonData.MeasureInfo.WHR.ToString("N1"));
                InfoList.Add("{whrt}", hs != null ? hs.title : string.Empty);
                InfoList.Add("{whrm}", hs != null ? hs.description : string.Empty);
                // The file name joins gender and build with no separator, so gender 1 and build 3
                // give "13.png" in the style's Report folder.
                formname = string.Format(@"{0}{1}{2}.png", Path.Combine(Application.StartupPath, string.Format(@"Style\{0}\Report\", CommonData.UserInfo.styleName)), CommonData.UserInfo.Gender, CommonData.MeasureInfo.Build);
                InfoList.Add("{buildimage}", GetCopyName(savefile, formname, topath, refpath, false));
                // ReportArgs and its UserIssue must be set. A null here throws into the catch
                // below, and every placeholder not yet added stays as literal text in the report.
                InfoList.Add("{userIssueTitle}", CommonData.ReportArgs.UserIssue.Title);
                InfoList.Add("{userIssueDetail}", CommonData.ReportArgs.UserIssue.Detail);
                // Chart images are copied under new guid names; the head and build images keep
                // their names.
                InfoList.Add("{analysischart}", GetCopyName(savefile, CommonData.ReportArgs.AnalysisChartPath, topath, refpath));
                InfoList.Add("{milestone}", GetCopyName(savefile, CommonData.ReportArgs.MilestonePath, topath, refpath));
                if (showChart)
                {
                    // These values fill a CSS display setting in the template, showing or hiding
                    // the analysis section.
                    InfoList.Add("{displayanalysis}", "block");
                }
                else
                {
                    InfoList.Add("{displayanalysis}", "none");
                }
                // The milestone section needs charts to be shown and the milestone to be included.
                if (showChart && CommonData.ReportArgs.IncludeMilestone)
                {
                    InfoList.Add("{displaymilestone}", "block");
                }
                else
                {
                    InfoList.Add("{displaymilestone}", "none");
                }
                InfoList.Add("{chartWidth}", CommonData.ChartWidth.ToString());
                // The total height is one chart's height times the number of selected charts. For
                // example, ChartHeight 300 with BMI and FP selected gives "600".
                InfoList.Add("{chartHeight}", (CommonData.ChartHeight * CommonData.Charts.Count).ToString());

            }
            catch (Exception ex)
            {
                // The error is only traced. InfoList keeps the entries added before the failure,
                // and the report is still filled from them.
                Trace.Write(ex);
            }
        }
    }
}
