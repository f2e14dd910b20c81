/*
 * Runs the scale's jobs through the main window with a scale that Program.Plug connects and
 * disconnects and Program.Step feeds. xUnit makes one instance per test: the constructor resets
 * the database, plugs the scale in, waits until it is connected, idle and the measure button is
 * enabled, then makes the Guid.Empty user current; Dispose plugs it back in and closes the measure
 * page's waiting form. Expected figures follow BMI = weight / height² and fat = 1.2 * BMI + 0.23 *
 * age - 10.8 * gender - 5.4.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Fitness.Design;
using Fitness.Design.Classic.Controls;
using Fitness.IDesign;
using Fitness.IDevice;
using Fitness.Model;
using Fitness.Module;
using Fitness.Module.Report;
using Fitness.Utility;
using Framework.Core;
using Framework.UI.WinForm.Controls;
using Xunit;

namespace Fitness.Tests
{
    /// <summary>
    /// The scale's jobs from the main window: its connection, measuring, the report, the small
    /// charts and the scale's history.
    /// </summary>
    public class MeasureJobTests : IDisposable
    {
        /// <summary>
        /// Collects the dialogs and message texts shown while a test runs; its Answer, when set,
        /// handles each dialog.
        /// </summary>
        private readonly Ui ui;

        public MeasureJobTests()
        {
            Form main = Program.MainForm;
            ui = new Ui();
            TestDatabase.Fresh();
            Program.Plug(true);
            Ui.Wait(() => Common.IsConnected && !Common.Measureing && Ui.Find<DynamicButton>(Program.Page("MeasurePanel"), "MeasureButton").IsEnabled);
            CommonData.UserInfo = Fitness.BLL.Users.GetModel(Guid.Empty);
        }

        public void Dispose()
        {
            Program.Plug(true);
            ScaleTests.CloseMeasurePagesWaitingForm();
            ui.Dispose();
        }

        internal static Users AddUser(int number, int gender, int height, double weight, int age)
        {
            // Number is what a sync matches the scale's records to.
            var user = new Users { guid = Guid.NewGuid(), code = "user" + number, name = "用户" + number, Number = number, Gender = gender, Height = height, Weight = weight, age = age, waist = 70, hip = 90, styleName = "Blue", leftChart = "Weight", rightChart = "FP", password = "d4703f297aedf447c7dd85db46a3d075", createdate = DateTime.Now };
            Assert.True(Fitness.BLL.Users.Add(user));
            return user;
        }

        /// <summary>Clicks 开始测量 and waits until the page has finished measuring.</summary>
        private static void ClickMeasure()
        {
            Ui.Raise(Ui.Find<DynamicButton>(Program.Page("MeasurePanel"), "MeasureButton"), "OnClick", EventArgs.Empty);
            // The wait is given 3000 as its limit.
            Ui.Wait(() => !Common.Measureing, 3000);
        }

        [Fact]
        public void TheMeasureButtonAndTheAlertFollowTheScaleAndPluggingInSetsItsClock()
        {
            IFatDevice scale = FrameworkServices.ObjectService.GetService<IFatDevice>();
            DynamicButton measure = Ui.Find<DynamicButton>(Program.Page("MeasurePanel"), "MeasureButton");
            // Setting the scale's clock to 2001 first means the closing range check can pass only
            // if plugging in wrote the current time.
            scale.WriteTime(new DateTime(2001, 1, 1));

            Program.Plug(false);
            Assert.True(Ui.Wait(() => !Common.IsConnected));
            Assert.False(measure.IsEnabled);
            // Unplugged, the scale is not connected, the button is disabled and a FormShowPanel
            // alert is visible; plugged in again, all three reverse.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is FormShowPanel && f.Visible);

            Program.Plug(true);
            Assert.True(Ui.Wait(() => Common.IsConnected));
            Assert.True(measure.IsEnabled);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormShowPanel && f.Visible);
            Assert.InRange((scale.ReadTime() - DateTime.Now).TotalSeconds, -60, 60);
        }

        [Fact]
        public void MeasuringSavesEachUsersResultAndShowsTheirReport()
        {
            // the guest gives the figures in FormGuestMeasureInfoEditor (170 cm, 65 kg, 30, male)
            ClickMeasure();
            Assert.IsType<Fitness.Design.Classic.Editor.FormGuestMeasureInfoEditor>(ui.Dialogs.Single());
            Assert.Equal("FitnessReport", MainContainer.GetContainer(ContainerStyle.Content).Current.Name);
            HealthData guest = Fitness.BLL.HealthData.GetList(Guid.Empty).Single();
            // From 170 cm and 65 kg: BMI 65 / 1.7² = 22.49, stored 22.5; fat 1.2 * 22.5 + 0.23 *
            // 30 - 10.8 - 5.4 = 17.7; water 73.2 - 0.732 * 17.7 = 60.24.
            Assert.Equal(new[] { 17.7, 22.5, 0.84 }, new[] { guest.fp, guest.bmi, guest.whr });
            Assert.Equal(60.24, guest.water, 2);
            string report = ((Fitness.Design.Classic.PluginsPanel.FitnessReport)Program.Page("FitnessReport")).ReportHtml;
            // No {name} placeholder may be left in the generated report.
            Assert.DoesNotMatch(new Regex(@"\{\w+\}"), report);

            // a second measurement in the same run, by a user who measures with the stored figures
            Users woman = AddUser(1, 0, 160, 64, 30);
            CommonData.UserInfo = woman;
            ClickMeasure();
            // Still a single dialog: a stored user measures without the guest editor. Fat: BMI 64
            // / 1.6² = 25, then 1.2 * 25 + 0.23 * 30 - 5.4 = 31.5.
            Assert.Single(ui.Dialogs);
            Assert.Equal(31.5, Fitness.BLL.HealthData.GetList(woman.guid).Single().fp);

            // unplugged, the button is disabled; Enter on the page (back with Esc) measures and
            // the page says why nothing is saved
            Ui.Raise(Program.Page("FitnessReport"), "OnKeyUp", new KeyEventArgs(Keys.Escape));
            Assert.Equal("MeasurePanel", MainContainer.GetContainer(ContainerStyle.Content).Current.Name);
            Program.Plug(false);
            Ui.Wait(() => !Common.IsConnected);
            Ui.Raise(Program.Page("MeasurePanel"), "OnKeyUp", new KeyEventArgs(Keys.Return));
            Ui.Wait(() => ui.Messages.Count > 0);
            Assert.Equal(new[] { "设备打开出错，请检查设备是否已连接。" }, ui.Messages);
            // The failed attempt adds no second record.
            Assert.Single(Fitness.BLL.HealthData.GetList(woman.guid));
        }

        [Fact]
        public void ASavedReportKeepsItsPageAndImages()
        {
            // Measures first so that SaveReport has a report to write.
            ClickMeasure();
            string folder = Path.Combine(Path.GetTempPath(), "fitness-report-test");
            Directory.CreateDirectory(folder);
            try
            {
                string file = Path.Combine(folder, "report.html");
                Assert.True(FitnessReportManager.SaveReport(file));
                // The page is read with the system default encoding; its images must be copied
                // into fitness_images beside it, at least two directly in that folder.
                string html = File.ReadAllText(file, System.Text.Encoding.Default);
                Assert.DoesNotMatch(new Regex(@"\{\w+\}"), html);
                Assert.True(File.Exists(Path.Combine(folder, "fitness_images", "Blue", "HeadImage.png")));
                Assert.True(Directory.GetFiles(Path.Combine(folder, "fitness_images")).Length >= 2);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheSmallChartMenuSavesTheChosenChartForTheUser()
        {
            Users user = AddUser(2, 1, 175, 70, 40);
            CommonData.UserInfo = user;
            Control page = Program.Page("MeasurePanel");
            ((IPlugins)page).Initialize(CommonData.DefaultPlugins);
            var chart = Ui.Find<ZedGraph.ZedGraphControl>(page, "leftChart");
            Ui.Raise(chart, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
            // The menu is the page's private Menu field, read by reflection; the right click on
            // the left chart fills it with four trend choices.
            ContextMenuStrip menu = (ContextMenuStrip)page.GetType().GetField("Menu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(page);
            Assert.Equal(new[] { "BMI趋势", "脂肪率趋势", "腰臀比趋势", "体重趋势" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            menu.Items[0].PerformClick();
            menu.Close();

            // Choosing the first entry stores BMI as the user's leftChart and renames the chart's
            // label.
            Assert.Equal("BMI", Fitness.BLL.Users.GetModel(user.guid).leftChart);
            Assert.Equal("BMI趋势", Ui.Find<Label>(page, "leftL").Text);
        }

        [Fact]
        public void SyncingSavesWhatWasMeasuredOnTheScaleOnceForTheMemberOfItsNumber()
        {
            IFatDevice scale = FrameworkServices.ObjectService.GetService<IFatDevice>();
            Users man = AddUser(1, 1, 181, 90, 50), woman = AddUser(2, 0, 160, 64, 30);
            // measured through the program: the scale answers and keeps nothing
            Assert.NotNull(scale.BeginMeasure(new MeasureArgs { Height = 181, Weight = 90, Age = 50, Gender = 1 }));
            // Each string holds number, height, weight, age and gender, matching the figures given
            // to AddUser; number 7 has no user.
            Program.Step("1 181 90 50 1", "2 160 64 30 0", "7 170 60 30 1");

            var sync = (Control)MainContainer.GetContainer(ContainerStyle.TitleBar)[ContainerStyle.MenuBar]["DataSyncMenuButton"];
            var results = new List<string>();
            // Handles each sync dialog: accepts it, records each row's number and state columns,
            // then closes it.
            ui.Answer = form =>
            {
                ((Button)form.AcceptButton).PerformClick();
                results.AddRange(Ui.Descendants(form).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + ":" + i.SubItems[4].Text));
                form.Close();
                return true;
            };
            // Two syncs: the first saves numbers 1 and 2, the second reports them as already
            // synced, so each user keeps one record.
            Ui.Raise(sync, "OnClick", EventArgs.Empty);
            Ui.Raise(sync, "OnClick", EventArgs.Empty);

            Assert.Equal(new[] { "1:已保存", "2:已保存", "7:没有该编号的用户", "1:已同步", "2:已同步", "7:没有该编号的用户" }, results);
            HealthData saved = Fitness.BLL.HealthData.GetList(man.guid).Single();
            // BMI 90 / 1.81² = 27.47; fat 1.2*27.5 + 0.23*50 - 10.8 - 5.4 = 28.3
            Assert.Equal(27.47, saved.bmi, 2);
            Assert.Equal(28.3, saved.fp);
            // Same figures as the earlier user, so 31.5; nothing lands under Guid.Empty, neither
            // from the measurement begun through the program nor from number 7.
            Assert.Equal(31.5, Fitness.BLL.HealthData.GetList(woman.guid).Single().fp);
            Assert.Empty(Fitness.BLL.HealthData.GetList(Guid.Empty));
        }
    }
}
