/*
 * Keeps named styles in one dictionary guarded by a lock on that dictionary, so adds from a
 * loading thread and lookups elsewhere do not interleave.
 */
using System.Collections.Generic;
using Framework.Utility;

namespace Fitness.Utility
{
    /// <summary>
    /// 界面风格管理器，按风格名称保存；可在加载线程写入的同时读取
    /// </summary>
    public class StyleManager
    {
        private readonly Dictionary<string, Style> styles = new Dictionary<string, Style>();

        /// <summary>
        /// 添加风格
        /// </summary>
        public void AddStyle(string name, Style style)
        {
            lock (styles)
            {
                // Adding an existing name replaces its style.
                styles[name] = style;
            }
        }

        /// <summary>
        /// 获取风格，未知名称返回 null
        /// </summary>
        public Style GetStyle(string name)
        {
            Style style;
            lock (styles)
            {
                // Null is checked first because Dictionary throws on a null key.
                return name != null && styles.TryGetValue(name, out style) ? style : null;
            }
        }
    }
}
