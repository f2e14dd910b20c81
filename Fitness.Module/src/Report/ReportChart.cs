/*
 * Fills ZedGraph panes with the current user's measurements, averaged per day, from a period start
 * up to today. CreateChart fills a control's own pane and rescales it, while ReportAnalyzer calls
 * Fill directly on panes it draws into a bitmap. Fill loads the data once and adds one curve per
 * chart type: every selected type for LineType, otherwise just the one. It then sets the title,
 * legend, date axis range and font sizes from the args.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Fitness.Model;
using Fitness.Utility;
using ZedGraph;

namespace Fitness.Module.Report
{
    /// <summary>
    /// 趋势图：按图表类型和时间段画出当前用户保存的测量数据（按天平均）
    /// </summary>
    public static class ReportChart
    {
        /// <summary>
        /// 在参数指定的图表控件中画图
        /// </summary>
        public static void CreateChart(CreateChartArgs args)
        {
            Fill(args.Control.GraphPane, args.ChartType, args.DateType, args);
            args.Control.AxisChange();
        }

        /// <summary>
        /// 画出一个图表区域
        /// </summary>
        internal static void Fill(GraphPane pane, ChartType type, DateType dateType, CreateChartArgs args)
        {
            // Clearing first lets the same pane be refilled for a new type or period without
            // stacking curves.
            pane.CurveList.Clear();
            // With no user, data stays null and each curve is added empty, so titles and axes
            // still render.
            List<HealthData> data = CommonData.UserInfo == null ? null : BLL.HealthData.GetList(CommonData.UserInfo.guid, StartDate(dateType), AvgType.Day);
            // LineType draws every type in CommonData.Charts on one pane; the legend shows only
            // when there is more than one curve.
            List<ChartType> types = type == ChartType.LineType ? CommonData.Charts : new List<ChartType> { type };
            foreach (ChartType item in types)
            {
                PointPairList points = new PointPairList();
                if (data != null)
                {
                    foreach (HealthData d in data)
                    {
                        // X is the date part of createdate and Y is the chosen measure rounded to
                        // two decimals.
                        points.Add(new XDate(d.createdate.Date), Math.Round(Value(item, d), 2));
                    }
                }
                LineItem curve = pane.AddCurve(item.GetValue<string>("Data"), points, LineColor(item), SymbolType.Circle);
                curve.Symbol.Fill = new Fill(Color.White);
                curve.Symbol.Size = args.IsSmall ? 3 : 6;
            }
            // Small charts get 24-point text instead of 12 and 3 px symbols instead of 6.
            float fontSize = args.IsSmall ? 24 : 12;
            pane.Title.Text = type.GetValue<string>("Data") + "趋势";
            pane.Title.IsVisible = args.ShowTitle;
            pane.Title.FontSpec.Size = fontSize;
            pane.Legend.IsVisible = types.Count > 1;
            pane.XAxis.Type = AxisType.Date;
            // OneYear and ShowYear label months as yy-MM, and shorter periods label days as MM-dd.
            pane.XAxis.Scale.Format = dateType == DateType.OneYear || dateType == DateType.ShowYear ? "yy-MM" : "MM-dd";
            pane.XAxis.Scale.Min = new XDate(StartDate(dateType));
            // The axis ends at midnight tomorrow so points dated today fall inside the range.
            pane.XAxis.Scale.Max = new XDate(DateTime.Today.AddDays(1));
            pane.XAxis.Title.Text = "日期";
            pane.YAxis.Title.Text = type.GetValue<string>("Data");
            foreach (Axis axis in new Axis[] { pane.XAxis, pane.YAxis })
            {
                // The X axis follows the X flags and the Y axis the Y flags, and the grid flag
                // applies to both.
                axis.IsVisible = axis is XAxis ? args.ShowXAxis : args.ShowYAxis;
                axis.Title.IsVisible = axis is XAxis ? args.ShowXAxisTitle : args.ShowYAxisTitle;
                axis.MajorGrid.IsVisible = args.ShowGrid;
                axis.Scale.FontSpec.Size = fontSize;
                axis.Title.FontSpec.Size = fontSize;
            }
        }

        /// <summary>
        /// 时间段的开始日期
        /// </summary>
        public static DateTime StartDate(DateType dateType)
        {
            // Week returns today minus 6 days, so the range covers 7 days including today. The
            // default branch covers OneYear and every other value, ShowYear among them, as one
            // year back.
            DateTime today = DateTime.Today;
            switch (dateType)
            {
                case DateType.OneDay:
                    return today;
                case DateType.Week:
                    return today.AddDays(-6);
                case DateType.OneMonth:
                    return today.AddMonths(-1);
                case DateType.ThreeMonths:
                    return today.AddMonths(-3);
                case DateType.HalfYear:
                    return today.AddMonths(-6);
                default:
                    return today.AddYears(-1);
            }
        }

        private static double Value(ChartType type, HealthData data)
        {
            // FatPercents reads the same field as FP and Whr the same as WHR; Weight, LineType and
            // anything else read weight.
            switch (type)
            {
                case ChartType.BMI:
                    return data.bmi;
                case ChartType.FP:
                case ChartType.FatPercents:
                    return data.fp;
                case ChartType.WHR:
                case ChartType.Whr:
                    return data.whr;
                default:
                    return data.weight;
            }
        }

        private static Color LineColor(ChartType type)
        {
            switch (type)
            {
                case ChartType.BMI:
                    return CommonData.BMILineColor;
                case ChartType.FP:
                case ChartType.FatPercents:
                    return CommonData.FPLineColor;
                case ChartType.WHR:
                case ChartType.Whr:
                    return CommonData.WHRLineColor;
                default:
                    // The weight line uses the colour name stored on the user, and Black when that
                    // name is null.
                    return Color.FromName(CommonData.UserInfo.weightlinecolor ?? "Black");
            }
        }
    }
}
