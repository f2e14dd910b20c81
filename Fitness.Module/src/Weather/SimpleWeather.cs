using System;

namespace Fitness.Module.Weather
{
    /// <summary>
    /// 表示 Weather 信息对象
    /// </summary>
    public class SimpleWeather
    {
        #region 构造方法 -------------------------------------------------------

        /// <summary>
        /// 构造方法
        /// </summary>
        private SimpleWeather() { }

        /// <summary>
        /// 构造方法，以 Text 分隔符返回的一行文字进行解析
        /// </summary>
        /// <param name="text"></param>
        public SimpleWeather(string text) : this()
        {
            // For a null or empty input, all properties stay null and IsValid stays false, and no
            // exception is thrown.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // Only the '|' separator is used, and no trimming is done, so spaces around fields are
            // kept in the stored values.
            string[] array = text.Split(new char[] { '|' });

            //应该有3项
            if (array.Length != 3)
            {
                // An input with two or four fields is rejected as a whole, e.g. "a|b" or
                // "a|b|c|d". Callers must check IsValid before reading the properties.
                return;
            }

            this.ImageFrom = array[0];
            this.ImageTo = array[1];
            this.Description = array[2];
            // IsValid becomes true only when exactly three fields were found; empty fields such as
            // "||" still count as valid.
            this.IsValid = true;
        }

        #endregion

        #region 属性 -------------------------------------------------------

        /// <summary>
        /// 返回 早晨的 WEATHER 图片
        /// </summary>
        public string ImageFrom { get; private set; }

        /// <summary>
        /// 返回晚上的 WEATHER 图片
        /// </summary>
        public string ImageTo { get; private set; }

        /// <summary>
        /// 返回文本说明
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// 返回数据是否有效
        /// </summary>
        public bool IsValid { get; private set; }

        #endregion

        public override string ToString()
        {
            // Returns null when parsing failed, because Description is never assigned in that
            // case.
            return this.Description;
        }
    }
}
