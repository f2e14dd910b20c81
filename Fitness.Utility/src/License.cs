using System;

namespace Fitness.Utility
{
    /// <summary>
    /// 授权信息
    /// </summary>
    [Serializable]
    public class License
    {
        /// <summary>机器码</summary>
        public string MachineCode { get; set; }
        /// <summary>设备序列号</summary>
        public string Serial { get; set; }
    }
}
