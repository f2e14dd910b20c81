/*
 * Drives the user-facing windows end to end. Each test gets a fresh database and a Ui whose timer
 * answers modal dialogs, then raises protected click handlers by reflection and asserts on the
 * message texts, the saved rows and the shared CommonData state. OnDialog stacks per-type
 * answerers, so one test can script several nested dialogs before opening the first. Dispose puts
 * back the shared static state (measuring flag, current user, theme) that the next test's window
 * would otherwise inherit.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fitness.Design;
using Fitness.Design.Classic;
using Fitness.Design.Classic.Editor;
using Fitness.IDesign;
using Fitness.Model;
using Fitness.Module;
using Fitness.Utility;
using ListBarControl;
using Xunit;

namespace Fitness.Tests
{
    /// <summary>
    /// The users' jobs from the title bar and the Measure page: register, switch, the profile and
    /// theme, user management, the password at start and the window.
    /// </summary>
    public class UserJobTests : IDisposable
    {
        private readonly Ui ui;
        /// <summary>
        /// One shared main form for every test, so whatever a test changes on it has to be reset in
        /// Dispose.
        /// </summary>
        private readonly Form main = Program.MainForm;

        public UserJobTests()
        {
            // The Ui is created first so the forms already open are marked as seen; only dialogs
            // opened after this point are answered.
            ui = new Ui();
            TestDatabase.Fresh();
            // Reloaded after the database is rebuilt, because an earlier test may have left a user
            // from the deleted file as current.
            CommonData.UserInfo = Fitness.BLL.Users.GetModel(Guid.Empty);
        }

        public void Dispose()
        {
            ui.Dispose();
            // The closing test sets this to true; left set, later closes would keep asking for
            // confirmation.
            Common.Measureing = false;
            CommonData.UserInfo = Fitness.BLL.Users.GetModel(Guid.Empty);
            // Reapplies the restored user's theme, so a theme such as Green chosen in the profile
            // test does not stay on the window.
            MainContainer.Instance.RefreshStyle();
        }

        private static Control MeasurePage
        {
            get { return Program.Page("MeasurePanel"); }
        }

        /// <summary>Runs the steps on the dialog once it has opened, outside the answering timer's tick.</summary>
        private void OnDialog<T>(Action<T> steps) where T : Form
        {
            // The previous answerer is kept so dialogs of other types fall through to it, ending
            // at the default that clicks the accept button.
            Func<Form, bool> before = ui.Answer;
            ui.Answer = f =>
            {
                if (!(f is T))
                {
                    return before(f);
                }
                // BeginInvoke lets the timer tick return first. The steps then run on the dialog's
                // own message loop, where dialogs they open can still be answered; returning true
                // stops Ui from clicking accept itself.
                f.BeginInvoke(new Action(() => steps((T)f)));
                return true;
            };
        }

        private static void Accept(Form dialog)
        {
            ((Button)dialog.AcceptButton).PerformClick();
        }

        private static TextBox Password(Form dialog)
        {
            // The password box is the first text box in control order that masks its input.
            return Ui.Descendants(dialog).OfType<TextBox>().First(t => t.UseSystemPasswordChar);
        }

        private static Users Protected(int number, string password)
        {
            Users user = MeasureJobTests.AddUser(number, 0, 160, 55, 28);
            // Stored as DialogBase.HashPassword of the text, so typing the plain text into a
            // password box is what the tests expect to match.
            user.password = DialogBase.HashPassword(password);
            user.isprotected = true;
            Assert.True(Fitness.BLL.Users.Update(user));
            return user;
        }

        [Fact]
        public void ANewUserRegistersBecomesCurrentAndIsRememberedAsTheLastUser()
        {
            OnDialog<FormUserInfoEditor>(f =>
            {
                // Accepting with the name still empty yields the single message asserted below,
                // and the editor stays open for the second try.
                Accept(f);
                Ui.Descendants(f).OfType<TextBox>().First().Text = "韩梅梅";
                Accept(f);
            });
            Ui.Raise(Program.TitleBarButton(ContainerStyle.ToolBar, "UserRegToolButton"), "OnClick", EventArgs.Empty);

            Assert.Equal(new[] { "用户名不能为空，请重新输入!" }, ui.Messages);
            Users saved = Fitness.BLL.Users.GetModel("韩梅梅");
            Assert.Equal(saved.guid, CommonData.UserInfo.guid);
            // In the freshly built database the first registered user is given number 1.
            Assert.Equal(1, saved.Number);
            // The last login user is remembered as the guid's string form in the LastLoginUser
            // config row.
            Assert.Equal(saved.guid.ToString(), Fitness.BLL.SystemConfig.GetModel("LastLoginUser").value);
            Assert.Equal("韩梅梅", Ui.Find<Control>(MeasurePage, "CurrentUser").Text);
        }

        [Fact]
        public void SwitchingToAProtectedUserTakesTheirPassword()
        {
            MeasureJobTests.AddUser(1, 1, 175, 70, 35);
            Users lucy = Protected(2, "abc");
            OnDialog<FormSwitchUser>(f =>
            {
                Ui.Raise(Ui.Find<Control>(f, "user2"), "OnClick", EventArgs.Empty);
                // A wrong password first, which must produce exactly one message, then the right
                // one.
                Password(f).Text = "abd";
                Accept(f);
                Password(f).Text = "abc";
                Accept(f);
            });
            Ui.Raise(Program.TitleBarButton(ContainerStyle.ToolBar, "UserLogOutToolButton"), "OnClick", EventArgs.Empty);

            Assert.Equal(new[] { "密码不正确，请重新输入!" }, ui.Messages);
            Assert.Equal(lucy.guid, CommonData.UserInfo.guid);
            Assert.Equal(lucy.name, Ui.Find<Control>(MeasurePage, "CurrentUser").Text);
        }

        [Fact]
        public void TheProfileChangesTheThemeAndTheGuestCannotEditIt()
        {
            // With the user loaded in the constructor as current, neither the profile menu nor the
            // face picture may open any dialog.
            Ui.Raise(Program.TitleBarButton(ContainerStyle.MenuBar, "UserInfoMenuButton"), "OnClick", EventArgs.Empty);
            Ui.Raise(Ui.Find<Control>(MeasurePage, "UserFace"), "OnClick", EventArgs.Empty);
            Assert.Empty(ui.Dialogs);

            CommonData.UserInfo = MeasureJobTests.AddUser(1, 1, 175, 70, 35);
            OnDialog<FormUserInfoEditor>(f =>
            {
                Ui.Descendants(f).OfType<ComboBox>().First(c => c.Items.Contains("Green")).SelectedItem = "Green";
                Accept(f);
            });
            Ui.Raise(Program.TitleBarButton(ContainerStyle.MenuBar, "UserInfoMenuButton"), "OnClick", EventArgs.Empty);

            Assert.Equal("Green", Fitness.BLL.Users.GetModel(CommonData.UserInfo.guid).styleName);
            // Same checks reference identity: the title bar must be using the very image the Green
            // style hands out.
            Assert.Same(CommonData.StyleManager.GetStyle("Green").GetStyleImage("Title"), ((Control)MainContainer.GetContainer(ContainerStyle.TitleBar)).BackgroundImage);
        }

        [Fact]
        public void UserManagementFindsDeletesAndChangesTheAdminPassword()
        {
            Users lily = MeasureJobTests.AddUser(1, 0, 160, 50, 20);
            Users lei = MeasureJobTests.AddUser(2, 1, 175, 70, 35);
            CommonData.UserInfo = lily;
            // Filled inside the dialog steps and asserted only after ShowDialog returns, once
            // every nested dialog has closed.
            string[] byNumber = null, byName = null, offered = null;
            Users highlighted = null;
            OnDialog<FormSwitchUser>(f =>
            {
                // PerformClick blocks while the management dialog runs modally, so the list read
                // next already reflects the deletions.
                Ui.Descendants(f).OfType<Button>().First(b => b.Text == "用户管理...").PerformClick();
                offered = Ui.Field<Fitness.Design.Classic.Controls.UserListView>(f, "users").DataSource.Select(u => u.UserName).ToArray();
                // the current user was deleted: the picker stays until another is chosen
                f.Close();
                Ui.Raise(Ui.Find<Control>(f, "guestUser"), "OnClick", EventArgs.Empty);
                Accept(f);
            });
            OnDialog<FormUserManage>(f =>
            {
                ListBar list = Ui.Find<ListBar>(f, "listBar1");
                TextBox search = Ui.Find<TextBox>(f, "txtSearch");
                // Read before any typing, so it holds the item the dialog highlights on opening;
                // the assertion expects the current user.
                highlighted = (Users)list.SelectedItem.Data;
                // typing into the box replaces its prompt
                Ui.Raise(search, "OnGotFocus", EventArgs.Empty);
                search.AppendText("2");
                byNumber = list.Items.Cast<ListBarItem>().Select(i => ((Users)i.Data).name).ToArray();
                search.Text = "1";
                byName = list.Items.Cast<ListBarItem>().Select(i => ((Users)i.Data).name).ToArray();
                search.Text = "";
                // The guest is rejected as a system user; deleting the current user brings up a
                // warning, which the default answerer confirms.
                foreach (string name in new[] { "访客", lily.name })
                {
                    ListBarItem item = list.Items.Cast<ListBarItem>().First(i => ((Users)i.Data).name == name);
                    // Clicking 2 pixels inside the item's bounds makes the list's own hit test
                    // select that item before the delete.
                    Ui.Raise(list, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, item.Bounds.X + 2, item.Bounds.Y + 2, 0));
                    Ui.Raise(Ui.Find<Control>(f, "btnDelete"), "OnClick", EventArgs.Empty);
                }
                Ui.Raise(Ui.Find<Control>(f, "btnModify"), "OnClick", EventArgs.Empty);
                f.Close();
            });
            OnDialog<FormEditPasswordBox>(f =>
            {
                var boxes = Ui.Descendants(f).OfType<TextBox>().ToList();
                // The second and third boxes in control order get the same text.
                boxes[1].Text = boxes[2].Text = "admin";
                Accept(f);
            });
            // Blocks until the scripted steps have closed the dialogs. Registration order does not
            // matter, since each answerer matches its dialog by type.
            new FormSwitchUser().ShowDialog(main);

            Assert.Equal(lily.guid, highlighted.guid);
            Assert.Equal(new[] { lei.name }, byNumber);
            Assert.Equal(new[] { lily.name }, byName);
            // The three texts must appear in this exact order: the refused delete, the confirmed
            // warning, then the selection prompt.
            Assert.Equal(new[] { "该用户为系统用户，不可以删除。", string.Format("警告：此操作会删除用户【{0}】所有信息和测量数据，确认是否删除？", lily.name), "请选择一个用户。" }, ui.Messages);
            Assert.DoesNotContain(Fitness.BLL.Users.GetList(), u => u.guid == lily.guid);
            Assert.DoesNotContain(lily.name, offered);
            Assert.True(CommonData.UserInfo.isguest);
            Assert.Equal(DialogBase.HashPassword("admin"), Fitness.BLL.Users.GetModel(CommonData.AdminInfo.guid).password);
        }

        [Fact]
        public void AtStartTheLastProtectedUserGivesTheirPassword()
        {
            Users lucy = Protected(1, "abc");
            SystemConfig last = CommonData.SysConfig[SysConfigEnum.LastLoginUser];
            last.value = lucy.guid.ToString();
            // Points the persisted LastLoginUser row at the protected user, as a previous run
            // would leave it.
            Fitness.BLL.SystemConfig.Update(last);
            OnDialog<FormSwitchUser>(f =>
            {
                Password(f).Text = "abc";
                Accept(f);
            });
            // the last user as Program.Main loads it, then the window's Shown handler once the
            // machine code has been read
            CommonData.UserInfo = (Users)Program.Call("LoadLastLoginUser", last);
            // Loading alone must already make the protected user current; the password is only
            // asked for later, in the Shown handler.
            Assert.Equal(lucy.guid, CommonData.UserInfo.guid);
            Common.AutoReset.Set();
            main.GetType().GetMethod("MainForm_Shown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { main, EventArgs.Empty });

            // The Shown handler must open exactly one dialog, the password prompt, and after it
            // the user is unchanged and the window visible.
            Assert.IsType<FormSwitchUser>(ui.Dialogs.Single());
            Assert.Equal(lucy.guid, CommonData.UserInfo.guid);
            Assert.True(main.Visible);
        }

        [Fact]
        public void ClosingFromTheTitleBarWhileMeasuringAsksFirst()
        {
            // (minimising and maximising need a window manager, which the test display lacks)
            Control titleBar = (Control)MainContainer.GetContainer(ContainerStyle.TitleBar);
            // While measuring, closing asks for confirmation; the answerer clicks Cancel so the
            // window must stay open and MainFormClose stay false.
            Common.Measureing = true;
            ui.Answer = f => { f.CancelButton.PerformClick(); return true; };
            Ui.Raise(Ui.Find<Control>(titleBar, "CloseBtn"), "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "正在测量,您确认退出软件吗?" }, ui.Messages);
            Assert.True(main.Visible);
            Assert.False(CommonData.MainFormClose);
        }
    }
}
