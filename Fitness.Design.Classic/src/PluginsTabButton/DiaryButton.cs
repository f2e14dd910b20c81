/*
 * A tab button that, on a left click, opens the primary container's "DiaryPanel" plugin and shows
 * diary images from the current style. The constructor sets AddContainer so Initialize switches
 * the parent container to this button, and looks up the panel. OnClick repeats that lookup when it
 * came back null, so a panel that is registered after the button is built still gets linked.
 * RefreshStyle overrides the designer's resource images only when CommonData.Style is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fitness.IDesign;
using Fitness.Module;

namespace Fitness.Design.Classic.PluginsTabButton
{
    public class DiaryButton : TabButtonBase
    {
        private System.ComponentModel.IContainer components = null;

        public DiaryButton()
        {
            InitializeComponent();
            AutoLoad = false;
            AddContainer = true;
            this.Associate = MainContainer.GetContainer(ContainerStyle.Primary)["DiaryPanel"];
            RefreshStyle();
        }

        public override void RefreshStyle()
        {
            if (CommonData.Style == null)
                return;
            this.HoverImage = CommonData.Style.GetStyleImage("TabDiaryHover");
            this.DownImage = CommonData.Style.GetStyleImage("TabDiaryDown");
            this.Image = CommonData.Style.GetStyleImage("TabDiaryDefault");
            
            base.RefreshStyle();
        }
        protected override void OnClick(EventArgs e)
        {
            MouseEventArgs mep = e as MouseEventArgs;
            // Only a MouseEventArgs for the left button passes; any other click ends here without
            // the guest and measuring checks in the base.
            if (mep == null || mep.Button != MouseButtons.Left)
                return;
            if (Associate == null)
            {
                Associate = MainContainer.GetContainer(ContainerStyle.Primary)["DiaryPanel"];
            }
            base.OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiaryButton
            // 
            this.HoverImage = global::Fitness.Design.Classic.Properties.Resources.TabDiaryHover;
            this.Image = global::Fitness.Design.Classic.Properties.Resources.TabDiaryDefault;
            this.Name = "DiaryButton";
            this.Size = new System.Drawing.Size(143, 57);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.ResumeLayout(false);
        }
    }
}
