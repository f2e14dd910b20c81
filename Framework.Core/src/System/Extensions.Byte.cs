using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System
{

    /// <summary>
    /// 转换扩展
    /// </summary>
    public static partial class Extensions
    {
        #region 数据转HEX字符串
        /// <summary>
        /// 转换为HEX字符串大写
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static String ToHex(this byte b)
        {
            // Always two uppercase digits: 10 gives "0A".
            return b.ToString("X2");
        }

        /// <summary>
        /// 转换为HEX字符串大写
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static String ToHex(this IEnumerable<Byte> bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Byte b in bytes)
            {
                // No separator between bytes: {1, 255} gives "01FF".
                sb.Append(b.ToHex());
            }
            return sb.ToString();
        }
        #endregion

        #region DATA转64字符串
        /// <summary>
        /// DATA转64字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static String ToBase64String(byte[] bytes)
        {
            return Convert.ToBase64String(bytes);
        }
        #endregion

        #region 将字节数组转为32位整型
        /// <summary>
        /// 将字节数组转为32位整型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public static int ToInt(this byte[] value, int startIndex)
        {
            // Reads 4 bytes from startIndex in the machine's byte order, which is little-endian on
            // x86: {1,0,0,0} gives 1.
            return BitConverter.ToInt32(value, startIndex);
        }
        #endregion

        #region 将字节数组转为64位整型
        /// <summary>
        /// 将字节数组转为64位整型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Int64 ToInt64(this byte[] value, int startIndex)
        {
            return BitConverter.ToInt64(value, startIndex);
        }
        #endregion

        #region 将比特数据解码
        /// <summary>
        /// 将比特数据解码
        /// </summary>
        /// <param name="data"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static String Decode(this byte[] data, Encoding encoding)
        {
            return encoding.GetString(data);
        }
        #endregion

        #region Hash算法
        /// <summary>
        /// 哈希运算
        /// </summary>
        /// <param name="data"></param>
        /// <param name="hashName"></param>
        /// <returns></returns>
        public static Byte[] Hash(this Byte[] data, String hashName)
        {
            System.Security.Cryptography.HashAlgorithm hash = null;
            if (String.IsNullOrEmpty(hashName))
            {
                // With no name the platform default algorithm is used. An unknown name makes
                // Create return null and the next line throw.
                hash = System.Security.Cryptography.HashAlgorithm.Create();
            }
            else
            {
                hash = System.Security.Cryptography.HashAlgorithm.Create(hashName);
            }
            return hash.ComputeHash(data);
        }

        /// <summary>
        /// 哈希运算
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Byte[] Hash(this Byte[] data)
        {
            return data.Hash((String)null);
        }
        #endregion

        #region 获取对象比特位
        /// <summary>
        /// 获取对象比特位
        /// </summary>
        /// <param name="b"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Boolean GetBit(this byte b, int index)
        {
            // index counts from 0 as the lowest bit: 0x04.GetBit(2) is true. The shift count is
            // masked to 5 bits, so index 8 tests nothing in a byte and gives false.
            return (b & (1 << index)) > 0;
        }
        #endregion

        #region 设置对象比特位
        /// <summary>
        /// 设置对象比特位
        /// </summary>
        /// <param name="b"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static byte SetBit(this byte b, int index)
        {
            // The byte is passed by value, so the result must be assigned back by the caller.
            b |= (byte)(1 << index);
            return b;
        }
        #endregion

        #region 清除对象比特位
        /// <summary>
        /// 清除对象比特位
        /// </summary>
        /// <param name="b"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static byte ClearBit(this byte b, int index)
        {
            // Same as a bitwise not of the mask within 8 bits: clearing bit 1 of 0x07 gives 0x05.
            b &= (byte)(0xFF - (1 << index));
            return b;
        }
        #endregion

        #region 反转对象比特位
        /// <summary>
        /// 反转对象比特位
        /// </summary>
        /// <param name="b"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static byte ReverseBit(this byte b, int index)
        {
            // Flips only the indexed bit: 0x05 with index 0 gives 0x04.
            b ^= (byte)(1 << index);
            return b;
        }
        #endregion

        #region 保存到文件
        /// <summary>
        /// 将内存数据保存到文件中
        /// </summary>
        /// <param name="data"></param>
        /// <param name="path"></param>
        public static void Save(this Byte[] data, String path)
        {
            System.IO.File.WriteAllBytes(path, data);
        }
        #endregion

        /// <summary>
        /// 转换为流
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static System.IO.MemoryStream ToMemoryStream(this Byte[] data)
        {
            // The stream wraps the same array without copying, so writes to it change data, and it
            // cannot grow.
            return new System.IO.MemoryStream(data);
        }

        /// <summary>
        /// 强制类型转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T Cast<T>(this object obj)
        {
            return (T)obj;
        }
    }
}
