/*
 * Holds one named entry keyed by a Guid, with a pinyin code and a single-precision standard value.
 */
using System;

namespace Fitness.Model
{
    /// <summary>
    /// CalorieConsumption对象
    /// </summary>
    public class CalorieConsumption
    {
        public Guid id { get; set; }
        public string PinyinCode { get; set; }
        public string caption { get; set; }
        public float standard { get; set; }
    }
}
