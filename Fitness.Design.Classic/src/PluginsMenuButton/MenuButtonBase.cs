/*
 * Base class for title-bar menu buttons that are also plugins: the constructor applies a default
 * look, attaches the button to the title-bar container's Menu entry, and restyles and repaints it
 * whenever that container raises ContainerInvalidate. Initialize hands the button to the container
 * only when AddContainer is true. A mouse press rebuilds and shows the assigned context menu below
 * the button, and a click moves focus to the default plugin's associated control before the base
 * click runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Fitness.Design.Classic.PluginsContextMenu;
using Fitness.IDesign;
using Fitness.Module;

namespace Fitness.Design.Classic.PluginsMenuButton
{
    public abstract class MenuButtonBase : Framework.UI.WinForm.Controls.RibbonButton.RibbonButton, IMenuButton, IPlugins
    {
        public abstract MenuButtonType MenuButtonType
        {
            get;
        }

        private System.Windows.Forms.ToolTip Tip;
        private IContainer components;
        private string _toolTip;

        /// <summary>
        /// Init runs first because the ToolTip setter needs the Tip component it creates; the font
        /// set here replaces the one Init assigns.
        /// </summary>
        protected MenuButtonBase()
        {
            Init();
            AddContainer = false;
            AutoLoad = false;
            this.Font = new Font("微软雅黑", 9f);
            // ParentType always returns Menu, so every button is attached to the title bar
            // container's Menu entry.
            PluginsParent = MainContainer.GetContainer(ContainerStyle.TitleBar)[ParentType];
            PluginsParent.ContainerInvalidate += new ContainerInvalidateEventHandler(parent_ContainerInvalidate);
        }

        public virtual string ToolTip
        {
            get
            {
                return _toolTip;
            }
            set
            {
                // Setting the text also registers it with Tip, so it appears on hover.
                _toolTip = value;
                Tip.SetToolTip(this, value);
            }
        }

        public bool AddContainer
        {
            get;
            set;
        }

        private IPluginsContainer PluginsParent
        {
            get;
            set;
        }

        /// <summary>
        /// With no style loaded the colors from Init stay; otherwise six TitleButtonsStyle colors
        /// are read before the base is called.
        /// </summary>
        public override void RefreshStyle()
        {
            if (CommonData.Style == null)
                return;
            ColorOn = CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorOn");
            ColorPress = CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorPress");
            ColorBase = CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorBase");
            ColorOnStroke = CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorOnStroke");
            ColorPressStroke = CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorPressStroke");
            ColorBaseStroke = CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorBaseStroke");
            base.RefreshStyle();
        }

        #region Init
        /// <summary>
        /// An exception stops the remaining assignments and is only traced, so later properties
        /// keep their control defaults.
        /// </summary>
        private void Init()
        {
            try
            {
                this.components = new System.ComponentModel.Container();
                this.Tip = new System.Windows.Forms.ToolTip(this.components);
                this.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.Arrow = Framework.UI.WinForm.Controls.RibbonButton.RibbonButton.e_arrow.None;
                this.BackColor = System.Drawing.Color.White;
                this.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
                this.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
                this.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
                this.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
                this.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
                this.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
                this.FlatAppearance.BorderSize = 0;
                this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.ForeColor = System.Drawing.Color.DarkBlue;
                this.GroupPos = Framework.UI.WinForm.Controls.RibbonButton.RibbonButton.e_groupPos.Single;
                // A missing style or image is ignored, leaving the button without an image.
                try
                {
                    this.Image = CommonData.Style.GetStyleImage("Setup");
                }
                catch { }
                this.ImageLocation = Framework.UI.WinForm.Controls.RibbonButton.RibbonButton.e_imagelocation.Left;
                this.ShowBase = Framework.UI.WinForm.Controls.RibbonButton.RibbonButton.e_showbase.MouseLeft;
                this.MaxImageSize = new System.Drawing.Point(0, 0);
                this.MenuPos = new System.Drawing.Point(0, 0);
                this.Name = "MenuButtonBase";
                this.Radius = 2;
                this.DrawContainerBack = true;
                this.Size = new System.Drawing.Size(24, 24);
                this.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
                this.Padding = new System.Windows.Forms.Padding(0);
                this.SplitButton = Framework.UI.WinForm.Controls.RibbonButton.RibbonButton.e_splitbutton.None;
                this.SplitDistance = 0;
                this.TabIndex = 7;
                this.Text = "";
                this.Title = "";
                this.Tag = "NotSet"; 
                #endregion
            }
            catch (Exception err)
            {
                Trace.WriteLine(err);
            }
        }

        #region"IMenuButton成员"
        public IContextMenu ButtonContextMenu
        {
            get;
            set;
        }
        #endregion

        #region"IPlugins成员"
        public Fitness.IDesign.ContainerStyle ParentType
        {
            get
            {
                return Fitness.IDesign.ContainerStyle.Menu;
            }
        }

        public bool AutoLoad
        {
            get;
            set;
        }

        public virtual void Initialize()
        {

            this.Initialize(this);
        }

        /// <summary>
        /// AddContainer is false after construction, so a derived class must set it true for Switch
        /// to be called; sender is not used.
        /// </summary>
        public virtual void Initialize(object sender)
        {
            if (!AddContainer)
                return;
            PluginsParent.Switch(this);
        }

        void parent_ContainerInvalidate(object sender, ContainerInvalidateArgs e)
        {
            this.RefreshStyle();
            this.Invalidate();
        }

        public virtual void Terminate()
        {
        }

        public IPlugins Associate
        {
            get;
            set;
        }
        #endregion
        /// <summary>
        /// With a menu and items assigned, the menu is rebuilt on every press: items are cleared,
        /// each refreshes its state and is re-added, and the menu opens at the button's lower left
        /// corner. Each item must be a ContextMenuItemBase or the loop's cast throws.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (ButtonContextMenu != null && ButtonContextMenu.MenuItems != null)
            {

                ContextMenuBase m = ButtonContextMenu as ContextMenuBase;
                if (m == null)
                {
                    // Returning here skips the base mouse-down handling as well.
                    return;
                }

                m.Items.Clear();
                foreach (ContextMenuItemBase item in ButtonContextMenu.MenuItems)
                {
                    item.RefreshState();
                    m.Items.Add(item);
                }
                ContextMenu = m;
                ContextMenu.Show(this, 0, this.Height);
            }
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // Nothing is focused when the associated plugin is not a Control.
            Control ctl = CommonData.DefaultPlugins.Associate as Control;
            if (ctl != null)
            {
                ctl.Focus();
                ctl.Refresh();
            }
            base.OnClick(e);
        }

        #region IPlugins 成员

        /// <summary>
        /// Explicit IPlugins members map straight onto the control's own Show, Hide, Visible and
        /// Name.
        /// </summary>
        void IPlugins.Show()
        {
            this.Show();
        }

        void IPlugins.Hide()
        {
            this.Hide();
        }

        bool IPlugins.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        string IPlugins.Name
        {
            get
            {
                return this.Name;
            }
        } 
        #endregion
    }
}
