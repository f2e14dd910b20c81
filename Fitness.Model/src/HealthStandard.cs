/*
 * Holds one reference range: optional gender and age bounds, optional min and max values, a
 * valuetype string, an IsStandard flag and text. ToString prints max before min and shows the
 * title, not the description; unset bounds print as blank.
 */
using System;

namespace Fitness.Model
{
    public class HealthStandard
    {
        public Guid guid { get; set; }
        public int? gender { get; set; }
        public int? minage { get; set; }
        public int? maxage { get; set; }
        public double? minvalue { get; set; }
        public double? maxvalue { get; set; }
        public string valuetype { get; set; }
        public bool IsStandard { get; set; }
        public string title { get; set; }
        public string description { get; set; }

        public override string ToString()
        {
            return string.Format("最大值:{0},最小值:{1},描述:{2}", maxvalue, minvalue, title);
        }

    }
}
