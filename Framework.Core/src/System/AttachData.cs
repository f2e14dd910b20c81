using System;
using System.Linq;
using System.Reflection;

namespace System
{
    /// <summary>
    /// 附加数据
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AttachDataAttribute : Attribute
    {
        /// <summary>
        /// The key becomes the short type name of the value, so new AttachData(5) has key "Int32";
        /// a null value throws here.
        /// </summary>
        public AttachDataAttribute(object value)
        {
            this.Key = value.GetType().Name;
            this.Value = value;
        }

        public AttachDataAttribute(string key, object value)
        {
            this.Key = key;
            this.Value = value;
        }

        public string Key { get; private set; }

        public object Value { get; private set; }
    }

    public static partial class Extensions
    {
        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public static T GetValue<T>(this Enum field)
        {
            // The lookup key here is the short type name, e.g. "Int32", as stored by the
            // single-argument attribute constructor; an explicit full-name key is also accepted.
            Object obj = field.GetValue(typeof(T).Name) ?? field.GetValue(typeof(T).FullName);
            return obj != null ? (T)obj : default(T);
        }

        /// <summary>
        /// 获取枚举值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="field"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static T GetValue<T>(this Enum field, String key)
        {
            // Returns default(T) when no matching attribute exists; a value of another type fails
            // the cast.
            Object obj = field.GetValue(key);
            if (obj != null)
            {
                return (T)obj;
            }

            return default(T);
        }

        /// <summary>
        /// 获取枚举值
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public static Object GetValue(this Enum field)
        {
            // GetField(field.ToString()) only finds a field for a defined single member; a
            // combined flags value or an undefined number gives null, and the next call then
            // throws.
            return field.GetType().GetField(field.ToString()).GetAttachData();
        }

        /// <summary>
        /// 获取枚举值
        /// </summary>
        /// <param name="field"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static Object GetValue(this Enum field, String key)
        {
            return field.GetType().GetField(field.ToString()).GetAttachData(key);
        }

        /// <summary>
        /// 获取附加数据
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        private static Object GetAttachData(this ICustomAttributeProvider provider)
        {
            return GetAttachData(provider, "");
        }

        /// <summary>
        /// 获取附加数据
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static Object GetAttachData(this ICustomAttributeProvider provider, string key)
        {
            // Inherited attributes are not searched. With an empty key the first attribute
            // returned wins, and the order of several attributes on one field is not fixed by the
            // runtime.
            AttachDataAttribute[] attrs = (AttachDataAttribute[])provider.GetCustomAttributes(typeof(AttachDataAttribute), false);
            if (String.IsNullOrEmpty(key))
            {
                if (attrs.Length > 0)
                {
                    return attrs[0].Value;
                }
            }
            else
            {
                foreach (var item in attrs)
                {
                    // Keys are compared case-sensitively; with duplicate keys the first found is
                    // returned.
                    if (item.Key == key)
                    {
                        return item.Value;
                    }
                }
            }
            return null;
        }
    }
}
