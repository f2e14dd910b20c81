// 替身：硬盘序列号原本经 Windows 的 kernel32 DeviceIoControl 读取；这里读取 Linux 在 /sys/block 中给出的磁盘序列号，没有时为空。
using System;
using System.IO;

namespace Framework.Utility
{
    /// <summary>
    /// 硬盘信息
    /// </summary>
    public struct HardDiskInfo
    {
        public string SerialNumber;
    }

    /// <summary>
    /// 硬盘信息读取
    /// </summary>
    public static class AtapiDevice
    {
        /// <summary>
        /// 第 driveIndex 块磁盘（/sys/block 中有设备的块设备，按名称排序）的序列号
        /// </summary>
        public static HardDiskInfo GetHddInfo(byte driveIndex)
        {
            string[] disks = Directory.Exists("/sys/block") ? Array.FindAll(Directory.GetDirectories("/sys/block"), d => Directory.Exists(Path.Combine(d, "device"))) : new string[0];
            Array.Sort(disks, StringComparer.Ordinal);
            string serial = "";
            if (driveIndex < disks.Length)
            {
                foreach (string file in new[] { Path.Combine(disks[driveIndex], "device/serial"), Path.Combine(disks[driveIndex], "serial") })
                {
                    if (serial.Length == 0 && File.Exists(file))
                    {
                        serial = File.ReadAllText(file).Trim();
                    }
                }
            }
            return new HardDiskInfo { SerialNumber = serial };
        }
    }
}
