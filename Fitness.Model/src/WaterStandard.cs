/*
 * Holds a gender-specific integer range with two float values, Standard and BValue, keyed by Guid.
 */
using System;

namespace Fitness.Model
{
    public class WaterStandard
    {
        public Guid id { get; set; }
        public int gender { get; set; }
        public int minValue { get; set; }
        public int maxValue { get; set; }
        public float Standard { get; set; }
        public float BValue { get; set; }
    }
}
