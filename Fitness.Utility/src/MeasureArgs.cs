namespace Fitness.Utility
{
    /// <summary>
    /// 测量参数
    /// </summary>
    public class MeasureArgs
    {
        /// <summary>身高（cm）</summary>
        public int Height { get; set; }
        /// <summary>体重（kg）</summary>
        public double Weight { get; set; }
        /// <summary>年龄</summary>
        public int Age { get; set; }
        /// <summary>性别</summary>
        public int Gender { get; set; }
        /// <summary>腰围</summary>
        public double Waist { get; set; }
        /// <summary>臀围</summary>
        public double Hip { get; set; }
    }
}
