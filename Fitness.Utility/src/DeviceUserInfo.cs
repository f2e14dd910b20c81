/*
 * Plain data holders for values exchanged with the scale: a stored user profile, version strings,
 * one history record and a serial number. FatCommandWrapper builds them from answer payloads and
 * turns user and serial values back into request bytes.
 */
using System;

namespace Fitness.Utility
{
    /// <summary>
    /// 设备中的用户信息（用户号 0-9）
    /// </summary>
    public class DeviceUserInfo
    {
        /// <summary>
        /// This is sent to the device as one byte, so only its low 8 bits are written.
        /// </summary>
        public int UserID { get; set; }
        public int UserAge { get; set; }
        public int UserGender { get; set; }
        /// <summary>身高（cm）</summary>
        public int UserStature { get; set; }
        /// <summary>体重（kg）</summary>
        public double UserWeight { get; set; }
    }

    /// <summary>
    /// 设备的硬件信息
    /// </summary>
    public class DeviceInfo
    {
        public string HardwareVersion { get; set; }
        public string SoftwareVersion { get; set; }
    }

    /// <summary>
    /// 设备中的一条历史记录
    /// </summary>
    public class DeviceHistoryInfo
    {
        public DeviceUserInfo UserInfo { get; set; }
        public DateTime MeasureTime { get; set; }
        /// <summary>脂肪率</summary>
        public double FatRatio { get; set; }
    }

    /// <summary>
    /// 控制板序列号
    /// </summary>
    public class SerialNoKit
    {
        public SerialNoKit(string serialNumber)
        {
            this.SerialNumber = serialNumber;
        }

        public string SerialNumber { get; private set; }
    }
}
