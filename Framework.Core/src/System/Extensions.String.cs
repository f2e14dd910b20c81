using System;
using System.Text.RegularExpressions;

namespace System
{
    public static partial class Extensions
    {
        /// <summary>
        /// 判断字符串是否为空
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Boolean IsNullOrEmpty(this String s)
        {
            return String.IsNullOrEmpty(s);
        }

        /// <summary>
        /// 校验字符串是否匹配指定格式
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Boolean IsMatch(this String s, String pattern)
        {
            // Null input gives false instead of throwing; a null or invalid pattern still throws.
            if (s == null)
            {
                return false;
            }

            return Regex.IsMatch(s, pattern);
        }

        /// <summary>
        /// 获取第一个匹配值
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static String Match(this String s, String pattern)
        {
            if (s == null)
            {
                // Null input and no match both give an empty string.
                return "";
            }

            return Regex.Match(s, pattern).Value;
        }

        /// <summary>
        /// 判断字符串能否转换为整型
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Boolean IsInt(this String s)
        {
            int i = 0;
            return int.TryParse(s, out i);
        }

        /// <summary>
        /// 转换为整型
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int ToInt(this String s)
        {
            // Throws on null, non-numeric or out-of-range text; check with IsInt first.
            return int.Parse(s);
        }
    }
}
