/*
 * Drives the pages of the one shared main window as a user would, by raising their protected On
 * handlers through Ui. The constructor ensures the window exists, opens a Ui that records message
 * texts and lets a test answer forms, resets the database and signs in a new user. Dispose presses
 * Escape on the current page, which returns the window to the Measure page for the next test.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fitness.Design;
using Fitness.Design.Classic;
using Fitness.IDesign;
using Fitness.Model;
using Fitness.Module;
using Fitness.Utility;
using ListBarControl;
using Xunit;
using ZedGraph;

namespace Fitness.Tests
{
    /// <summary>
    /// The pages a user reaches from the tab column of the main window: navigation, trends,
    /// plans, the diary, health help with its calculator, knowledge library and data management.
    /// </summary>
    public class PageJobTests : IDisposable
    {
        /// <summary>
        /// Collects every message shown in a test, and the assertions compare the whole list, so
        /// each prompt must appear exactly once and in order.
        /// </summary>
        private readonly Ui ui;
        private readonly Users user;

        public PageJobTests()
        {
            // Reading MainForm builds and shows the window on first use. The database reset comes
            // after it, so data stored at start-up or by earlier tests is cleared.
            Form main = Program.MainForm;
            ui = new Ui();
            TestDatabase.Fresh();
            // The new user replaces the guest in CommonData, so pages that refuse guests open.
            user = MeasureJobTests.AddUser(1, 1, 170, 70, 30);
            CommonData.UserInfo = user;
        }

        public void Dispose()
        {
            Common.Measureing = false;
            // Escape on any page reached here returns to MeasurePanel, as the tab test asserts.
            Ui.Raise(Program.Page(Current), "OnKeyUp", new KeyEventArgs(Keys.Escape));
            ui.Dispose();
        }

        private static string Current
        {
            get { return MainContainer.GetContainer(ContainerStyle.Content).Current.Name; }
        }

        private static void Click(Control control)
        {
            // Raises the protected OnClick with a left-button event at (1,1) instead of sending a
            // real click.
            Ui.Raise(control, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        private static void ClickTab(string name)
        {
            Click((Control)MainContainer.GetContainer(ContainerStyle.TabButton)[name]);
        }

        /// <summary>Answers message boxes with the button of that result.</summary>
        private static Func<Form, bool> Choose(DialogResult result)
        {
            return f =>
            {
                // Makes the button with the matching DialogResult the AcceptButton, keeping the
                // existing one when none matches. It returns false, whereas the calculator and
                // knowledge answers return true after closing the form themselves.
                f.AcceptButton = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == result) ?? f.AcceptButton;
                return false;
            };
        }

        /// <summary>Clicks the named button cell of a list row.</summary>
        private static void ClickCell(ListBar bar, int row, string name)
        {
            ListBarItem item = bar.Items[row];
            ObjBase cell = item.Cells.First(c => c.Name == name);
            // GetBounds is non-public, so reflection fetches the cell's rectangle within its row
            // for the row's width.
            var rect = (Rectangle)typeof(ObjBase).GetMethod("GetBounds", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cell, new object[] { item.Bounds.Width });
            Click(bar);
            // Clicks the cell's centre in bar coordinates: a row at (0,40) with a cell rectangle
            // of (200,5,16,16) is clicked at (208,53).
            Ui.Raise(bar, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, item.Bounds.X + rect.X + rect.Width / 2, item.Bounds.Y + rect.Y + rect.Height / 2, 0));
        }

        [Fact]
        public void TabsOpenTheirPagesEscReturnsAndTheGuestAndMeasuringAreRefused()
        {
            foreach (var tab in new[] { new[] { "DiaryButton", "DiaryPanel" }, new[] { "HealthPlanButton", "PlanPanel" }, new[] { "TrendAnalysisButton", "TrendAnalysis" }, new[] { "HealthHelputton", "HealthHelp" } })
            {
                ClickTab(tab[0]);
                Assert.Equal(tab[1], Current);
                Assert.True(((Fitness.Design.Classic.PluginsTabButton.TabButtonBase)MainContainer.GetContainer(ContainerStyle.TabButton)[tab[0]]).Selected);
                // Escape is raised on the page itself and must bring back the Measure page.
                Ui.Raise(Program.Page(tab[1]), "OnKeyUp", new KeyEventArgs(Keys.Escape));
                Assert.Equal("MeasurePanel", Current);
            }
            // data management is reached from health help, and its return button goes back there
            ClickTab("HealthHelputton");
            Click(Ui.Find<Control>(Program.Page("HealthHelp"), "DataButton"));
            Assert.Equal("DataManager", Current);
            Assert.Equal("返回(&R)", Ui.Find<Control>(Program.Page("DataManager"), "btnReturn").Text);
            Click(Ui.Find<Control>(Program.Page("DataManager"), "btnReturn"));
            Assert.Equal("HealthHelp", Current);

            // While measuring, the Diary tab is refused with the first message and the current
            // page does not change.
            Common.Measureing = true;
            ClickTab("DiaryButton");
            Common.Measureing = false;
            // The Guid.Empty user is the guest, so the plan tab is refused with the second
            // message, and HealthHelp, opened earlier, stays current.
            CommonData.UserInfo = Fitness.BLL.Users.GetModel(Guid.Empty);
            ClickTab("HealthPlanButton");
            Assert.Equal("HealthHelp", Current);
            Assert.Equal(new[] { "正在测量,请稍后执行此功能!", "当前您是以访客身份登录的，该功能无法用于访客模式。" }, ui.Messages);
        }

        [Fact]
        public void TheTrendPageDrawsTheUsersWeightAndAThumbnailBecomesTheMainChart()
        {
            // The two measurements are three days apart, and the main chart must show both.
            ModuleTests.Measured(user.guid, DateTime.Today.AddDays(-3), 72, 24);
            ModuleTests.Measured(user.guid, DateTime.Today, 70, 22);
            ClickTab("TrendAnalysisButton");
            ZedGraphControl main = Ui.Field<ZedGraphControl>(Program.Page("TrendAnalysis"), "MainChart");
            Assert.Equal("体重趋势", main.GraphPane.Title.Text);
            Assert.Equal(2, main.GraphPane.CurveList[0].Points.Count);

            // Clicking the fat-percent thumbnail redraws the same main chart, which then carries
            // the new title and today's 22 as its second point.
            Click(Ui.Field<ZedGraphControl>(Program.Page("TrendAnalysis"), "chartFp"));
            Assert.Equal("脂肪率趋势", main.GraphPane.Title.Text);
            Assert.Equal(22.0, main.GraphPane.CurveList[0].Points[1].Y);
        }

        [Fact]
        public void APlanIsCheckedSavedEnabledAndDeleted()
        {
            ClickTab("HealthPlanButton");
            Control page = Program.Page("PlanPanel");
            // addBtn opens a blank plan. Saving it after the name box gains focus but keeps its
            // prompt is refused with the empty-name message.
            Click(Ui.Find<Control>(page, "addBtn"));
            // the name box's prompt is no name
            Ui.Raise(Ui.Find<Control>(page, "planName"), "OnGotFocus", EventArgs.Empty);
            Click(Ui.Find<Control>(page, "SaveBtn"));
            Ui.Find<Control>(page, "planName").Text = "减重";
            // a click on the target's foot, where the box shows it, opens its weight box
            PictureBox demo = Ui.Find<PictureBox>(page, "ImageDemo");
            var milestone = ((Fitness.Design.Classic.PluginsPanel.PlanPanel)page).Milestone;
            RectangleF foot = milestone.FootRightRect;
            // The foot rectangle is in image coordinates. Adding half the size difference between
            // box and image maps it into the picture box for a centred image: a 400-wide box
            // holding a 300-wide image shifts x by 50.
            Ui.Raise(demo, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, (int)(foot.X + foot.Width / 2) + (demo.Width - demo.Image.Width) / 2, (int)(foot.Y + foot.Height / 2) + (demo.Height - demo.Image.Height) / 2, 0));
            NumericUpDown target = Ui.Find<NumericUpDown>(page, "endWeight");
            Assert.True(target.Visible);
            // 70 equals the user's starting weight, so this save is refused with the equal-weights
            // message, and the save with 69 is accepted.
            target.Value = 70;
            Click(Ui.Find<Control>(page, "SaveBtn"));
            target.Value = 69;
            Click(Ui.Find<Control>(page, "SaveBtn"));
            HealthPlan saved = Fitness.BLL.HealthPlan.GetList(user.guid).Single();
            // The plan starts at the user's 70, targets 69 and has state 0 until it is enabled.
            Assert.Equal(new object[] { "减重", 70.0, 69.0, 0 }, new object[] { saved.name, saved.beginweight, saved.endweight, saved.state });

            // a second plan of the same name is refused; another user's plan of that name does
            // not stop an edit
            Click(Ui.Find<Control>(page, "addBtn"));
            Ui.Find<Control>(page, "planName").Text = "减重";
            Click(Ui.Find<Control>(page, "SaveBtn"));
            // The duplicate-name save is refused, and Cancel drops the unsaved plan, leaving one.
            Click(Ui.Find<Control>(page, "CancelBtn"));
            Assert.Single(Fitness.BLL.HealthPlan.GetList(user.guid));
            // This plan is stored directly for a different user under the same name, so the edit
            // below shows that the name check ignores other users' plans.
            Assert.True(Fitness.BLL.HealthPlan.Add(new HealthPlan { guid = Guid.NewGuid(), userguid = Guid.NewGuid(), name = "减重", beginweight = 60, endweight = 58, begindate = DateTime.Now, enddate = DateTime.Now.AddMonths(1), createdate = DateTime.Now.AddDays(-1), image = "a", tipimage = "b", backimage = "c", memo = "" }));
            Click(Ui.Find<Control>(page, "editBtn"));
            ((NumericUpDown)Ui.Find<Control>(page, "endWeight")).Value = 65;
            Click(Ui.Find<Control>(page, "SaveBtn"));
            Assert.Equal(65.0, Fitness.BLL.HealthPlan.GetModel(saved.guid).endweight);

            // enabling asks first (Cancel is its default) and then draws the milestone
            ui.Answer = Choose(DialogResult.OK);
            // With OK chosen, the confirmation is accepted and the plan's state becomes 1.
            Click(Ui.Find<Control>(page, "UsingBtn"));
            Assert.Equal(1, Fitness.BLL.HealthPlan.GetModel(saved.guid).state);
            // Messages build up over the whole test: empty name, equal weights, duplicate name,
            // then the enable confirmation. The edit next to the other user's plan adds none.
            Assert.Equal(new[] { "计划名称不能为空，请重新输入!", "开始体重和目标体重不能相等,请重新输入!", "计划名称已存在，请重新输入!", "启用后不能修改,确认启用本计划吗?" }, ui.Messages);
            Assert.NotNull(Ui.Find<PictureBox>(page, "ImageDemo1").Image);

            // a second plan deleted right after its save leaves the first in the store and the list
            Click(Ui.Find<Control>(page, "addBtn"));
            Ui.Find<Control>(page, "planName").Text = "保持";
            Click(Ui.Find<Control>(page, "SaveBtn"));
            // DelBtn removes the plan just saved and leaves the earlier one as the list's only
            // row.
            Click(Ui.Find<Control>(page, "DelBtn"));
            Assert.Equal(saved.guid, Fitness.BLL.HealthPlan.GetList(user.guid).Single().guid);
            Assert.Equal(saved.guid, ((HealthPlan)Ui.Find<ListBar>(page, "ListBar").Items.Cast<ListBarItem>().Single().Data).guid);

            Click(Ui.Find<Control>(page, "DelBtn"));
            Assert.Empty(Fitness.BLL.HealthPlan.GetList(user.guid));
        }

        [Fact]
        public void ADiaryEntryCarriesTheWeatherAndTheLastMeasurementAndIsDeleted()
        {
            // This measurement is five minutes old, so it is the latest one and the quote button
            // copies it into the entry.
            ModuleTests.Measured(user.guid, DateTime.Now.AddMinutes(-5), 70, 22);
            // Waits until CommonData.TodayWeather is set, because the entry copies the weather.
            Assert.True(Ui.Wait(() => CommonData.TodayWeather != null));
            ClickTab("DiaryButton");
            Control page = Program.Page("DiaryPanel");
            for (int i = 0; i < 2; i++)
            {
                Click(Ui.Find<Control>(page, "AddItem"));
                // The typed text contains a |. The stored mood drops it, since | separates the
                // face image from the text in that field.
                Ui.Find<TextBox>(page, "txtMoodEdit").Text = "开|心" + i;
                Click(Ui.Find<Control>(page, "QuoteBtn"));
                Click(Ui.Find<Control>(page, "btnSave"));
            }
            var diaries = Fitness.BLL.HealthDiary.GetList(user.guid);
            Assert.Equal(2, diaries.Count);
            // A mood is stored as the face image path, a | and the text, so the second entry keeps
            // 开心1 without the typed bar.
            HealthDiary last = diaries.Single(d => d.mood == @"Images\Face\Face_0.gif|开心1");
            // The weather field joins two icon names and today's month and day with the condition,
            // separated by |.
            Assert.Equal(string.Format("0.gif|0.gif|{0}月{1}日 晴", DateTime.Today.Month, DateTime.Today.Day), last.weather);
            Assert.Contains("70", last.fistline);
            // the list shows the newest first with its weather and face; deleting asks first, and
            // the pointer resting on the last row moves on
            ListBar bar = Ui.Find<ListBar>(page, "listBar1");
            Assert.Equal(last.guid, ((HealthDiary)bar.Items[0].Data).guid);
            Assert.Equal(2, bar.Items[0].Cells.OfType<ListBarControl.ImageObj>().Count(c => (c.Name == "picFrom" || c.Name == "MoodFace") && c.Image != null));
            ui.Answer = Choose(DialogResult.OK);
            // After the deletion, the entry that was row 1 becomes row 0, which is where the next
            // move lands.
            Ui.Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, bar.Items[1].Bounds.Y + 5, 0));
            ClickCell(bar, 0, "DiaryDelete");
            Ui.Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, bar.Items[0].Bounds.Y + 5, 0));
            Assert.Equal(new[] { "删除后无法恢复,确认删除当前日记吗?" }, ui.Messages);
            Assert.EndsWith("开心0", Fitness.BLL.HealthDiary.GetList(user.guid).Single().mood);
        }

        [Fact]
        public void TheMeasurementsAreFoundByDateAndTheCheckedOnesDeleted()
        {
            ModuleTests.Measured(user.guid, DateTime.Today.AddDays(-10).AddHours(9), 72, 24);
            ModuleTests.Measured(user.guid, DateTime.Today.AddDays(-1).AddHours(9), 71, 23);
            ModuleTests.Measured(user.guid, DateTime.Today.AddHours(9), 70, 22);
            ModuleTests.Measured(Guid.NewGuid(), DateTime.Today.AddHours(8), 50, 10);
            ClickTab("HealthHelputton");
            Click(Ui.Find<Control>(Program.Page("HealthHelp"), "DataButton"));
            Control page = Program.Page("DataManager");
            ListView list = Ui.Find<ListView>(page, "lvData");
            // Column 4 holds the weight: this user's three rows, oldest first, without the other
            // user's row.
            Assert.Equal(new[] { "72", "71", "70" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));

            var from = Ui.Find<DateTimePicker>(page, "dtpFrom");
            var to = Ui.Find<DateTimePicker>(page, "dtpTo");
            from.Value = DateTime.Today.AddDays(-1);
            from.Checked = true;
            // Both ends at yesterday's midnight still select yesterday's 9:00 row, so the range
            // covers the whole end day and only 71 is left.
            to.Value = DateTime.Today.AddDays(-1);
            to.Checked = true;
            Click(Ui.Find<Control>(page, "btnView"));
            Assert.Equal(new[] { "71" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));

            ui.Answer = Choose(DialogResult.Yes);
            // Select-all checks every row shown, here only the filtered 71. Yes confirms the
            // delete, which leaves 72 and 70.
            Ui.Find<CheckBox>(page, "chkAll").Checked = true;
            Click(Ui.Find<Control>(page, "btnDelete"));
            Assert.Equal(new[] { 72.0, 70.0 }, Fitness.BLL.HealthData.GetList(user.guid).OrderBy(d => d.createdate).Select(d => d.weight));
            Assert.Equal(new[] { "确定要删除选中的数据吗？" }, ui.Messages);
        }

        [Fact]
        public void TheCalculatorBalancesFoodFoundByPinyinAgainstExercise()
        {
            ClickTab("HealthHelputton");
            FormHeatCalculator calculator = null;
            string[] found = null;
            ui.Answer = f =>
            {
                if (f is FormHeatCalculator)
                {
                    calculator = (FormHeatCalculator)f;
                    // posted, so the grams and minutes dialogs open outside this timer tick
                    f.BeginInvoke(new Action(() =>
                    {
                        Control search = Ui.Find<Control>(f, "txtSearch");
                        // The pinyin initials jd match a single food, and its name is captured
                        // before it is added.
                        search.Text = "jd";
                        found = Ui.Find<ListView>(f, "lvData").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                        Click(Ui.Find<Control>(f, "btnAppend"));
                        Click(Ui.Find<Control>(f, "button1"));
                        // The character search finds the exercise whose 30 minutes the energy
                        // check below expects.
                        search.Text = "跳";
                        Click(Ui.Find<Control>(f, "staticButton3"));
                        f.Close();
                    }));
                    return true;
                }
                return false;
            };
            Click(Ui.Find<Control>(Program.Page("HealthHelp"), "CalcButton"));
            Assert.Equal(new[] { "鸡蛋" }, found);
            EnergyValue energy = Ui.Field<EnergyValue>(calculator, "FactEnergy");
            // 100 g of egg: 13.3*4 + 8.8*9 + 2.8*4 = 143.6 kcal; 30 minutes of rope at 10 for 70 kg
            // burn 70*30*10/60 = 350
            Assert.Equal(143.6, energy.IntakeEnergy, 3);
            Assert.Equal(350.0, energy.ConsumptionEnergy, 6);
            // Remaining is intake minus consumption: 143.6 − 350 = −206.4.
            Assert.Equal(-206.4, energy.RemainingEnergy, 3);
            Assert.Equal(2, ui.Dialogs.OfType<FormInputValue>().Count());
        }

        [Fact]
        public void TheLastHelpTileSaysItIsComingAndTheKnowledgeLibraryListsTheArticles()
        {
            ClickTab("HealthHelputton");
            Click(Ui.Find<Control>(Program.Page("HealthHelp"), "AnlyButton"));
            Assert.Equal(new[] { "正在开发中..." }, ui.Messages);

            // the browser has no engine under Mono: the tree and the local pages it opens
            string[] titles = null;
            ui.Answer = f =>
            {
                if (f is FormKnowledge)
                {
                    // Collects each category under the root and, prefixed with -, the articles
                    // under that category.
                    var tree = Ui.Find<melroZo.ControlLibrary.SuperTree.TreeControl>(f, "tree");
                    titles = tree.RootNodes[0].ChildNodes.Cast<melroZo.ControlLibrary.SuperTree.TreeNode>().SelectMany(n => new[] { n.Text }.Concat(n.ChildNodes.Cast<melroZo.ControlLibrary.SuperTree.TreeNode>().Select(c => "-" + c.Text))).ToArray();
                    f.Close();
                    return true;
                }
                return false;
            };
            Click(Ui.Find<Control>(Program.Page("HealthHelp"), "KnowledgeButton"));
            Assert.Equal(new[] { "健康知识库", "营养饮食", "-平衡膳食", "运动健身", "-有氧运动", "健康常识", "-认识体重指数" }, titles);
            // Each article's detail path must name a file that exists under the program folder.
            Assert.All(Fitness.BLL.HealthKnowledge.GetList(), k => Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, k.detail))));
            // an article's page is looked up in the program folder only in a local category
            Assert.All(Fitness.BLL.HealthKnowledge.GetList().Where(k => k.guid != Guid.Empty), k => Assert.Contains(Fitness.BLL.KnowledgeCategory.GetList(), c => c.guid == k.categoryid && c.IsLocal));
        }
    }
}
