using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Framework.UI.WinForm.Controls.RTF
{
    /// <summary>
    /// 富文本框：可批量更新，可插入图片，以 RTF 文本保存和读取
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        /// <summary>
        /// Mono 的 RichTextBox 不能保存 RTF 图片（插入时还会在文首多出一个字符），
        /// 并把汉字写成 \'XXXX（四位十六进制，RTF 不认）
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        private int updating;

        /// <summary>开始批量更新（暂停重画）</summary>
        public void BeginUpdate()
        {
            if (updating++ == 0)
            {
                SuspendLayout();
            }
        }

        /// <summary>结束批量更新并重画</summary>
        public void EndUpdate()
        {
            if (updating > 0 && --updating == 0)
            {
                ResumeLayout();
                Invalidate();
            }
        }

        /// <summary>内容的 RTF 文本</summary>
        public string GetRtfText()
        {
            if (!IsMono)
            {
                return Rtf;
            }
            // 把 Mono 写出的 \'XXXX（汉字及全角字符）改为 RTF 的 \uN?
            return Regex.Replace(Rtf, @"\\'([0-9A-F]{4})", m =>
            {
                int c = Convert.ToInt32(m.Groups[1].Value, 16);
                return (c >= 0x2E80 && c <= 0x9FFF) || (c >= 0xFF00 && c <= 0xFFEF) ? string.Format(@"\u{0}?", (short)c) : m.Value;
            });
        }

        /// <summary>
        /// 设置内容：RTF 文本按 RTF 读入，其它按纯文本
        /// </summary>
        public void SetRtfText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                Clear();
            }
            else if (text.TrimStart().StartsWith(@"{\rtf"))
            {
                Rtf = text;
            }
            else
            {
                Text = text;
            }
        }

        /// <summary>
        /// 在文本末尾插入图片（以 PNG 嵌入 RTF）；name 为图片名，animate 为 GIF 是否播放动画（只插入第一帧）。Mono 上不插入
        /// </summary>
        public void InsertGIF(string name, Image image, bool animate)
        {
            if (IsMono)
            {
                return;
            }
            byte[] png;
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
            StringBuilder rtf = new StringBuilder(@"{\rtf1{\pict\pngblip");
            // 尺寸：像素，及以缇（1/1440 英寸，按 96 DPI）表示的显示大小
            rtf.AppendFormat(@"\picw{0}\pich{1}\picwgoal{2}\pichgoal{3} ", image.Width, image.Height, image.Width * 15, image.Height * 15);
            foreach (byte b in png)
            {
                rtf.Append(b.ToString("x2"));
            }
            rtf.Append("}}");
            SelectionStart = TextLength;
            SelectedRtf = rtf.ToString();
        }
    }
}
