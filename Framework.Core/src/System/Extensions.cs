/*
 * Attaches values to enum members at run time through a shared dictionary keyed by enum type,
 * member and caller key. AddTagValue creates the dictionary on first use and stores a value.
 * GetTagValue reads it back, or returns default(T) when nothing is stored.
 */
using System;
using System.Collections.Generic;

namespace System
{
    /// <summary>
    /// 为字段附加数据
    /// </summary>
    public static partial class Extensions
    {
        /// <summary>
        /// Serializes the first creation of the dictionary and the check-then-add in AddTagValue.
        /// </summary>
        private static readonly Object dataLock = new Object();

        /// <summary>
        /// 附加数据集
        /// </summary>
        public static IDictionary<String, Object> data { get; set; }

        /// <summary>
        /// 设置标记
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="field"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void AddTagValue<T>(this Enum field, String key, T value)
        {
            lock (dataLock)
            {
                if (data == null)
                {
                    data = new Dictionary<String, Object>();
                }

                String dataKey = GetDataKey(field, key);
                // A key that is already present keeps its first value, and later adds for it are
                // ignored.
                if (!data.ContainsKey(dataKey))
                {
                    data.Add(dataKey, value);
                }
            }
        }

        /// <summary>
        /// 获取枚举数据Key
        /// </summary>
        /// <param name="field"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String GetDataKey(Enum field, string key)
        {
            // For example, member Red of enum MyApp.Color with key "Name" gives
            // "MyApp.Color.Red,Name".
            return String.Format("{0}.{1},{2}", field.GetType().FullName, field, key);
        }

        /// <summary>
        /// 获取标记值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="field"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static T GetTagValue<T>(this Enum field, String key)
        {
            String dataKey = GetDataKey(field, key);
            if (data != null && data.ContainsKey(dataKey))
            {
                // The stored value is cast to T, so reading with a type other than the one stored
                // throws InvalidCastException.
                return (T)data[dataKey];
            }

            return default(T);
        }
    }
}
