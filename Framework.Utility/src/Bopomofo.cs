using System.Text;

namespace Framework.Utility
{
    /// <summary>
    /// 汉字拼音
    /// </summary>
    public static class Bopomofo
    {
        /// <summary>
        /// GB2312 一级汉字按拼音排序，每个声母首字的区位码
        /// </summary>
        private static readonly int[] Codes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string Letters = "abcdefghjklmnopqrstwxyz";

        /// <summary>
        /// 取每个汉字拼音的首字母（小写）；字母与数字原样保留（小写），其它字符略去
        /// </summary>
        public static string GetAllFirstPinyin(string text)
        {
            StringBuilder result = new StringBuilder();
            if (text == null)
            {
                return "";
            }
            Encoding gb2312 = Encoding.GetEncoding(936);
            foreach (char c in text)
            {
                if (c < 128)
                {
                    if (char.IsLetterOrDigit(c))
                    {
                        result.Append(char.ToLower(c));
                    }
                    continue;
                }
                byte[] bytes = gb2312.GetBytes(c.ToString());
                if (bytes.Length != 2)
                {
                    continue;
                }
                int code = bytes[0] * 256 + bytes[1];
                for (int i = 0; i < Letters.Length; i++)
                {
                    if (code >= Codes[i] && code < Codes[i + 1])
                    {
                        result.Append(Letters[i]);
                        break;
                    }
                }
            }
            return result.ToString();
        }
    }
}
