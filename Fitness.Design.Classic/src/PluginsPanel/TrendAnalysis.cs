/*
 * Shows one large trend chart above four thumbnail charts (weight, BMI, fat percentage, WHR) for a
 * chosen date range. Initialize stores enum values in the controls' Tag properties, and the
 * handlers later cast them back, so it must run before any click or radio change reaches a
 * handler. Thumbnail clicks, the radio buttons, Alt hotkeys and style refreshes each update
 * SelectedChartType and/or SelectedDateType and then call CreateChart, which rebuilds and repaints
 * all five charts. SkipRefresh stops the radio handler from redrawing while the date selection is
 * being reset in code.
 */
using System;
using System.Windows.Forms;
using Fitness.IDesign;
using Fitness.Module;
using Fitness.Module.Report;
using Fitness.Utility;
using ZedGraph;
using Panel = System.Windows.Forms.Panel;

namespace Fitness.Design.Classic.PluginsPanel
{
    /// <summary>
    /// 趋势分析控件
    /// </summary>
    public partial class TrendAnalysis : ContentBase
    {

        #region 字段

        /// <summary>
        /// 选中的图类型
        /// </summary>
        private ChartType SelectedChartType;

        /// <summary>
        /// 选中的日期类型
        /// </summary>
        private DateType SelectedDateType = DateType.LastMonth;

        /// <summary>
        /// 在CheckedChanged事件中，跳过刷新控件
        /// </summary>
        private bool SkipRefresh;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public TrendAnalysis()
        {
            InitializeComponent();
            AddContainer = true;
            Load += TrendAnalysis_Load;
        }

        private void TrendAnalysis_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender">触发该事件的源控件</param>
        public override void Initialize(object sender)
        {
            InitChart();
            // Setting Checked here can raise CheckedChanged, which would redraw a second time on
            // top of the chart InitChart just drew. Because the handler is skipped,
            // SelectedDateType is assigned directly on the next lines instead.
            SkipRefresh = true;
            rbnOneMonth.Checked = true;
            SelectedDateType = DateType.LastMonth;
            SkipRefresh = false;
            base.Initialize(sender);
        }

        /// <summary>
        /// 初始化图
        /// </summary>
        private void InitChart()
        {
            // The handlers convert these Tag values straight back to DateType or ChartType, so
            // they must be set before any of those events can run.
            rbnOneMonth.Tag = DateType.LastMonth;
            rbnThreeMonths.Tag = DateType.LastThreeMonths;
            rbnHalfYear.Tag = DateType.LastHalfYear;
            rbnOneYear.Tag = DateType.LastYear;
            chartBmi.Tag = ChartType.BMI;
            chartFp.Tag = ChartType.FatPercents;
            chartWhr.Tag = ChartType.Whr;
            chartWeight.Tag = ChartType.Weight;
            // Resets the main pane's axis scaling before the first chart is built.
            MainChart.RestoreScale(MainChart.GraphPane);
            // The default view is the weight trend for the last month, matching the radio button
            // checked in the designer.
            SelectedChartType = ChartType.Weight;
            CreateChart(ChartType.Weight, DateType.LastMonth);
        }

        #endregion


        #region 事件

        #region 缩小图后再放大的效果
        private void ZoomChart_MouseEnter(object sender, EventArgs e)
        {
            var chart = (ZedGraphControl)sender;

            // Grows the thumbnail by one pixel on every side. For example, 110x100 at (81,461)
            // becomes 112x102 at (80,460).
            chart.SetBounds(chart.Left - 1, chart.Top - 1, chart.Width + 2, chart.Height + 2);
        }

        private void ZoomChart_MouseLeave(object sender, EventArgs e)
        {
            var chart = (ZedGraphControl)sender;

            // Reverses the MouseEnter change exactly. Enter and leave must stay paired, or the
            // thumbnail drifts in size.
            chart.SetBounds(chart.Left + 1, chart.Top + 1, chart.Width - 2, chart.Height - 2);
        }

        private bool ZoomChart_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Gives a pressed look until MouseUp. Returning false leaves ZedGraph's default mouse
            // handling in place.
            sender.BorderStyle = BorderStyle.Fixed3D;
            return false;
        }

        private bool ZoomChart_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            sender.BorderStyle = BorderStyle.None;
            return false;
        } 
        #endregion

        #region 创建图类型
        /// <summary>
        /// 选择图类型
        /// </summary>
        private void chartChartType_Click(object sender, EventArgs e)
        {
            // Only ZedGraphControl senders are handled, and each must carry a ChartType tag from
            // InitChart.
            var chart = sender as ZedGraphControl;
            if (chart == null) return;

            // The date range is kept as it is, so only the main chart's type changes.
            SelectedChartType = (ChartType)chart.Tag;
            CreateChart(SelectedChartType, SelectedDateType);
        }

        /// <summary>
        /// 选择日期类型
        /// </summary>
        private void rbnDateType_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for every CheckedChanged, whether the sender became checked or unchecked, and
            // takes the date type from that sender's Tag.
            if (SkipRefresh) return;

            var rbn = sender as RadioButton;
            if (rbn == null) return;
            SelectedDateType = (DateType)rbn.Tag;
            CreateChart(SelectedChartType, SelectedDateType);
        }

        /// <summary>
        /// 创建图表
        /// </summary>
        private void CreateChart(ChartType chartType, DateType dateType)
        {
            //底部的BMI图
            ReportChart.CreateChart(new CreateChartArgs(chartBmi, ChartType.BMI, dateType, true, false, true, true, true, false, true, true));
            //底部的体脂肪率(FP)
            ReportChart.CreateChart(new CreateChartArgs(chartFp, ChartType.FatPercents, dateType, true, false, true, true, true, false, true, true));
            //底部的腰臀比(WHR)
            ReportChart.CreateChart(new CreateChartArgs(chartWhr, ChartType.Whr, dateType, true, false, true, true, true, false, true, true));
            //底部的体重
            ReportChart.CreateChart(new CreateChartArgs(chartWeight, ChartType.Weight, dateType, true, false, true, true, true, false, true, true));
            //中间的主图
            ReportChart.CreateChart(new CreateChartArgs(MainChart, chartType, dateType));
            // The charts are repainted explicitly after their contents have been rebuilt.
            chartBmi.Refresh();
            chartFp.Refresh();
            chartWhr.Refresh();
            chartWeight.Refresh();
            MainChart.Refresh();
        }

        #endregion

        #region 重载RefreshStyle
        /// <summary>
        /// 刷新样式
        /// </summary>
        public override void RefreshStyle()
        {
            // With no style loaded, the designer colors stay and the charts are not rebuilt.
            if (CommonData.Style == null) return;

            // Style keys are looked up by name. The three radio colors share one key.
            panel1.BackColor = CommonData.Style.GetStyleColor("ReportChart.FillColorFrom");
            panel2.BackColor = CommonData.Style.GetStyleColor("ReportChart.BorderColor");
            rbnOneMonth.ForeColor = CommonData.Style.GetStyleColor("ReportChart.FontColor");
            rbnThreeMonths.ForeColor = CommonData.Style.GetStyleColor("ReportChart.FontColor");
            rbnHalfYear.ForeColor = CommonData.Style.GetStyleColor("ReportChart.FontColor");
            rbnOneYear.ForeColor = CommonData.Style.GetStyleColor("ReportChart.FontColor");
            //刷新图的样式
            CreateChart(SelectedChartType, SelectedDateType);
            base.RefreshStyle();
        }

        #endregion

        #region 处理hotkey
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Hotkeys apply only when this panel is the current one in the plugin host, matched by
            // control Name.
            if (PluginsParent == null || PluginsParent.Current == null) return;
            if (!PluginsParent.Current.Name.Equals(Name)) return;
            // Keys pressed without Alt skip chart switching and go straight to the base handling.
            if (!e.Alt) { base.OnKeyUp(e); return; }
            switch (e.KeyCode)
            {
                // These Alt keys match the shortcuts named in the thumbnail tooltips. Only the
                // main chart type changes.
                case Keys.W:
                    SelectedChartType = ChartType.Weight;
                    CreateChart(SelectedChartType, SelectedDateType);
                    break;
                case Keys.B:
                    SelectedChartType = ChartType.BMI;
                    CreateChart(SelectedChartType, SelectedDateType);
                    break;
                case Keys.F:
                    SelectedChartType = ChartType.FatPercents;
                    CreateChart(SelectedChartType, SelectedDateType);
                    break;
                case Keys.R:
                    SelectedChartType = ChartType.Whr;
                    CreateChart(SelectedChartType, SelectedDateType);
                    break;
            }
            // Also reached for Alt keys that match no case, so the base class still sees them.
            base.OnKeyUp(e);
        } 
        #endregion

        private void TrendAnalysis_Click(object sender, EventArgs e)
        {

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container owns toolTip1, so disposing it releases the tooltip.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
