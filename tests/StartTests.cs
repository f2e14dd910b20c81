/*
 * Checks the composed main window: which plug-in types land in the tab, title-bar menu, tool-bar
 * and content containers, and that the Measure tab and page are the defaults. It also reloads the
 * themes with a stray extensionless file in the Blue folder, then restores the shared style
 * objects, which other tests still read.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fitness.Design;
using Fitness.IDesign;
using Fitness.Module;
using Xunit;

namespace Fitness.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Type names are sorted so the assertions do not depend on the order in which plug-ins
        /// were added.
        /// </summary>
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

        [Fact]
        public void AFileWithoutExtensionInAThemeFolderLeavesTheThemesLoaded()
        {
            // Kept so the finally block can put back the objects that LoadStyles replaces and
            // later tests in the run still use.
            var manager = CommonData.StyleManager;
            var buttons = CommonData.BtnStyle;
            string stray = Path.Combine(Application.StartupPath, "Style", "Blue", "README");
            File.WriteAllText(stray, "");
            try
            {
                // Runs the private Fitness.Program.LoadStyles through reflection, as the window's
                // first creation does.
                Program.Call("LoadStyles");
                Assert.NotNull(CommonData.StyleManager.GetStyle("Blue"));
                Assert.NotNull(CommonData.StyleManager.GetStyle("Green"));
            }
            finally
            {
                // The stray file is deleted even when an assertion fails, so no later style load
                // sees it.
                File.Delete(stray);
                CommonData.StyleManager = manager;
                CommonData.BtnStyle = buttons;
            }
        }
    }
}
