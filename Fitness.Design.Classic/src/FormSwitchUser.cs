/*
 * Lets the user choose who becomes the current user. The picker holds every user except the admin;
 * a choice is shown in a label and enables the password box only when that user is protected.
 * Accept checks the password, sets CommonData.UserInfo and stores the choice in the LastLoginUser
 * setting, and a double-click on an unprotected user accepts at once. Opening user management
 * reloads the picker and can make a choice mandatory, after which closing without OK is refused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fitness.Design.Classic.Controls;
using Fitness.Model;
using Fitness.Module;

namespace Fitness.Design.Classic
{
    /// <summary>
    /// 切换用户：在用户选择器中选一个用户（双击即确定），受保护的用户须输入密码；
    /// 确定后成为当前用户并记为最后登录的用户。“用户管理”打开用户管理窗口
    /// </summary>
    public class FormSwitchUser : DialogBase
    {
        private readonly UserListView users = new UserListView { AutoScaleMode = AutoScaleMode.None };
        private readonly TextBox password = new TextBox { UseSystemPasswordChar = true, Enabled = false };
        private readonly Label selectedName = new Label { AutoSize = true };
        /// <summary>
        /// The user last chosen, null until one is; Accept refuses while it is null.
        /// </summary>
        private Users selected;
        // 当前用户已在用户管理中删除：须重新选择用户
        private bool mustSwitch;

        public FormSwitchUser()
        {
            Text = "切换用户";
            // the picker's tiles keep the designer's places (a font-scaled picker outgrows its size)
            ClientSize = new Size(users.Width + 24, 100);
            AddBlock(users);
            AddRow("选择的用户:", selectedName);
            AddRow("密码:", password);
            Button manage = new Button { Text = "用户管理...", Size = new Size(90, 28) };
            manage.Click += new EventHandler(manage_Click);
            AddButtons("确定");
            manage.Location = new Point(12, ClientSize.Height - 40);
            Controls.Add(manage);
            users.SelectUser += new SelectUserHandler(users_SelectUser);
            users.UserDoubleClick += new UserDoubleClickHandler(users_UserDoubleClick);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The picker is filled before base.OnLoad, so Load handlers already see the list and
            // the current selection.
            LoadUsers();
            base.OnLoad(e);
        }

        /// <summary>
        /// 用户（管理员除外）按编号放入选择器
        /// </summary>
        private void LoadUsers()
        {
            // A null list from the BLL becomes an empty one, leaving the picker blank.
            List<Users> list = Fitness.BLL.Users.GetList() ?? new List<Users>();
            users.DataSource = list
                .Where(u => CommonData.AdminInfo == null || u.guid != CommonData.AdminInfo.guid)
                .Select(u => new Fitness.Design.Classic.Controls.UserInfo { Number = u.Number, UserName = u.name, UserImage = u.Img, Tag = u })
                .ToList();
            // The current user is preselected by searching the full list, admin included; with no
            // current user or no match, Select(null) clears the choice.
            Select(list.FirstOrDefault(u => CommonData.UserInfo != null && u.guid == CommonData.UserInfo.guid));
        }

        private void Select(Users user)
        {
            selected = user;
            selectedName.Text = user == null ? "" : user.name;
            password.Text = "";
            // Re-evaluated on every choice, and the box is emptied, so a typed password never
            // carries over to another user.
            password.Enabled = RequiresPassword(user);
        }

        private static bool RequiresPassword(Users user)
        {
            // Protection only counts when a real password is stored: a protected user whose
            // password equals NoPassword gets in without typing anything.
            return user != null && user.isprotected && user.password != NoPassword;
        }

        private void users_SelectUser(object sender, SelectUserArgs e)
        {
            Select(e.User as Users);
            if (password.Enabled)
            {
                password.Focus();
            }
        }

        private void users_UserDoubleClick(object sender, SelectUserArgs e)
        {
            Select(e.User as Users);
            // Only an unprotected user is accepted on double-click; a protected one is just
            // selected and waits for the password.
            if (!password.Enabled && Accept())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void manage_Click(object sender, EventArgs e)
        {
            using (FormUserManage manage = new FormUserManage())
            {
                manage.ShowDialog(this);
                // 用户管理中可能增删改了用户，选择器总是重新加载
                LoadUsers();
                // |= keeps the flag once set, even if a later management session does not require
                // a switch.
                mustSwitch |= manage.RequireSwitch;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // While a switch is required, any close without OK is cancelled.
            if (mustSwitch && DialogResult != DialogResult.OK)
            {
                e.Cancel = true;
                Warn("请选择一个用户。");
            }
            base.OnFormClosing(e);
        }

        protected override bool Accept()
        {
            if (selected == null)
            {
                Warn("请选择一个用户。");
                return false;
            }
            if (RequiresPassword(selected) && HashPassword(password.Text) != selected.password)
            {
                Warn("密码不正确，请重新输入!");
                password.SelectAll();
                password.Focus();
                return false;
            }
            CommonData.UserInfo = selected;
            SystemConfig last = Fitness.BLL.SystemConfig.GetModel("LastLoginUser");
            // The admin is never written as the last login user, and nothing is written if the
            // setting row is missing; CommonData.UserInfo is set in either case.
            if (last != null && (CommonData.AdminInfo == null || selected.guid != CommonData.AdminInfo.guid))
            {
                last.value = selected.guid.ToString();
                Fitness.BLL.SystemConfig.Update(last);
            }
            return true;
        }
    }
}
