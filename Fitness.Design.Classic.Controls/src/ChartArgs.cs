using System;
using Fitness.Utility;
using Fitness.Module.Report;

namespace Fitness.Design.Classic.Controls
{
    /// <summary>
    /// 获取或设置图表区域的参数对象
    /// </summary>
    public class ChartArgs
    {
        /// <summary>
        /// 实例化ChartArgs
        /// </summary>
        public ChartArgs() { }

        /// <summary>
        /// 根据标题、图表类型、满意度数据类型等属性实例化ChartArgs
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="chartType">图表类型</param>
        /// <param name="dateType">数据类型</param>
        /// <param name="showGrid">是否显示网格</param>
        /// <param name="showTitle">是否显示标题</param>
        /// <param name="showXAxis">是否显示X轴</param>
        /// <param name="showYAxis">是否显示Y轴</param>
        /// <param name="showXAxisTitle">是否显示X轴标题</param>
        /// <param name="showYAxisTitle">是否显示Y轴标题</param>
        /// <param name="isSmall">是否是小图表</param>
        public ChartArgs(string title, ChartType chartType, DateType dateType, bool showGrid, bool showTitle, bool showXAxis, bool showYAxis, bool showXAxisTitle, bool showYAxisTitle, bool isSmall)
            : this()
        {
            // Every field is copied straight from its argument and none is checked, so a null
            // title stays null.
            this.Title = title;
            this.Type = chartType;
            this.Data = dateType;
            this.IsShowGrid = showGrid;
            this.IsShowTitle = showTitle;
            this.IsShowXAxis = showXAxis;
            this.IsShowYAxis = showYAxis;
            this.IsShowXAxisTitle = showXAxisTitle;
            this.IsShowYAxisTitle = showYAxisTitle;
            this.IsSmall = isSmall;
        }

        /// <summary>
        /// 图表类型
        /// </summary>
        public ChartType Type { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public DateType Data { get; set; }

        /// <summary>
        /// 获取或设置一个值，指示y轴是否显示网格
        /// </summary>
        public bool IsShowGrid { get; set; }

        /// <summary>
        /// 获取或设置一个值，指示图表标题是否显示
        /// </summary>
        public bool IsShowTitle { get; set; }

        /// <summary>
        /// 获取或设置一个值，指示X轴是否显示
        /// </summary>
        public bool IsShowXAxis { get; set; }

        /// <summary>
        /// 获取或设置一个值，指示Y轴是否显示
        /// </summary>
        public bool IsShowYAxis { get; set; }

        /// <summary>
        /// X轴标题是否显示
        /// </summary>
        public bool IsShowXAxisTitle { get; set; }

        /// <summary>
        /// 获取或设置一个值，指示Y轴标题是否显示
        /// </summary>
        public bool IsShowYAxisTitle { get; set; }

        /// <summary>
        /// 获取或设置一个值，指示是否是小图表
        /// </summary>
        public bool IsSmall { get; set; }

        /// <summary>
        /// 图表标题
        /// </summary>
        public string Title { get; set; }
    }
}
