// 替身：硬盘序列号需要 Windows 的 kernel32 DeviceIoControl，本系统无法读取，这里只返回固定值。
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
        public static HardDiskInfo GetHddInfo(byte driveIndex)
        {
            return new HardDiskInfo { SerialNumber = "UNKNOWN" + driveIndex };
        }
    }
}
