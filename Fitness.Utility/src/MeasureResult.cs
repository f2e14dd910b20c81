namespace Fitness.Utility
{
    /// <summary>
    /// 测量结果
    /// </summary>
    public class MeasureResult
    {
        /// <summary>脂肪率（%）</summary>
        public double FP { get; set; }
        /// <summary>体重指数</summary>
        public double BMI { get; set; }
        /// <summary>腰臀比</summary>
        public double WHR { get; set; }
        /// <summary>水份含量</summary>
        public double Water { get; set; }
        /// <summary>人体表面积</summary>
        public double Area { get; set; }
        /// <summary>体型</summary>
        public int Build { get; set; }
    }
}
