/*
 * Describes a device rejection. The enum names the error codes that a NACK answer carries, and the
 * exception records which command was refused and with which code.
 */
using System;

namespace Fitness.Utility
{
    /// <summary>
    /// 设备拒绝命令时的错误类型
    /// </summary>
    public enum FitnessDeviceWrongPacketType : byte
    {
        WrongAttachSign = 1,
        WrongCommand = 2,
        WrongMeasureSequnce = 3,
        DeviceError = 4,
        FatalDeviceFailure = 5,
        ManufacturerSetupError = 6
    }

    /// <summary>
    /// 设备以 NACK 拒绝命令
    /// </summary>
    public class FitnessNACKException : Exception
    {
        /// <summary>
        /// A code with no matching enum member still formats and shows as its plain number in the
        /// message.
        /// </summary>
        public FitnessNACKException(byte commandID, byte typeID)
            : base(string.Format("设备拒绝命令 0x{0:X2}，错误类型 {1}", commandID, (FitnessDeviceWrongPacketType)typeID))
        {
            this.ErrorCommandID = commandID;
            this.ErrorTypeID = typeID;
        }

        /// <summary>出错的命令</summary>
        public byte ErrorCommandID { get; private set; }

        /// <summary>错误类型</summary>
        public byte ErrorTypeID { get; private set; }
    }
}
