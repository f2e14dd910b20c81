using System;

namespace Framework.Core
{
    /// <summary>
    /// Read and Write take an explicit length, so the buffer may be larger than the bytes moved;
    /// the return value gives the count actually transferred.
    /// </summary>
    public interface IDeviceBase
    {
        /// <summary>
        /// 设备参数
        /// </summary>
        DeviceParameter Parameter { get; set; }
        
        /// <summary>
        /// 打开设备
        /// </summary>
        /// <returns></returns>
        Boolean Open();
        /// <summary>
        /// 关闭设备
        /// </summary>
        void Close();
        /// <summary>
        /// 读取字节
        /// </summary>
        /// <returns></returns>
        Byte ReadByte();
        /// <summary>
        /// 写入字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        int WriteByte(byte data);
        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        Int32 Read(Byte[] data, Int32 length);
        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        Int32 Write(Byte[] data, Int32 length);
    }
}
