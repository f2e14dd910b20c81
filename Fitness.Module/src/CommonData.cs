/*
 * Holds application-wide static state shared across the module: chart sizes from the app settings,
 * system configuration, the signed-in and admin users, weather, the current measurement, styles
 * and report arguments. Setting MainFormClose also sets HidDeviceExit, which in turn sets
 * HidDevice.ReadExit, so one assignment tells the HID reader to stop. The activity factors are
 * read from an XML file on first access and cached after that. The line-color properties and
 * Charts read UserInfo without a null check, so a user must be assigned before they are used. The
 * report code combines Charts with ChartHeight to size its chart area.
 */
using System;
using System.Collections.Generic;
using Fitness.Model;
using Fitness.Utility;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using Fitness.IDesign;
using System.Configuration;
using System.Xml;
using System.Windows.Forms;
using Framework.Utility;
using Fitness.Module.Weather;
using Fitness.Module.Report;
using Framework.Device;

namespace Fitness.Module
{
    /// <summary>
    /// 用户共享数据
    /// </summary>
    public class CommonData
    {
        /// <summary>最大的图表大小</summary>
        public static int ChartWidth = int.Parse(ConfigurationManager.AppSettings["ChartWidth"].Trim());
        /// <summary>
        /// Both sizes are parsed when the type is first initialized. A missing key makes Trim
        /// throw, and a non-numeric value makes int.Parse throw. Either way the failure surfaces as
        /// a TypeInitializationException on the first use of CommonData. ChartHeight is the height
        /// of one chart; the report multiplies it by the number of selected charts.
        /// </summary>
        public static int ChartHeight = int.Parse(ConfigurationManager.AppSettings["ChartHeight"].Trim());

        /// <summary>系统配置</summary>
        public readonly static Dictionary<SysConfigEnum, SystemConfig> SysConfig = new Dictionary<SysConfigEnum, SystemConfig>();

        private static bool _mainFormClose;

        /// <summary>主菜单窗口关闭</summary>
        public static bool MainFormClose
        {
            get => _mainFormClose;
            set
            {
                _mainFormClose = value;
                // The value passes straight on, so clearing MainFormClose also clears the HID exit
                // flag, not just setting it.
                HidDeviceExit = value;
            }
        }

        private static bool hidDeviceExit;
        /// <summary>
        /// HID设备是否退出读取状态
        /// </summary>
        public static bool HidDeviceExit
        {
            get => hidDeviceExit;
            set
            {
                hidDeviceExit = value;
                // The HID reader's exit flag is kept equal to this field on every assignment.
                HidDevice.ReadExit = value;
            }
        }

        /// <summary>今日天气</summary>
        public static SimpleWeather TodayWeather { get; set; }

        /// <summary>
        /// 详细的天气
        /// </summary>
        public static WeatherDetail TodayWeatherDetail { get; set; }
        /// <summary>用户信息</summary>
        public static Users UserInfo { get; set; }

        /// <summary>管理员</summary>
        public static Users AdminInfo { get; set; }

        /// <summary>默认模块</summary>
        public static IPlugins DefaultPlugins { get; set; }
        /// <summary>当前测量到的结果</summary>
        public static MeasureResult MeasureInfo { get; set; }

        /// <summary>样式管理器</summary>
        public static StyleManager StyleManager { get; set; }

        private static List<ActivityFactor> _activityFactors;

        /// <summary>生成报表的参数</summary>
        public static FitnessReportArgs ReportArgs { get; set; }

        public static List<ActivityFactor> ActivityFactors
        {
            get
            {
                if (_activityFactors == null)
                {
                    // The list is assigned before the file is read. If Load throws, or there is no
                    // Root element, the exception escapes, but the empty list stays cached and
                    // later reads return it without retrying.
                    _activityFactors = new List<ActivityFactor>();
                    var xml = new XmlDocument();
                    xml.Load(Path.Combine(Application.StartupPath, "ActivityFactor.xml"));
                    var path = "Root";
                    var node = xml.SelectSingleNode(path);
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        try
                        {
                            // A child without Caption or Value attributes, or with a Value that
                            // float.Parse rejects under the current culture, throws here. The
                            // catch below skips only that child.
                            var factor = new ActivityFactor(item.Attributes["Caption"].Value, float.Parse(item.Attributes["Value"].Value));
                            _activityFactors.Add(factor);
                        }
                        catch (Exception)
                        {
                        }

                    }
                }
                return _activityFactors;
            }
        }
        /// <summary>
        /// 自定义形象图片的路径
        /// </summary>
        public string CustomImagePath { get; set; }


        /// <summary>
        /// 用户选择的样式
        /// </summary>
        public static Framework.Utility.Style Style
        {
            get
            {
                if (StyleManager != null && UserInfo != null)
                {
                    // Returns null when there is no style manager, no user, or an empty style
                    // name. Otherwise the lookup is by the user's stored style name.
                    return string.IsNullOrEmpty(UserInfo.styleName) ? null : StyleManager.GetStyle(UserInfo.styleName);
                }
                return null;
            }
        }


        /// <summary>
        /// 主菜单按钮样式
        /// </summary>
        public static ButtonStyle BtnStyle { get; set; }

        public static string MilestonePath
        {
            // The path is relative, so it resolves against the process's working directory, not
            // the startup path.
            get { return @"images\Milestone.png"; }
        }

        public static string AnalysisChartPath
        {
            get { return @"images\AnalysisChart.png"; }
        }

        public static Color BMILineColor
        {
            get
            {
                // Needs UserInfo to be set; a null user throws here.
                return GetLineColor(UserInfo.bmilinecolor);
            }

        }
        public static Color FPLineColor
        {
            get
            {
                return GetLineColor(UserInfo.fplinecolor);
            }
        }
        public static Color WHRLineColor
        {
            get
            {
                return GetLineColor(UserInfo.whrlinecolor);
            }
        }

        private static Color GetLineColor(string type)
        {
            // Black is kept only if FromName throws. An unrecognized name does not fall back to
            // black: FromName returns a color whose ARGB values are all zero.
            var color = Color.Black;
            try
            {
                color = Color.FromName(type);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return color;
        }

        /// <summary>根据用户设置绘制曲线图</summary>
        public static List<ChartType> Charts
        {
            get
            {
                // A new list is built on each read, in the fixed order BMI, FP, WHR, Weight, with
                // only the flags the user enabled. If no flags are set it is empty, and the
                // report's chart height becomes 0.
                var list = new List<ChartType>();
                if (UserInfo.drawbmi)
                {
                    list.Add(ChartType.BMI);
                }
                if (UserInfo.drawfp)
                {
                    list.Add(ChartType.FP);
                }
                if (UserInfo.drawwhr)
                {
                    list.Add(ChartType.WHR);
                }
                if (UserInfo.drawweight)
                {
                    list.Add(ChartType.Weight);
                }
                return list;
            }
        }

        /// <summary>
        /// The reference is readonly, but the contents can change. Every caller shares and edits
        /// this one dictionary.
        /// </summary>
        readonly static Dictionary<ChartType, string> _resultsImages = new Dictionary<ChartType, string>();

        /// <summary>
        /// 展示结果的图片列表
        /// </summary>
        public static Dictionary<ChartType, string> ResultsImages
        {
            get { return _resultsImages; }
        }


        /// <summary>
        /// 是否在生成报告时，输出所有的图形
        /// </summary>
        public static bool IsDrawAll { get; set; }
    }
}
