/*
 * Builds 64-byte request frames and validates answer frames for the body-fat scale protocol.
 * Request writes the sync byte, command, length, payload and an 8-bit additive checksum into a
 * zero-padded report. Parse checks the sync byte, the declared length and the checksum, and
 * returns null on any mismatch; it leaves the status byte for the caller to handle.
 */
using System;

namespace Fitness.Utility.Data
{
    /// <summary>
    /// 脂肪秤通信帧（格式见 FatCommandWrapper）
    /// </summary>
    public class FatPacket
    {
        /// <summary>请求帧起始字节</summary>
        public const byte RequestSync = 0xA5;
        /// <summary>应答帧起始字节</summary>
        public const byte AnswerSync = 0x5A;
        /// <summary>应答：成功</summary>
        public const byte Ack = 0x06;
        /// <summary>应答：拒绝，数据为错误类型</summary>
        public const byte Nack = 0x15;
        /// <summary>应答：等待双手握住设备，测量结果随后发送</summary>
        public const byte Wait = 0x11;
        /// <summary>报告长度</summary>
        public const int ReportLength = 64;

        public FatPacket(byte command, byte status, byte[] data)
        {
            this.Command = command;
            this.Status = status;
            this.Data = data;
        }

        /// <summary>命令</summary>
        public byte Command { get; private set; }
        /// <summary>应答状态</summary>
        public byte Status { get; private set; }
        /// <summary>数据</summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// 请求帧：A5 命令 长度 数据.. 校验和
        /// </summary>
        public static byte[] Request(byte command, params byte[] data)
        {
            // Unused tail bytes stay zero. The payload can be at most 60 bytes, because 3 header
            // bytes and the checksum must also fit in 64; a longer payload makes the copy or the
            // checksum write throw.
            byte[] report = new byte[ReportLength];
            report[0] = RequestSync;
            report[1] = command;
            report[2] = (byte)data.Length;
            Array.Copy(data, 0, report, 3, data.Length);
            // The checksum covers command, length and payload but not the sync byte. For command
            // 01 with 55 AA it is 01+02+55+AA = 0x102, which is stored as 0x02.
            report[3 + data.Length] = Sum(report, 1, 2 + data.Length);
            return report;
        }

        /// <summary>
        /// 解析应答帧：5A 命令 状态 长度 数据.. 校验和；格式不符时返回 null
        /// </summary>
        public static FatPacket Parse(byte[] report, int offset)
        {
            int length = report.Length - offset;
            // At least 5 bytes must be present (sync, command, status, length and checksum), and
            // the declared data count must leave room for the checksum after the data.
            if (length < 5 || report[offset] != AnswerSync || report[offset + 3] > length - 5)
            {
                return null;
            }
            int count = report[offset + 3];
            if (Sum(report, offset + 1, 3 + count) != report[offset + 4 + count])
            {
                return null;
            }
            byte[] data = new byte[count];
            Array.Copy(report, offset + 4, data, 0, count);
            return new FatPacket(report[offset + 1], report[offset + 2], data);
        }

        private static byte Sum(byte[] bytes, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count; i++)
            {
                sum += bytes[i];
            }
            return (byte)sum;
        }
    }
}
