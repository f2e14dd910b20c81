/*
 * Holds a user account with its chart settings and computes body figures from the stored weight,
 * height, age and Gender. Area and BMR call GetArea and GetBmr with the stored weight and height;
 * CalorieConsumption multiplies BMR by ActivityFactor, and ThermalEffect and CalorieIntake build
 * on that. Gender 1 and 0 pick the formulas; any other value makes each of these figures 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Fitness.Model
{
    public class Users : ICloneable
    {
        public Guid guid { get; set; }
        public string memo { get; set; }
        public DateTime createdate { get; set; }
        public bool isdelete { get; set; }
        public int Number { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public int Gender { get; set; }
        public int age { get; set; }
        public double Weight { get; set; }
        public int Height { get; set; }
        public double waist { get; set; }
        public double hip { get; set; }
        public string password { get; set; }
        public bool isprotected { get; set; }
        public int citycode { get; set; }
        public bool drawbmi { get; set; }
        public bool drawfp { get; set; }
        public bool drawwhr { get; set; }
        public bool drawweight { get; set; }
        public string bmilinecolor { get; set; }
        public string fplinecolor { get; set; }
        public string whrlinecolor { get; set; }
        public string weightlinecolor { get; set; }
        public string headimage { get; set; }
        public Image Img
        {
            get
            {
                try
                {
                    // A null headimage makes Path.Combine throw, which the catch turns into null,
                    // as it does for a missing or unreadable file; each read loads a new Image.
                    string imgPath = Path.Combine(Application.StartupPath, headimage);
                    if (File.Exists(imgPath))
                    {
                        return Image.FromFile(imgPath);
                    }
                }
                catch { }
                return null;
            }
        }
        public bool isguest { get; set; }

        public string leftChart { get; set; }
        public string rightChart { get; set; }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// 面积
        /// </summary>
        public double Area
        {
            get
            {
                return this.GetArea(Weight, Height);
            }
        }
        /// <summary>
        /// 计算人体面积m^2
        /// </summary>
        public double GetArea(double weight, int height)
        {
            double area = 0;
            switch (Gender)
            {
                case 1://男
                    // Example, height 170, weight 65: 0.969 + 0.7865 + 0.0882 = 1.8437 square
                    // metres.
                    area = 0.0057 * height + 0.0121 * weight + 0.0882;
                    break;
                case 0://女
                    // Example, height 160, weight 55: 1.168 + 0.6985 - 0.2106 = 1.6559 square
                    // metres.
                    area = 0.0073 * height + 0.0127 * weight - 0.2106;
                    break;
            }
            return area;
        }
        /// <summary>
        /// 劳动强度系数
        /// </summary>
        private float _activityFactor = 1.15f;
        public float ActivityFactor
        {
            get { return _activityFactor; }
            set { _activityFactor = value; }
        }
        /// <summary>
        /// 基础代谢率
        /// 女：BMR=[661+（9.6×体重）+（1.72×身高）-（4.7×年龄）]kcal
        /// 男：BMR=[67+（13.73×体重）+（5×身高）-（6.9×年龄）]kcal
        /// </summary>
        public double BMR
        {
            get
            {
                return this.GetBmr(Weight, Height);
            }
        }
        /// <summary>
        /// 基础代谢率
        /// 女：BMR=[661+（9.6×体重）+（1.72×身高）-（4.7×年龄）]kcal
        /// 男：BMR=[67+（13.73×体重）+（5×身高）-（6.9×年龄）]kcal
        /// </summary>
        public double GetBmr(double weight, int height)
        {
            // Weight and height come from the arguments but age always comes from the age
            // property, so passing another weight and height still uses the stored age.
            double bmr = 0;
            switch (Gender)
            {
                case 0://女
                    bmr = 661 + 9.6 * weight + 1.72 * height - 4.7 * age;
                    break;
                case 1://男
                    // Example, 65 kg, 170 cm, age 30: 67 + 892.45 + 850 - 207 = 1602.45 kcal.
                    bmr = 67 + 13.73 * weight + 5 * height - 6.9 * age;
                    break;
            }
            return bmr;
        }
        /// <summary>
        /// 日总消耗
        /// </summary>
        public double CalorieConsumption
        {
            get
            {
                // With the default factor 1.15, 1602.45 kcal becomes about 1842.8 kcal.
                return this.BMR * this.ActivityFactor;
            }
        }
        /// <summary>
        /// 食物热效应(TEF)系数为10%
        /// </summary>
        public double ThermalEffect
        {
            get
            {
                // 10% of the total consumption, which already holds the BMR: 1596.7 × 0.1 ≈ 159.7.
                return this.CalorieConsumption * 0.1;
            }
        }
        public double CalorieIntake
        {
            get
            {
                // Returns the daily consumption unchanged; ThermalEffect is not added.
                return this.CalorieConsumption;
            }
        }
        /// <summary>
        /// 图表显示风格样式名称
        /// </summary>
        public string styleName { get; set; }

        public bool ShowMeasureInfo { get; set; }
        #region ICloneable 成员
        public object Clone()
        {
            // MemberwiseClone copies every field, including _activityFactor; all fields are value
            // types or strings, so the copy shares only immutable strings with the original.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
