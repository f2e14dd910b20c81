/*
 * Dialog for the SMTP account used to send mail. OnLoad creates an EmailConfigManager, loads it
 * and copies Current into the controls. Accept writes the controls back into that same Current
 * object and saves, so it depends on OnLoad having run. A successful save closes the dialog with
 * Yes.
 */
using System;
using System.Windows.Forms;

namespace Fitness.Design.Classic.Editor
{
    /// <summary>
    /// 发送反馈邮件的 SMTP 帐户设置，保存在 Config\Config.db；保存成功时返回 DialogResult.Yes
    /// </summary>
    public class Config : DialogBase
    {
        private readonly TextBox smtp = new TextBox();
        private readonly NumericUpDown port = new NumericUpDown { Maximum = 65535, Value = 25 };
        private readonly CheckBox ssl = new CheckBox { Text = "使用 SSL 加密连接", AutoSize = true };
        private readonly TextBox email = new TextBox();
        private readonly TextBox caption = new TextBox();
        private readonly TextBox user = new TextBox();
        private readonly TextBox password = new TextBox { UseSystemPasswordChar = true };
        /// <summary>
        /// Created in OnLoad, not in the constructor.
        /// </summary>
        private EmailConfigManager manager;

        public Config()
        {
            Text = "邮件设置";
            // Callers see Yes only after a successful save.
            OkResult = DialogResult.Yes;
            AddRow("SMTP 服务器:", smtp);
            AddRow("端口:", port);
            AddRow("", ssl);
            AddRow("发件人地址:", email);
            AddRow("发件人名称:", caption);
            AddRow("用户名:", user);
            AddRow("密码:", password);
            AddButtons("保存");
        }

        protected override void OnLoad(EventArgs e)
        {
            manager = new EmailConfigManager();
            manager.Load();
            ConfigData current = manager.Current;
            smtp.Text = current.SMTPAdd;
            // A stored port of zero or less falls back to 25.
            port.Value = current.SMTPPort > 0 ? current.SMTPPort : 25;
            ssl.Checked = current.EnableSsl;
            email.Text = current.EmailAdd;
            caption.Text = current.UserCaption;
            user.Text = current.UserName;
            password.Text = current.PassWord;
            base.OnLoad(e);
        }

        protected override bool Accept()
        {
            ConfigData current = manager.Current;
            // Text fields are trimmed, but the password is stored exactly as typed.
            current.SMTPAdd = smtp.Text.Trim();
            current.SMTPPort = (int)port.Value;
            current.EnableSsl = ssl.Checked;
            current.EmailAdd = email.Text.Trim();
            current.UserCaption = caption.Text.Trim();
            current.UserName = user.Text.Trim();
            current.PassWord = password.Text;
            // On failure the dialog stays open and keeps the edited values.
            if (!manager.Save())
            {
                Warn("保存设置时出错");
                return false;
            }
            return true;
        }
    }
}
