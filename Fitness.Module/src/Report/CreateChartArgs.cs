using ZedGraph;
using Fitness.Utility;

namespace Fitness.Module.Report
{
    /// <summary>
    /// 绘制图表调用参数
    /// </summary>
    public class CreateChartArgs
    {
        /// <summary>
        /// 图表控件
        /// </summary>
        public ZedGraphControl Control;

        /// <summary>
        /// 图表类型
        /// </summary>
        public ChartType ChartType;

        /// <summary>
        /// 时间类型
        /// </summary>
        public DateType DateType = DateType.OneMonth;

        /// <summary>
        /// 展示方格
        /// </summary>
        public bool ShowGrid = true;

        /// <summary>
        /// 展示标题
        /// </summary>
        public bool ShowTitle = true;

        /// <summary>
        /// 展示X轴
        /// </summary>
        public bool ShowXAxis = true;

        /// <summary>
        /// 展示Y轴
        /// </summary>
        public bool ShowYAxis = true;

        /// <summary>
        /// 展示X轴标题
        /// </summary>
        public bool ShowXAxisTitle = true;

        /// <summary>
        /// 展示Y轴标题
        /// </summary>
        public bool ShowYAxisTitle = true;

        /// <summary>
        /// 是否为历史记录展示图表
        /// </summary>
        public bool IsSmall = false;

        /// <summary>
        /// 是否按类型计算
        /// </summary>
        public bool AsType = false;

        /// <summary>
        /// 私有构造方法，呼叫者必须使用带参数的构造方法
        /// </summary>
        private CreateChartArgs() { }

        /// <summary>
        /// 构造方法，传入图表、图表类型与时间类型
        /// </summary>
        /// <param name="zgc"></param>
        /// <param name="chartType"></param>
        /// <param name="dateType"></param>
        public CreateChartArgs(ZedGraphControl zgc, ChartType chartType, DateType dateType)
            : this()
        {
            // Each overload chains to the one with one fewer parameter, so this assignment runs
            // first and every later overload adds only its own flag. Fields not passed keep their
            // initializer defaults: grid, title, both axes and axis titles shown, IsSmall and
            // AsType false.
            this.Control = zgc;
            this.ChartType = chartType;
            this.DateType = dateType;
        }

        /// <summary>
        /// 构造方法，传入图表、图表类型、时间类型与表格
        /// </summary>
        /// <param name="zgc"></param>
        /// <param name="chartType"></param>
        /// <param name="dateType"></param>
        /// <param name="showGrid"></param>
        public CreateChartArgs(ZedGraphControl zgc, ChartType chartType, DateType dateType, bool showGrid)
            : this(zgc, chartType, dateType)
        {
            // Runs after the three-argument overload has set Control, ChartType and DateType;
            // passing false here hides the grid while the other display flags stay true.
            this.ShowGrid = showGrid;
        }

        /// <summary>
        /// 构造方法，传入图表、图表类型、时间类型、表格与标题
        /// </summary>
        /// <param name="zgc"></param>
        /// <param name="chartType"></param>
        /// <param name="dateType"></param>
        /// <param name="showGrid"></param>
        /// <param name="showTitle"></param>
        public CreateChartArgs(ZedGraphControl zgc, ChartType chartType, DateType dateType, bool showGrid, bool showTitle)
            : this(zgc, chartType, dateType, showGrid)
        {
            // Title visibility is set after the grid, so a call with showGrid false and showTitle
            // true yields a chart with a title and no grid.
            this.ShowTitle = showTitle;
        }

        /// <summary>
        /// 构造方法，传入图表、图表类型、时间类型、表格标题与轴
        /// </summary>
        /// <param name="zgc"></param>
        /// <param name="chartType"></param>
        /// <param name="dateType"></param>
        /// <param name="showGrid"></param>
        /// <param name="showTitle"></param>
        /// <param name="showXAxis"></param>
        /// <param name="showYAxis"></param>
        public CreateChartArgs(ZedGraphControl zgc, ChartType chartType, DateType dateType, bool showGrid, bool showTitle, bool showXAxis, bool showYAxis)
            : this(zgc, chartType, dateType, showGrid, showTitle)
        {
            // Both axes are set together; there is no overload that sets only one axis while
            // leaving the other at its default.
            this.ShowXAxis = showXAxis;
            this.ShowYAxis = showYAxis;
        }

        /// <summary>
        /// 构造方法，传入图表、图表类型、时间类型、表格标题与轴及轴标题
        /// </summary>
        /// <param name="zgc"></param>
        /// <param name="chartType"></param>
        /// <param name="dateType"></param>
        /// <param name="showGrid"></param>
        /// <param name="showTitle"></param>
        /// <param name="showXAxis"></param>
        /// <param name="showYAxis"></param>
        /// <param name="showXAxisTitle"></param>
        /// <param name="showYAxisTitle"></param>
        public CreateChartArgs(ZedGraphControl zgc, ChartType chartType, DateType dateType, bool showGrid, bool showTitle, bool showXAxis, bool showYAxis, bool showXAxisTitle, bool showYAxisTitle)
            : this(zgc, chartType, dateType, showGrid, showTitle, showXAxis, showYAxis)
        {
            // Axis titles are independent of the axis flags, so ShowXAxisTitle may remain true
            // while ShowXAxis is false; how that combination is drawn depends on the chart code.
            this.ShowXAxisTitle = showXAxisTitle;
            this.ShowYAxisTitle = showYAxisTitle;
        }

        /// <summary>
        /// 构造方法，传入图表、图表类型、时间类型、表格标题与轴及轴标题
        /// </summary>
        /// <param name="zgc"></param>
        /// <param name="chartType"></param>
        /// <param name="dateType"></param>
        /// <param name="showGrid"></param>
        /// <param name="showTitle"></param>
        /// <param name="showXAxis"></param>
        /// <param name="showYAxis"></param>
        /// <param name="showXAxisTitle"></param>
        /// <param name="showYAxisTitle"></param>
        /// <param name="isSmall"></param>
        public CreateChartArgs(ZedGraphControl zgc, ChartType chartType,
            DateType dateType, bool showGrid, bool showTitle, bool showXAxis,
            bool showYAxis, bool showXAxisTitle, bool showYAxisTitle, bool isSmall)
            : this(zgc, chartType, dateType, showGrid, showTitle, showXAxis, showYAxis, showXAxisTitle, showYAxisTitle)
        {
            // IsSmall can only be passed after all nine display settings, so a caller wanting a
            // small chart must supply every earlier flag explicitly.
            this.IsSmall = isSmall;
        }

        /// <summary>
        /// 构造方法，传入图表、图表类型、时间类型、表格标题与轴及轴标题
        /// </summary>
        /// <param name="zgc"></param>
        /// <param name="chartType"></param>
        /// <param name="dateType"></param>
        /// <param name="showGrid"></param>
        /// <param name="showTitle"></param>
        /// <param name="showXAxis"></param>
        /// <param name="showYAxis"></param>
        /// <param name="showXAxisTitle"></param>
        /// <param name="showYAxisTitle"></param>
        /// <param name="isSmall"></param>
        /// <param name="asType"></param>
        public CreateChartArgs(ZedGraphControl zgc, ChartType chartType,
            DateType dateType, bool showGrid, bool showTitle, bool showXAxis,
            bool showYAxis, bool showXAxisTitle, bool showYAxisTitle, bool isSmall, bool asType)
            : this(zgc, chartType, dateType, showGrid, showTitle, showXAxis, showYAxis, showXAxisTitle, showYAxisTitle, isSmall)
        {
            // This is the longest overload and the only one that sets AsType; every other overload
            // leaves it false.
            this.AsType = asType;
        }
    }
}
