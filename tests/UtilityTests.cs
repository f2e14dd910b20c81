using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fitness.Utility;
using Xunit;
using Style = Framework.Utility.Style;

namespace Fitness.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void StyleLoadsAnImageOnceFromTheProgramFolderAndGivesNullForUnknownKeys()
        {
            string folder = Path.Combine(Application.StartupPath, "Style", "UtilityTest");
            Directory.CreateDirectory(folder);
            try
            {
                using (var bmp = new Bitmap(3, 2))
                {
                    bmp.Save(Path.Combine(folder, "Title.png"));
                }
                var style = new Style();
                style.AddStyle("Title", "Style\\UtilityTest\\Title.png");
                style.AddStyle("ListBar.ItemHoverDark", Color.FromArgb(255, 10, 20, 30));

                Image image = style.GetStyleImage("Title");
                Assert.Equal(new Size(3, 2), image.Size);
                Assert.Same(image, style.GetStyleImage("Title"));
                Assert.Equal(Color.FromArgb(255, 10, 20, 30), style.GetStyleColor("ListBar.ItemHoverDark"));
                Assert.Null(style.GetStyleImage("NoSuchImage"));

                var manager = new StyleManager();
                manager.AddStyle("UtilityTest", style);
                Assert.Same(style, manager.GetStyle("UtilityTest"));
                Assert.Null(manager.GetStyle("NoSuchTheme"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ChartMenuListsEachVisibleTypeOnceWithItsCaption()
        {
            // As MeasurePanel builds its chart menu
            var captions = Enum.GetValues(typeof(ChartType)).Cast<ChartType>()
                .Where(t => t.GetValue<bool>("Visible"))
                .Select(t => t.GetValue<string>("Data") + "趋势").ToList();
            Assert.Equal(new[] { "BMI趋势", "脂肪率趋势", "腰臀比趋势", "体重趋势" }, captions);
            Assert.Equal(ChartType.FP, (ChartType)Enum.Parse(typeof(ChartType), ChartType.FP.ToString()));
        }

        [Fact]
        public void CommonRaisesItsPropertyChanges()
        {
            var seen = new List<string>();
            PropertyChangeHandler handler = (s, e) => seen.Add(e.Name + "=" + e.Value);
            Common.PropertyChangeEvent += handler;
            try
            {
                Common.IsConnected = true;
                // (false: with the main window open, true would open the Measure page's waiting form)
                Common.BeforeMeasure = false;
                Common.RefreshUserInfo = false;
                Common.Measureing = false;
            }
            finally
            {
                Common.PropertyChangeEvent -= handler;
            }
            Assert.Equal(new[] { "IsConnected=True", "BeforeMeasure=False", "RefreshUserInfo=False" }, seen);
            Assert.True(Common.IsConnected);
        }
    }
}
