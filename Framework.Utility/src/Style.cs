using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Framework.Utility
{
    /// <summary>
    /// 界面风格：按键名保存颜色、图片与值
    /// </summary>
    public class Style
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, string> imagePaths = new Dictionary<string, string>();
        private readonly Dictionary<string, Image> images = new Dictionary<string, Image>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>
        /// 添加图片，路径相对于程序目录
        /// </summary>
        public void AddStyle(string key, string relativePath)
        {
            lock (images)
            {
                imagePaths[key] = relativePath;
                images.Remove(key);
            }
        }

        /// <summary>
        /// 添加颜色
        /// </summary>
        public void AddStyle(string key, Color color)
        {
            lock (colors)
            {
                colors[key] = color;
            }
        }

        /// <summary>
        /// 添加值
        /// </summary>
        public void AddStyleValue(string key, string value)
        {
            lock (values)
            {
                values[key] = value;
            }
        }

        /// <summary>
        /// 获取颜色，未知键返回 Color.Empty
        /// </summary>
        public Color GetStyleColor(string key)
        {
            Color color;
            lock (colors)
            {
                return colors.TryGetValue(key, out color) ? color : Color.Empty;
            }
        }

        /// <summary>
        /// 获取图片，首次使用时从程序目录加载并保留；未知键返回 null
        /// </summary>
        public Image GetStyleImage(string key)
        {
            lock (images)
            {
                Image image;
                if (images.TryGetValue(key, out image))
                {
                    return image;
                }
                string path;
                if (!imagePaths.TryGetValue(key, out path))
                {
                    return null;
                }
                path = Path.Combine(Application.StartupPath, path.Replace('\\', Path.DirectorySeparatorChar));
                image = File.Exists(path) ? Image.FromFile(path) : null;
                images[key] = image;
                return image;
            }
        }
    }
}
