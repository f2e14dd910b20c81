/*
 * Chart kinds, each tagged with a Visible and a Data AttachData entry that ReportChart reads
 * through GetValue. FatPercents and Whr are hidden members that ReportChart treats exactly like FP
 * and WHR. LineType, also hidden, makes Fill draw every chart in CommonData.Charts on one pane.
 */
using System;

namespace Fitness.Utility
{
    /// <summary>
    /// 图表类型；Visible 为是否在图表菜单中列出，Data 为显示名称
    /// </summary>
    public enum ChartType
    {
        [AttachData("Visible", true)]
        [AttachData("Data", "BMI")]
        BMI,

        [AttachData("Visible", true)]
        [AttachData("Data", "脂肪率")]
        FP,

        [AttachData("Visible", true)]
        [AttachData("Data", "腰臀比")]
        WHR,

        [AttachData("Visible", true)]
        [AttachData("Data", "体重")]
        Weight,

        /// <summary>脂肪率（同 FP）</summary>
        [AttachData("Visible", false)]
        [AttachData("Data", "脂肪率")]
        FatPercents,

        /// <summary>腰臀比（同 WHR）</summary>
        [AttachData("Visible", false)]
        [AttachData("Data", "腰臀比")]
        Whr,

        /// <summary>全部曲线</summary>
        [AttachData("Visible", false)]
        [AttachData("Data", "曲线")]
        LineType
    }
}
