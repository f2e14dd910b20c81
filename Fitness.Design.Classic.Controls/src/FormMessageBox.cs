/*
 * Shows a borderless message box topped by a docked title bar and coloured from the shared
 * CommonData style. OnLoad passes the title bar height to the base as OffsetHeight and then
 * applies the style. RefreshStyle can apply it again later. A Win32 border flag gives the
 * frameless form a thin outline.
 */
using Framework.UI.WinForm.Controls.MsgBox;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fitness.Design.ContainerPlugins;
using Fitness.Module;

namespace Fitness.Design.Classic.Controls
{
    public class FormMessageBox : MessageBoxExBase
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        private TitleBarPluginsContainer TitleBar;

        public FormMessageBox()
        {
            InitializeComponent();
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                if (!DesignMode)
                {
                    CreateParams cp = base.CreateParams;
                    // WS_BORDER gives the form a one-pixel frame at run time, while the designer
                    // keeps the plain style.
                    cp.Style |= 0x00800000;
                    return cp;
                }
                return base.CreateParams;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // This is set before base.OnLoad, so the offset is already in place while the base
            // loads.
            OffsetHeight = TitleBar.Height;
            RefreshStyle();
            base.OnLoad(e);
        }

        public void RefreshStyle()
        {
            // With no style loaded, the designer colours and images stay unchanged.
            if (CommonData.Style == null)
                return;
            BackColor = CommonData.Style.GetStyleColor("EditorBackColor");
            TitleBar.Width = Width;
            TitleBar.BackgroundImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.BackImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.ForeColor = CommonData.Style.GetStyleColor("TitleForeColor");
            base.RefreshStyle(CommonData.Style.GetStyleColor("MsgBtn.BaseColor"), CommonData.Style.GetStyleColor("MsgBtn.OnColor"), CommonData.Style.GetStyleColor("MsgBtn.PressColor"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves its control to index 0, so the last call leaves rtbMessage
        /// frontmost and TitleBar last in the child order.
        /// </summary>
        private void InitializeComponent()
        {
            Fitness.IDesign.LayoutImage layoutImage1 = new Fitness.IDesign.LayoutImage();
            Fitness.IDesign.LayoutImage layoutImage2 = new Fitness.IDesign.LayoutImage();
            Fitness.IDesign.LayoutImage layoutImage3 = new Fitness.IDesign.LayoutImage();
            this.TitleBar = new TitleBarPluginsContainer();
            this.SuspendLayout();
            this.chbSaveResponse.Location = new System.Drawing.Point(1, 123);
            this.panelIcon.Location = new System.Drawing.Point(1, 61);
            this.rtbMessage.Location = new System.Drawing.Point(1, 99);
            layoutImage1.Image = null;
            layoutImage1.Visible = true;
            this.TitleBar.CenterImage = layoutImage1;
            this.TitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleBar.DrawContainerBack = false;
            layoutImage2.Image = null;
            layoutImage2.Visible = true;
            this.TitleBar.FarImage = layoutImage2;
            this.TitleBar.HideOther = true;
            this.TitleBar.Location = new System.Drawing.Point(0, 0);
            this.TitleBar.Name = "TitleBar";
            layoutImage3.Image = null;
            layoutImage3.Visible = true;
            this.TitleBar.NearImage = layoutImage3;
            this.TitleBar.ParentContainer = null;
            this.TitleBar.ShowMaxButton = false;
            this.TitleBar.ShowMinButton = false;
            this.TitleBar.ShowText = true;
            this.TitleBar.Size = new System.Drawing.Size(270, 33);
            this.TitleBar.TabIndex = 5;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(270, 146);
            this.Controls.Add(this.TitleBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(1440, 866);
            this.Name = "FormMessageBox";
            this.Text = "MessageBoxForm";
            this.Controls.SetChildIndex(this.TitleBar, 0);
            this.Controls.SetChildIndex(this.panelIcon, 0);
            this.Controls.SetChildIndex(this.chbSaveResponse, 0);
            this.Controls.SetChildIndex(this.rtbMessage, 0);
            this.ResumeLayout(false);
        }
    }
}
