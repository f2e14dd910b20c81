/*
 * Serves as the base WinForms user control for plugin panels. It lazily finds its hosting
 * container from ParentType and, when Initialize runs with AddContainer set, switches itself into
 * that container and records IsShow. Container invalidation events re-apply the styled background
 * and repaint. Escape key-ups lead to ReportReturn, which re-initializes the default plugin's
 * associate, first looking it up as the "MeasurePanel" entry of the default container if it is
 * unset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fitness.IDesign;
using Framework.UI.WinForm.Controls;
using ListBarControl;

using melroZo.ControlLibrary.SuperTree;
using Fitness.Design.Classic.PluginsTabButton;
using Fitness.Design.Classic;
using Fitness.Model;
using Fitness.Module;

namespace Fitness.Design.Classic.PluginsPanel
{
    [ToolboxItem(false)]
    public class ContentBase : UserControl, IPlugins
    {        
        public ContentBase()
        {
            this.AddContainer = false;
            this.AutoLoad = false;
            this.DoubleBuffered = true;
            this.InitializeComponent();

            // The constructor reads PluginsParent, which calls the virtual ParentType, so a
            // subclass override picks the container here. Each remove-then-add pair keeps a
            // handler from being attached twice to a shared container.
            if (this.PluginsParent != null)
            {
                this.PluginsParent.ContainerInvalidate -= new ContainerInvalidateEventHandler(parent_ContainerInvalidate);
                this.PluginsParent.ContainerInvalidate += new ContainerInvalidateEventHandler(parent_ContainerInvalidate);

                this.PluginsParent.KeyUp -= new KeyEventHandler(ContentBase_KeyUp);
                this.PluginsParent.KeyUp += new KeyEventHandler(ContentBase_KeyUp);
            }
        }

        #region IPlugins 成员

        public bool AddContainer { get; set; }
        public virtual void RefreshStyle()
        {
            // With no style loaded, BackColor keeps its current value.
            if ((CommonData.Style != null))
            {
                BackColor = CommonData.Style.GetStyleColor("BackColor");
            }
        }     

        public virtual ContainerStyle ParentType { get { return default(ContainerStyle); } }

        public bool AutoLoad { get; set; }

        public virtual void Initialize()
        {
            Initialize(this);
        }
      
        private IPluginsContainer _pluginsParent;

        /// <summary>
        /// The getter caches the first non-null container; a null lookup is retried on the next
        /// read. The setter replaces the cached value.
        /// </summary>
        public IPluginsContainer PluginsParent
        {
            get
            {
                if (this._pluginsParent == null)
                {
                    this._pluginsParent = MainContainer.GetContainer(ParentType);
                }
                return this._pluginsParent;
            }

            set
            {
                this._pluginsParent = value;
            }
        }

        /// <summary>
        /// Does nothing unless AddContainer is true. When the sender is a TabButtonBase, that
        /// button is marked selected and the MeasurePanel container also switches to the sender.
        /// </summary>
        public virtual void Initialize(object sender)
        {
            if (!this.AddContainer)
            {
                return;
            }
            this.Dock = DockStyle.Fill;
            this.PluginsParent.Switch(this);
            TabButtonBase button = sender as TabButtonBase;
            if (button != null)
            {
                button.Selected = true;
                MainContainer.GetContainer(ContainerStyle.MeasurePanel).Switch((sender as IPlugins));
            }
            IsShow = true;
        }
     

        /// <summary>
        /// Keeps the panel in step with restyling of its container by refreshing colours, then
        /// repainting.
        /// </summary>
        void parent_ContainerInvalidate(object sender, ContainerInvalidateArgs e)
        {
            this.RefreshStyle();
            this.Invalidate();            
        }

        void ContentBase_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        /// <summary>
        /// Only clears IsShow; the panel stays in its container.
        /// </summary>
        public virtual void Terminate()
        {

            IsShow = false;
        }

        public IPlugins Associate { get; set; }

        #endregion

        #region IPlugins 成员

        /// <summary>
        /// These explicit members forward the interface's Show, Hide, Visible and Name straight to
        /// the Control base.
        /// </summary>
        void IPlugins.Show()
        {
            base.Show();
        }

        void IPlugins.Hide()
        {
            base.Hide();
        }

        bool IPlugins.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        string IPlugins.Name
        {
            get { return base.Name; }
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ContentBase
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));            
            this.Name = "ContentBase";
            this.ResumeLayout(false);
        }

        protected bool IsShow;

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Name is trimmed before the comparison, so a panel named "MeasurePanel" never
            // triggers a return. The base handler still runs for every key.
            if (e.KeyCode == Keys.Escape && !this.Name.Trim().Equals("MeasurePanel"))
            {
                ReportReturn();
            }
            base.OnKeyUp(e);
        }
        /// <summary>
        /// Does nothing without a default plugin. An associate found here is stored, so later calls
        /// skip the lookup, and the default plugin becomes the sender passed to Initialize.
        /// </summary>
        protected void ReportReturn()
        {
            if (CommonData.DefaultPlugins != null)
            {
                if (CommonData.DefaultPlugins.Associate == null)
                {
                    CommonData.DefaultPlugins.Associate = MainContainer.GetContainer(default(ContainerStyle))["MeasurePanel"];
                }
                if (CommonData.DefaultPlugins.Associate !=null)
                {
                    CommonData.DefaultPlugins.Associate.Initialize(CommonData.DefaultPlugins);
                }
                
            }
        }
    }
}
