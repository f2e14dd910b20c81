/*
 * Base form for the app's dialogs. Subclasses stack label-and-control rows with AddRow or AddBlock
 * while a running top offset grows, then call AddButtons once to place OK and Cancel under the
 * last row and fit the height. OK calls the overridable Accept and sets DialogResult to OkResult
 * only when Accept returns true, which closes the modal dialog; Cancel closes through its own
 * DialogResult. The class also provides the warning box and the password hashing used when users
 * are saved.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Fitness.Module;
using Fitness.Utility;

namespace Fitness.Design.Classic
{
    /// <summary>
    /// 对话框的共用部分：逐行排列“标签 + 输入控件”，底部为确定、取消按钮；确定时先调用 Accept 校验
    /// </summary>
    public class DialogBase : Form
    {
        /// <summary>不设密码时保存的值</summary>
        public const string NoPassword = "d4703f297aedf447c7dd85db46a3d075";

        /// <summary>
        /// Y position of the next row, advanced by each AddRow and AddBlock.
        /// </summary>
        private int top = 12;
        /// <summary>
        /// OK has no DialogResult of its own, so only the click handler decides whether the dialog
        /// closes.
        /// </summary>
        private readonly Button ok = new Button { Size = new Size(80, 28) };
        private readonly Button cancel = new Button { Text = "取消", Size = new Size(80, 28), DialogResult = DialogResult.Cancel };

        public DialogBase()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Font = new Font("微软雅黑", 9f);
            ClientSize = new Size(380, 100);
            // Colours come from the current style only when one is loaded.
            if (CommonData.Style != null)
            {
                BackColor = CommonData.Style.GetStyleColor("EditorBackColor");
                ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            }
            ok.Click += new EventHandler(ok_Click);
            // Enter triggers ok_Click and Esc triggers Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>确定时返回的结果</summary>
        protected DialogResult OkResult = DialogResult.OK;

        /// <summary>
        /// 添加一行：左侧标签，右侧控件
        /// </summary>
        protected T AddRow<T>(string label, T control) where T : Control
        {
            Controls.Add(new Label { Text = label, Location = new Point(12, top + 4), AutoSize = true });
            control.Location = new Point(110, top);
            // Every control except a check box is stretched to the right margin; a check box keeps
            // its width unless it is narrower than 100. With the 380-pixel client width, the
            // stretched width is 258 and ends 12 pixels from the edge.
            if (control.Width < 100 || !(control is CheckBox))
            {
                control.Width = ClientSize.Width - 122;
            }
            Controls.Add(control);
            // Rows are at least 30 pixels apart, e.g. a 72-pixel list box advances top by 78.
            top += Math.Max(30, control.Height + 6);
            return control;
        }

        /// <summary>
        /// 添加一个占整行的控件（保持其大小）
        /// </summary>
        protected T AddBlock<T>(T control) where T : Control
        {
            control.Location = new Point(12, top);
            Controls.Add(control);
            top += control.Height + 6;
            return control;
        }

        /// <summary>
        /// 放置确定、取消按钮并调整窗体高度
        /// </summary>
        protected void AddButtons(string okText)
        {
            ok.Text = okText;
            // Must be called after the last row because it reads top; with width 380, OK spans
            // 200–280, Cancel spans 288–368, and the client height becomes top + 48.
            ok.Location = new Point(ClientSize.Width - 180, top + 8);
            cancel.Location = new Point(ClientSize.Width - 92, top + 8);
            Controls.Add(ok);
            Controls.Add(cancel);
            ClientSize = new Size(ClientSize.Width, top + 48);
        }

        /// <summary>确定前的校验与保存，返回 false 时对话框不关闭</summary>
        protected virtual bool Accept()
        {
            return true;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (Accept())
            {
                // Assigning DialogResult on a modal form closes it and makes ShowDialog return
                // this value.
                DialogResult = OkResult;
            }
        }

        /// <summary>显示提示信息</summary>
        protected static void Warn(string message)
        {
            Fitness.Design.Classic.Controls.MessageBox.Show(message, Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 保存的密码：空密码为 NoPassword，否则为 MD5 的十六进制
        /// </summary>
        public static string HashPassword(string password)
        {
            // Null and empty passwords both map to NoPassword.
            if (string.IsNullOrEmpty(password))
            {
                return NoPassword;
            }
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hex = new StringBuilder();
                // Lowercase hex of the MD5 digest of the UTF-8 bytes, always 32 characters.
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(password)))
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
