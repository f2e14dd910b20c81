/*
 * Opens the password dialog for a protected account whose stored password is the hash of "abc",
 * types a wrong old password and confirms, then checks that the dialog refuses with its message
 * and leaves the stored hash unchanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Fitness.Design.Classic;
using Fitness.Design.Classic.Editor;
using Fitness.Model;
using Fitness.Module;
using Xunit;

namespace Fitness.Tests
{
    public class DialogTests
    {
        public DialogTests()
        {
            // The main form is fetched before the database is reset, and the current user becomes
            // the one stored under Guid.Empty.
            Form main = Program.MainForm;
            TestDatabase.Fresh();
            CommonData.UserInfo = Fitness.BLL.Users.GetModel(Guid.Empty);
        }

        [Fact]
        public void AWrongOldPasswordIsRefused()
        {
            Users admin = Fitness.BLL.Users.GetModel(new Guid("11111111-1111-1111-1111-111111111111"));
            admin.password = DialogBase.HashPassword("abc");
            admin.isprotected = true;
            Assert.True(Fitness.BLL.Users.Update(admin));

            var box = new FormEditPasswordBox(admin);
            using (var ui = new Ui())
            {
                // Runs once the dialog is shown: types the wrong old password into the first box
                // and "new" into the other two, confirms, then closes so ShowDialog returns.
                box.Shown += delegate
                {
                    var boxes = Ui.Descendants(box).OfType<TextBox>().ToList();
                    boxes[0].Text = "wrong";
                    boxes[1].Text = boxes[2].Text = "new";
                    ((Button)box.AcceptButton).PerformClick();
                    box.Close();
                };
                Assert.NotEqual(DialogResult.OK, box.ShowDialog());
                Assert.Equal(new[] { "原密码不正确，请重新输入!" }, ui.Messages);
            }
            Assert.Equal(DialogBase.HashPassword("abc"), Fitness.BLL.Users.GetModel(admin.guid).password);
        }
    }
}
