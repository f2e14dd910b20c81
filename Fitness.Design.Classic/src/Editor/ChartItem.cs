/*
 * Pairs a display caption with a chart type; ToString returns the caption, so lists show it.
 */
using System;
using Fitness.Utility;

namespace Fitness.Design.Classic.Editor
{
    public class ChartItem
    {
        public string Caption { get; set; }

        public ChartType Type { get; set; }

        public override string ToString()
        {
            return Caption;
        }
    }
}
