/*
 * Holds one dated measurement for a user, keyed by Guid: age, weight, height, waist and hip, with
 * figures named bmi, whr, fp, area, bmr and water, plus a Build code and an isdelete flag; none of
 * these values are computed here.
 */
using System;

namespace Fitness.Model
{
    public class HealthData
    {
        public Guid guid { get; set; }
        public double fp { get; set; }
        public DateTime createdate { get; set; }
        public bool isdelete { get; set; }
        public Guid userguid { get; set; }
        public int age { get; set; }
        public double weight { get; set; }
        public int height { get; set; }
        public double waist { get; set; }
        public double hip { get; set; }
        public double bmi { get; set; }
        public double whr { get; set; }
        public int Build { get; set; }
        public double area { get; set; }
        public double bmr { get; set; }
        public double water { get; set; }
    }
}
