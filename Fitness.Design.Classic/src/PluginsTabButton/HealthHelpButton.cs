/*
 * Tab button bound to the left container's HealthHelp panel. The constructor applies designer
 * images, sets the loading flags, looks up the panel and then swaps in style images. Clicks other
 * than left mouse clicks stop before base.OnClick, including clicks raised with plain EventArgs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Fitness.Design.Classic.Controls;

namespace Fitness.Design.Classic.PluginsTabButton
{
    public class HealthHelpButton : TabButtonBase
    {
        private System.ComponentModel.IContainer components;

        public HealthHelpButton()
            : base()
        {
            this.InitializeComponent();

            this.AutoLoad = false;
            this.AddContainer = true;
            this.CheckGuest = false;
            // This can be null if the panel is not registered yet; OnClick repeats the lookup
            // before passing the click on.
            this.Associate = Fitness.Design.MainContainer.GetContainer(Fitness.IDesign.ContainerStyle.Left)["HealthHelp"];

            this.RefreshStyle();
        }
        public override void RefreshStyle()
        {
            if (Module.CommonData.Style == null)
                return;

            this.HoverImage = Module.CommonData.Style.GetStyleImage("TabHelperHover");
            this.DownImage = Module.CommonData.Style.GetStyleImage("TabHelperDown");
            this.Image = Module.CommonData.Style.GetStyleImage("TabHelperDefault");

            base.RefreshStyle();
        }

        protected override void OnClick(EventArgs e)
        {
            if ((e as MouseEventArgs) == null || (e as MouseEventArgs).Button != MouseButtons.Left)
                return;

            if (this.Associate == null)
            {
                this.Associate = Fitness.Design.MainContainer.GetContainer(Fitness.IDesign.ContainerStyle.Left)["HealthHelp"];
            }
            base.OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The resource images set here are only defaults. RefreshStyle, which runs right after in
        /// the constructor, replaces them when a style is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.HoverImage = global::Fitness.Design.Classic.Properties.Resources.TabHelperHover;
            this.Image = global::Fitness.Design.Classic.Properties.Resources.TabHelperDefault;
            this.Name = "HealthHelputton";
            this.Size = new System.Drawing.Size(143, 57);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
