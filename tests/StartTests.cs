using System;
using System.Linq;
using Fitness.Design;
using Fitness.IDesign;
using Fitness.Module;
using Xunit;

namespace Fitness.Tests
{
    public class StartTests
    {
        private static string[] Names(IContainerBase container)
        {
            return container.Cast<IPlugins>().Select(p => p.GetType().Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void TheMainWindowPlacesEveryPlugInInItsContainer()
        {
            Assert.Equal("Fitness.Design.Classic.FormMain", Program.MainForm.GetType().FullName);

            Assert.Equal(new[] { "DiaryButton", "HealthHelpButton", "HealthPlanButton", "MeasureButton", "TrendAnalysisButton" }, Names(MainContainer.GetContainer(ContainerStyle.TabButton)));
            IContainerBase titleBar = MainContainer.GetContainer(ContainerStyle.TitleBar);
            Assert.Equal(new[] { "AboutMenuButton", "DataSyncMenuButton", "FeedbackMenuButton", "HelpMenuButton", "HomeMenuButton", "UserInfoMenuButton" }, Names(titleBar[ContainerStyle.MenuBar]));
            Assert.Equal(new[] { "UserLogOutToolButton", "UserRegToolButton" }, Names(titleBar[ContainerStyle.ToolBar]));
            Assert.Equal(new[] { "DataManager", "DiaryPanel", "FitnessReport", "HealthHelp", "MeasurePanel", "PlanPanel", "TrendAnalysis" }, Names(MainContainer.GetContainer(ContainerStyle.Content)));

            // the Measure tab is the default, showing the Measure page
            Assert.Equal("MeasureButton", CommonData.DefaultPlugins.GetType().Name);
            Assert.Equal("MeasurePanel", MainContainer.GetContainer(ContainerStyle.Content).Current.Name);
            Assert.NotNull(CommonData.Style);

        }
    }
}
