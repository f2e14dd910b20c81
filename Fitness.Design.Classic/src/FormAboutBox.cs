/*
 * Builds the About dialog in code: a 64×64 logo taken from the current style, a label with the
 * software name and the executing assembly's version, and one OK button that both Enter and Esc
 * press.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Fitness.Module;
using Fitness.Utility;

namespace Fitness.Design.Classic
{
    /// <summary>
    /// 关于
    /// </summary>
    public class FormAboutBox : DialogBase
    {
        public FormAboutBox()
        {
            Text = "关于 " + Common.SoftwareName;
            PictureBox logo = new PictureBox { Size = new Size(64, 64), Location = new Point(12, 12), SizeMode = PictureBoxSizeMode.Zoom };
            // Without a loaded style the logo box is still added, only empty.
            if (CommonData.Style != null)
            {
                logo.Image = CommonData.Style.GetStyleImage("About");
            }
            Label info = new Label
            {
                Location = new Point(90, 12),
                Size = new Size(270, 80),
                Text = string.Format("{0}\r\n版本 {1}\r\n\r\n配合人体脂肪测量仪使用的个人健康管理软件。", Common.SoftwareName, Assembly.GetExecutingAssembly().GetName().Version)
            };
            Controls.Add(logo);
            Controls.Add(info);
            Button ok = new Button { Text = "确定", Size = new Size(80, 28), Location = new Point(280, 100), DialogResult = DialogResult.OK };
            Controls.Add(ok);
            AcceptButton = CancelButton = ok;
            // 380×140 leaves room for the button's right edge at 280 + 80 = 360 and its bottom at
            // 100 + 28 = 128.
            ClientSize = new Size(380, 140);
        }
    }
}
