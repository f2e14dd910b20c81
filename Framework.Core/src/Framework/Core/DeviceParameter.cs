using System;

namespace Framework.Core
{
    /// <summary>
    /// 设备参数
    /// </summary>
    public class DeviceParameter
    {
        /// <summary>
        /// 设备标示符
        /// </summary>
        public String DeviceID { get; set; }

        /// <summary>
        /// PID
        /// </summary>
        public String PID { get; set; }

        /// <summary>
        /// VID
        /// </summary>
        public String VID { get; set; }

        /// <summary>
        /// 端口号
        /// </summary>
        public Int32 PortNumber { get; set; }

        /// <summary>
        /// 波特率
        /// </summary>
        public Int32 BaudRate { get; set; }

        /// <summary>
        /// 数据位
        /// </summary>
        public Int32 DataBit { get; set; }
        /// <summary>
        /// 停止位
        /// </summary>
        public Int32 StopBit { get; set; }

        /// <summary>
        /// 校验位
        /// </summary>
        public Int32 ParityBit { get; set; }
    }
}
