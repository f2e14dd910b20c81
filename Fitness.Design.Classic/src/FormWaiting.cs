/*
 * A borderless 320×90 window kept off the taskbar that shows a centred message in msgTxt, which
 * callers set directly; its colours come from the current style when one is loaded.
 */
using System.Drawing;
using System.Windows.Forms;
using Fitness.Module;

namespace Fitness.Design.Classic
{
    /// <summary>
    /// 测量时的等待提示窗
    /// </summary>
    public class FormWaiting : Form
    {
        /// <summary>提示文字</summary>
        public Label msgTxt;

        public FormWaiting()
        {
            msgTxt = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("微软雅黑", 12f)
            };
            Controls.Add(msgTxt);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 90);
            // The 2-pixel padding leaves a frame of the form's BackColor around the label, which
            // has the editor background.
            Padding = new Padding(2);
            if (CommonData.Style != null)
            {
                BackColor = CommonData.Style.GetStyleColor("BackColor");
                msgTxt.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
                msgTxt.BackColor = CommonData.Style.GetStyleColor("EditorBackColor");
            }
        }

        protected override void OnShown(System.EventArgs e)
        {
            // 居中于所属窗口
            if (Owner != null)
            {
                // E.g. an owner at 100,100 sized 800×600 puts this 320×90 form at 100 + (800 −
                // 320) / 2 = 340 and 100 + (600 − 90) / 2 = 355.
                Location = new Point(Owner.Left + (Owner.Width - Width) / 2, Owner.Top + (Owner.Height - Height) / 2);
            }
            base.OnShown(e);
        }
    }
}
