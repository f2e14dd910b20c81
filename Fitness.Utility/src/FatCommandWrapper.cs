/*
 * Drives the scale through an already opened IDeviceBase, writing one request report and reading
 * its answer for each command. Each public method packs its arguments into a big-endian payload
 * and calls Send. Send writes the frame from FatPacket.Request and then calls Receive, and the
 * method unpacks the answer's Data with Word, ToUser or ToTime. Receive raises IOException for a
 * failed read or a malformed or mismatched answer, and FitnessNACKException for a NACK, so callers
 * get either a parsed answer or an exception. Measure is the one command that may need a second
 * read.
 */
using System;
using System.IO;
using System.Text;
using Fitness.Utility.Data;
using Framework.Core;

namespace Fitness.Utility
{
    /// <summary>
    /// 脂肪秤命令。
    /// 通信格式：每个请求和应答都是一个 64 字节的报告（HID 读写时前面另有 1 字节报告号 0）。
    ///   请求  A5 命令 长度 数据.. 校验和      校验和 = (命令 + 长度 + 数据..) mod 256
    ///   应答  5A 命令 状态 长度 数据.. 校验和  校验和 = (命令 + 状态 + 长度 + 数据..) mod 256
    /// 状态 06 成功；15 拒绝（NACK），数据为 1 字节错误类型 FitnessDeviceWrongPacketType；
    /// 11 测量中，秤等待用户双手握住手柄，测量结果以第二个应答发送。
    /// 多字节数值高位在前；体重与脂肪率、BMI 为 10 倍的整数；时间为 年(2) 月 日 时 分 秒。
    /// 命令：
    ///   01 连接  数据 55 AA（连接标志）        02 断开
    ///   10 测量  身高(2) 体重(2) 年龄 性别 → 脂肪率(2) BMI(2) 体型
    ///   20 读时间 → 时间                       21 写时间 时间
    ///   30 读用户 编号 → 编号 身高(2) 体重(2) 年龄 性别    31 写用户 编号 身高(2) 体重(2) 年龄 性别
    ///   40 硬件信息 → 硬件版本(2) 软件版本(2)
    ///   41 读序列号 → ASCII                    42 写序列号 ASCII
    ///   50 读历史记录 序号(2) → 编号 身高(2) 体重(2) 年龄 性别 时间 脂肪率(2)
    /// 性别：1 男，0 女。用户编号 0-9。
    /// </summary>
    public class FatCommandWrapper
    {
        private const byte CmdConnect = 0x01;
        private const byte CmdDisconnect = 0x02;
        private const byte CmdMeasure = 0x10;
        private const byte CmdReadTime = 0x20;
        private const byte CmdWriteTime = 0x21;
        private const byte CmdReadUser = 0x30;
        private const byte CmdWriteUser = 0x31;
        private const byte CmdHardware = 0x40;
        private const byte CmdReadSerial = 0x41;
        private const byte CmdWriteSerial = 0x42;
        private const byte CmdReadHistory = 0x50;

        /// <summary>
        /// Used for every write and read; each command writes one report and reads its answer
        /// before returning.
        /// </summary>
        private readonly IDeviceBase device;

        /// <summary>
        /// 使用已打开的设备
        /// </summary>
        public FatCommandWrapper(IDeviceBase device)
        {
            this.device = device;
        }

        /// <summary>连接</summary>
        public bool Connect()
        {
            return Send(CmdConnect, 0x55, 0xAA) != null;
        }

        /// <summary>断开</summary>
        public bool Disconnect()
        {
            return Send(CmdDisconnect) != null;
        }

        /// <summary>
        /// 测量；秤等待双手握住时通知 Common.BeforeMeasure
        /// </summary>
        public MeasureResult Measure(MeasureArgs args)
        {
            byte[] user = UserBytes(args.Height, args.Weight, args.Age, args.Gender);
            FatPacket answer = Send(CmdMeasure, user);
            // A Wait status means the scale is waiting for both hands on the handles. The flag is
            // raised before the second read, which carries the actual result.
            if (answer.Status == FatPacket.Wait)
            {
                Common.BeforeMeasure = true;
                answer = Receive(CmdMeasure);
            }
            // Values arrive as tenths: fat bytes 00 FA give 250 / 10.0 = 25.0.
            return new MeasureResult
            {
                FP = Word(answer.Data, 0) / 10.0,
                BMI = Word(answer.Data, 2) / 10.0,
                Build = answer.Data[4]
            };
        }

        /// <summary>读取设备时间</summary>
        public DateTime ReadDeviceTime()
        {
            return ToTime(Send(CmdReadTime).Data, 0);
        }

        /// <summary>设置设备时间</summary>
        public bool WriteDeviceTime(DateTime time)
        {
            // The year takes two bytes, high byte first, matching the layout that ToTime reads
            // back.
            return Send(CmdWriteTime, (byte)(time.Year >> 8), (byte)time.Year, (byte)time.Month, (byte)time.Day, (byte)time.Hour, (byte)time.Minute, (byte)time.Second) != null;
        }

        /// <summary>读取用户信息（编号 0-9）</summary>
        public DeviceUserInfo ReadUserInfo(byte userId)
        {
            return ToUser(Send(CmdReadUser, userId).Data, 0);
        }

        /// <summary>写入用户信息</summary>
        public bool WriteUserInfo(DeviceUserInfo info)
        {
            byte[] data = new byte[7];
            data[0] = (byte)info.UserID;
            // Byte 0 is the user number, and bytes 1-6 reuse the measurement layout: height,
            // weight in tenths, age and gender.
            UserBytes(info.UserStature, info.UserWeight, info.UserAge, info.UserGender).CopyTo(data, 1);
            return Send(CmdWriteUser, data) != null;
        }

        /// <summary>硬件信息</summary>
        public DeviceInfo QueryHardware()
        {
            byte[] data = Send(CmdHardware).Data;
            // Each version is two bytes shown as major.minor in decimal, so bytes 01 0A give
            // "1.10".
            return new DeviceInfo { HardwareVersion = data[0] + "." + data[1], SoftwareVersion = data[2] + "." + data[3] };
        }

        /// <summary>读取序列号</summary>
        public SerialNoKit QueryDeviceSerialNo()
        {
            return new SerialNoKit(Encoding.ASCII.GetString(Send(CmdReadSerial).Data));
        }

        /// <summary>写入序列号</summary>
        public bool WriteDeviceSeriaoNo(SerialNoKit kit)
        {
            return Send(CmdWriteSerial, Encoding.ASCII.GetBytes(kit.SerialNumber)) != null;
        }

        /// <summary>读取一条历史记录</summary>
        public DeviceHistoryInfo ReadHistoryData(int index)
        {
            // The record index is sent as two bytes, high byte first, so only indexes 0-65535 can
            // be addressed; higher bits are dropped.
            byte[] data = Send(CmdReadHistory, (byte)(index >> 8), (byte)index).Data;
            // Payload offsets: user fields at 0-6, time at 7-13, and the fat ratio in tenths at
            // 14-15.
            return new DeviceHistoryInfo { UserInfo = ToUser(data, 0), MeasureTime = ToTime(data, 7), FatRatio = Word(data, 14) / 10.0 };
        }

        /// <summary>
        /// 发送请求并读取应答；设备拒绝时抛出 FitnessNACKException
        /// </summary>
        private FatPacket Send(byte command, params byte[] data)
        {
            byte[] report = FatPacket.Request(command, data);
            // A short write counts as a failure and is not retried.
            if (device.Write(report, report.Length) != report.Length)
            {
                throw new IOException("写入设备失败");
            }
            return Receive(command);
        }

        private FatPacket Receive(byte command)
        {
            // One extra byte holds the leading HID report number, so the 64-byte frame starts at
            // index 1.
            byte[] report = new byte[FatPacket.ReportLength + 1];
            if (device.Read(report, report.Length) <= 0)
            {
                throw new IOException("设备无应答");
            }
            FatPacket answer = FatPacket.Parse(report, 1);
            // An answer for a different command is treated as malformed, so an out-of-order answer
            // surfaces as an IOException.
            if (answer == null || answer.Command != command)
            {
                throw new IOException("设备应答格式不正确");
            }
            if (answer.Status == FatPacket.Nack)
            {
                // A NACK with no data is reported with error type 0.
                throw new FitnessNACKException(command, answer.Data.Length > 0 ? answer.Data[0] : (byte)0);
            }
            return answer;
        }

        private static byte[] UserBytes(int height, double weight, int age, int gender)
        {
            // Weight is sent in tenths after Math.Round, which rounds halves to even: 65.25 kg
            // gives 652.5 and then 652.
            int weight10 = (int)Math.Round(weight * 10);
            return new byte[] { (byte)(height >> 8), (byte)height, (byte)(weight10 >> 8), (byte)weight10, (byte)age, (byte)gender };
        }

        private static DeviceUserInfo ToUser(byte[] data, int offset)
        {
            return new DeviceUserInfo
            {
                UserID = data[offset],
                UserStature = Word(data, offset + 1),
                UserWeight = Word(data, offset + 3) / 10.0,
                UserAge = data[offset + 5],
                UserGender = data[offset + 6]
            };
        }

        private static DateTime ToTime(byte[] data, int offset)
        {
            // The DateTime constructor throws ArgumentOutOfRangeException if the device returns an
            // impossible field, such as month 0.
            return new DateTime(Word(data, offset), data[offset + 2], data[offset + 3], data[offset + 4], data[offset + 5], data[offset + 6]);
        }

        private static int Word(byte[] data, int offset)
        {
            // High byte first: 01 2C gives 0x012C = 300.
            return data[offset] << 8 | data[offset + 1];
        }
    }
}
