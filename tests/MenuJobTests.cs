/*
 * Drives the main form's title bar menu, its plug-in placement and the post-update program, the
 * first two through reflection on non-public members. Each test gets a fresh database and the user
 * with an empty Guid, because xUnit builds a new instance per test. Dialogs are handled by
 * ui.Answer, which receives each form as it opens. The feedback test points the send at a loopback
 * listener, and ReceiveMail holds a minimal SMTP exchange to capture the mail. The update test
 * runs UpdateAfterRun.exe under Mono on a temp folder, then checks the copied files and the
 * database with sqlite3.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Fitness.Design;
using Fitness.Design.Classic;
using Fitness.Design.Classic.PluginsMenuButton;
using Fitness.IDesign;
using Fitness.Model;
using Fitness.Module;
using Xunit;

namespace Fitness.Tests
{
    /// <summary>
    /// The title bar's feedback and about, the placing of the plug-ins
    /// and the program run after an update.
    /// </summary>
    public class MenuJobTests : IDisposable
    {
        /// <summary>
        /// The test output folder. The update test copies Fitness.db and updater/UPDateSQL.exe from
        /// here and runs UpdateAfterRun.exe from here.
        /// </summary>
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        private readonly Ui ui;
        private readonly Form main = Program.MainForm;

        public MenuJobTests()
        {
            // Created before the database reset and user load, so dialogs opened during setup are
            // already answered.
            ui = new Ui();
            TestDatabase.Fresh();
            CommonData.UserInfo = Fitness.BLL.Users.GetModel(Guid.Empty);
        }

        public void Dispose()
        {
            ui.Dispose();
        }

        private static void ClickMenu(string name)
        {
            // Raises the protected OnClick of the MenuBar container's button with this name, so
            // the click runs as if the user made it.
            Ui.Raise(Program.TitleBarButton(ContainerStyle.MenuBar, name), "OnClick", EventArgs.Empty);
        }

        /// <summary>Receives one mail on the port the shipped Config/Config.db names, and gives its text.</summary>
        private static string ReceiveMail(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                var data = new StringBuilder();
                // The server speaks first: the client waits for a 220 greeting before it sends any
                // command.
                writer.WriteLine("220 test");
                string line;
                // Runs until the client sends QUIT or closes the stream. Every command other than
                // DATA, such as HELO, MAIL or RCPT, just gets "250 ok".
                while ((line = reader.ReadLine()) != null && !line.StartsWith("QUIT"))
                {
                    if (line.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        // The mail text ends at a line holding a single dot. The "250 ok" that
                        // follows the block acknowledges that end of the message.
                        while ((line = reader.ReadLine()) != ".")
                        {
                            data.AppendLine(line);
                        }
                    }
                    writer.WriteLine("250 ok");
                }
                writer.WriteLine("221 bye");
                // Holds only the lines after DATA (headers and body), not the commands.
                return data.ToString();
            }
        }

        [Fact]
        public void FeedbackReachesTheFeedbackAddressWithItsAttachmentAndAnErrorOrCancelIsShown()
        {
            string attachment = Path.Combine(Path.GetTempPath(), "fitness-attachment", "体重记录.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(attachment));
            File.WriteAllText(attachment, "70.5 kg");
            string mail = null;
            Label message = null;
            string error = null, cancelled = null, result = null, missing = null;
            // Not started yet, so the first send finds no server on port 2525.
            var listener = new TcpListener(IPAddress.Loopback, 2525);
            ui.Answer = f =>
            {
                if (f is FormFeedback)
                {
                    // Queued on the form's own thread, so the answer returns first and the script
                    // runs once the form is processing messages.
                    f.BeginInvoke(new Action(() =>
                    {
                        message = Ui.Field<Label>(f, "MsgL");
                        Control send = Ui.Field<Control>(f, "SendMail");
                        // with no server listening, the error is shown in red
                        Ui.Raise(send, "OnClick", EventArgs.Empty);
                        Ui.Wait(() => message.ForeColor == System.Drawing.Color.Red);
                        error = message.Text;
                        // a send that waits on the server is cancelled with the same button
                        listener.Start();
                        Ui.Raise(send, "OnClick", EventArgs.Empty);
                        // Pending means a client is connecting but has not been accepted. No
                        // greeting is ever sent, so the send is left waiting and can be cancelled.
                        Ui.Wait(() => listener.Pending());
                        Ui.Raise(send, "OnClick", EventArgs.Empty);
                        Ui.Wait(() => message.Text == "用户取消发送!");
                        cancelled = message.Text;
                        // Accepts and drops the cancelled connection, so ReceiveMail below serves
                        // the next send and not this one.
                        listener.AcceptTcpClient().Close();
                        // (opened on a folder without pictures: Mono's dialog can hang on closing while it makes thumbnails)
                        Ui.Field<OpenFileDialog>(f, "OpenFile").InitialDirectory = Path.GetDirectoryName(attachment);
                        // Opens the file dialog. The answer below fills in its file name.
                        Ui.Field<Button>(f, "AddAttachmentBut").PerformClick();
                        Ui.Raise(send, "OnClick", EventArgs.Empty);
                        mail = ReceiveMail(listener);
                        Ui.Wait(() => message.Text == "发送成功!");
                        result = message.Text;
                        // an attached file gone before the send is a send error too
                        File.Delete(attachment);
                        Ui.Raise(send, "OnClick", EventArgs.Empty);
                        Ui.Wait(() => message.ForeColor == System.Drawing.Color.Red);
                        missing = message.Text;
                        f.Close();
                    }));
                    return true;
                }
                // Mono's file dialog is a plain form in this namespace. Returning false leaves it
                // open to finish on its own.
                if (f.GetType().Namespace == "System.Windows.Forms")
                {
                    // Mono's open-file dialog: the file name box
                    Ui.Descendants(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = attachment;
                }
                return false;
            };
            try
            {
                ClickMenu("FeedbackMenuButton");
            }
            finally
            {
                // Frees port 2525 even if the click throws.
                listener.Stop();
            }

            Assert.StartsWith("发送出错:", error);
            Assert.Equal("用户取消发送!", cancelled);
            Assert.Contains("To: feedback@localhost", mail);
            // The Chinese subject reaches the header as a UTF-8 encoded word.
            Assert.Contains("Subject: =?utf-8?", mail);
            // The attachment travels base64-encoded, so its bytes appear in that form.
            Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("70.5 kg")), mail);
            Assert.Equal("发送成功!", result);
            Assert.StartsWith("发送出错:", missing);
        }

        [Fact]
        public void AboutShowsTheAboutBox()
        {
            ClickMenu("AboutMenuButton");
            Assert.IsType<FormAboutBox>(ui.Dialogs.Single());
        }

        [Fact]
        public void EachPlugInGetsItsConfigRowAndSequenceIdOrdersThem()
        {
            // a user has put help after about; home is new
            Fitness.BLL.PluginsConfig.Add(new PluginsConfig { PluginsID = Guid.NewGuid(), AssemblyName = "Fitness.Design.Classic.dll", PluginsName = "HelpMenuButton", SequenceID = 2 });
            Fitness.BLL.PluginsConfig.Add(new PluginsConfig { PluginsID = Guid.NewGuid(), AssemblyName = "Fitness.Design.Classic.dll", PluginsName = "AboutMenuButton", SequenceID = 1 });
            MethodInfo getPlugins = typeof(FitnessPlugins).GetMethod("GetPlugins", BindingFlags.NonPublic | BindingFlags.Static);
            // Help and About have rows, Home has none. The expected result puts Home first, then
            // About (1), then Help (2).
            var placed = (List<IPlugins>)getPlugins.Invoke(null, new object[] { "Fitness.Design.Classic.dll", new[] { typeof(HelpMenuButton), typeof(HomeMenuButton), typeof(AboutMenuButton) } });
            // another plug-in assembly is placed before the new rows are saved
            getPlugins.Invoke(null, new object[] { "Other.dll", new Type[0] });
            typeof(FitnessPlugins).GetMethod("AddConfig", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            foreach (IPlugins plug in placed)
            {
                ((IContainerBase)MainContainer.GetContainer(ContainerStyle.BaseLayoutContainer))[plug.ParentType].Remove(plug);
            }

            Assert.Equal(new[] { "HomeMenuButton", "AboutMenuButton", "HelpMenuButton" }, placed.Select(p => p.GetType().Name));
            // Exactly three names: Home gains one row, and the existing Help and About rows are
            // not duplicated. The names are sorted, so the stored order does not matter.
            Assert.Equal(new[] { "AboutMenuButton", "HelpMenuButton", "HomeMenuButton" }, Fitness.BLL.PluginsConfig.GetList().Select(c => c.PluginsName).OrderBy(n => n));
        }

        [Fact]
        public void AfterAnUpdateTheUpdatersAreCopiedUpAndTheSqlRunsOnTheDatabase()
        {
            string program = Path.Combine(Path.GetTempPath(), "fitness-update-test");
            string update = Path.Combine(program, "upd");
            if (Directory.Exists(program))
            {
                // Clears any leftover from an earlier run, so File.Copy and the asserts see only
                // this run's files.
                Directory.Delete(program, true);
            }
            Directory.CreateDirectory(Path.Combine(update, "updater"));
            File.Copy(Path.Combine(Folder, "Fitness.db"), Path.Combine(program, "Fitness.db"));
            File.WriteAllText(Path.Combine(program, "AppStart.exe"), "old");
            File.WriteAllText(Path.Combine(update, "AppStart.exe"), "new start");
            File.WriteAllText(Path.Combine(update, "AppUpdate.exe"), "new update");
            File.Copy(Path.Combine(Folder, "updater", "UPDateSQL.exe"), Path.Combine(update, "updater", "UPDateSQL.exe"));
            File.WriteAllText(Path.Combine(update, "updater", "Update.sql"), "UPDATE SystemConfig SET value = 'updated' WHERE keyname = 'LastLoginUser';");

            // Runs from the upd subfolder, so the parent folder plays the installed program beside
            // it.
            var run = new ProcessStartInfo("mono", Path.Combine(Folder, "UpdateAfterRun.exe")) { WorkingDirectory = update, UseShellExecute = false };
            // MONO_IOMAP=all lets Mono resolve Windows-style paths, ignoring case and backslashes.
            run.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process.Start(run).WaitForExit();

            Assert.Equal("new start", File.ReadAllText(Path.Combine(program, "AppStart.exe")));
            Assert.Equal("new update", File.ReadAllText(Path.Combine(program, "AppUpdate.exe")));
            // Polled, so a database change that lands after UpdateAfterRun exits still passes.
            Assert.True(Ui.Wait(() =>
            {
                var sqlite = new ProcessStartInfo("sqlite3", "Fitness.db \"SELECT value FROM SystemConfig WHERE keyname = 'LastLoginUser'\"") { WorkingDirectory = program, UseShellExecute = false, RedirectStandardOutput = true };
                using (Process query = Process.Start(sqlite))
                {
                    return query.StandardOutput.ReadToEnd().Trim() == "updated";
                }
            }));
        }
    }
}
