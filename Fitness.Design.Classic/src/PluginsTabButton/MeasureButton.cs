/*
 * A tab button that ties itself to the left container's "MeasurePanel" entry, registers with the
 * right container through Switch, and swaps its images from the current style; left mouse clicks
 * go on to the base handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fitness.IDesign;
using Fitness.Model;
using Fitness.Module;
using Fitness.Design.Classic.Properties;

namespace Fitness.Design.Classic.PluginsTabButton
{
    public partial class MeasureButton : TabButtonBase
    {
        public MeasureButton()
        {
            InitializeComponent();
            this.AutoLoad = true;
            this.AddContainer = true;
            this.Selected = true;
            // OnClick repeats this lookup if Associate is still null, so a missing entry here does
            // not stay missing.
            this.Associate = MainContainer.GetContainer(ContainerStyle.Left)["MeasurePanel"];
            MainContainer.GetContainer((ContainerStyle.Right)).Switch(this);
            RefreshStyle();
        }

        public override void RefreshStyle()
        {
            // With no style loaded, the designer's default images stay in place.
            if (CommonData.Style == null)
                return;
            HoverImage = CommonData.Style.GetStyleImage("TabMeasureHover");
            DownImage = CommonData.Style.GetStyleImage("TabMeasureDown");
            Image = CommonData.Style.GetStyleImage("TabMeasureDefault");
            base.RefreshStyle();
        }

        protected override void OnClick(EventArgs e)
        {
            MouseEventArgs args = e as MouseEventArgs;
            // Clicks not raised with MouseEventArgs, and non-left buttons, are ignored.
            if (args == null || args.Button != MouseButtons.Left)
                return;
            this.CheckGuest = false;
            if (this.Associate == null)
                this.Associate = MainContainer.GetContainer(ContainerStyle.Left)["MeasurePanel"];
            base.OnClick(e);
        }
    }
}
