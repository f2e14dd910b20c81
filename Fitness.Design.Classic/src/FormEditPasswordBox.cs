/*
 * Changes a user's password in Accept: the old entry is hashed and compared with the stored hash,
 * the two new entries must match, and then the user object is changed and saved, with its previous
 * values put back if the save fails.
 */
using System.Windows.Forms;
using Fitness.Model;

namespace Fitness.Design.Classic
{
    /// <summary>
    /// 修改用户的密码：先验证原密码，新密码两次输入须一致；新密码为空即取消密码保护
    /// </summary>
    public class FormEditPasswordBox : DialogBase
    {
        private readonly Users user;
        private readonly TextBox oldPassword = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox newPassword = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox confirm = new TextBox { UseSystemPasswordChar = true };

        public FormEditPasswordBox(Users user)
        {
            this.user = user;
            Text = string.Format("修改密码 - {0}", user.name);
            AddRow("原密码:", oldPassword);
            AddRow("新密码:", newPassword);
            AddRow("确认新密码:", confirm);
            AddButtons("修改");
        }

        protected override bool Accept()
        {
            // A null stored password is compared as NoPassword.
            if (HashPassword(oldPassword.Text) != (user.password ?? NoPassword))
            {
                Warn("原密码不正确，请重新输入!");
                return false;
            }
            if (newPassword.Text != confirm.Text)
            {
                Warn("两次输入的新密码不一致，请重新输入!");
                return false;
            }
            string old = user.password;
            bool protect = user.isprotected;
            user.password = HashPassword(newPassword.Text);
            // An empty new password turns protection off, but its hash is still stored.
            user.isprotected = newPassword.Text.Length > 0;
            if (!Fitness.BLL.Users.Update(user))
            {
                // Put the in-memory user back so a failed save leaves it as it was.
                user.password = old;
                user.isprotected = protect;
                Warn("保存数据时出错");
                return false;
            }
            return true;
        }
    }
}
