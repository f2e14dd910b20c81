/*
 * Flat record of one stored measurement. It holds the same values as DeviceHistoryInfo, but with
 * the user's number, age, gender, height and weight inline instead of in a nested DeviceUserInfo.
 */
using System;

namespace Fitness.Utility
{
    /// <summary>
    /// 设备中保存的历史测量数据
    /// </summary>
    public class HistoryData
    {
        /// <summary>用户号码</summary>
        public int Number { get; set; }
        public int Age { get; set; }
        /// <summary>性别</summary>
        public int Gander { get; set; }
        /// <summary>身高（cm）</summary>
        public int Height { get; set; }
        public double Weight { get; set; }
        /// <summary>测量时间</summary>
        public DateTime Date { get; set; }
        /// <summary>脂肪率</summary>
        public double Fat { get; set; }
    }
}
