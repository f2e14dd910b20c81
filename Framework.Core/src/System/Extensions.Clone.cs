/*
 * Deep-copies an object by serializing it with BinaryFormatter into a memory stream and reading a
 * new graph back. Every object in the graph must be serializable, or Serialize throws.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace System
{
    /// <summary>
    /// 对象扩展
    /// </summary>
    public static partial class Extensions
    {
        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static T Clone<T>(this T t)
        {
            return (T)CloneObject(t);
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static Object CloneObject(Object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The Clone state in the StreamingContext tells serialization callbacks that the
                // copy is made for cloning.
                BinaryFormatter bf = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
                //序列化
                bf.Serialize(ms, obj);
                // Serialize leaves the position at the end of the stream. Without this rewind,
                // Deserialize would start reading there.
                ms.Seek(0, SeekOrigin.Begin);
                //反序列化
                return bf.Deserialize(ms);
            }
        }
    }
}
