/*
 * Base class for the main tab buttons: a StaticButton that is also a plugin of the container
 * chosen by ParentType, and that reloads its style images and repaints whenever that container
 * raises ContainerInvalidate. A click is refused with a message for guest users when CheckGuest is
 * set, or while a measurement runs; otherwise it initializes the Associate plugin, marks the
 * button selected and raises the base click. Initialize switches the parent container to this
 * button only when AddContainer is true, and Terminate clears the selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Framework.UI.WinForm.Controls;
using Fitness.IDesign;
using Fitness.Module;
using Fitness.Utility;
using Fitness.Design.Classic.Controls;
using MessageBox = Fitness.Design.Classic.Controls.MessageBox;

namespace Fitness.Design.Classic.PluginsTabButton
{
    public class TabButtonBase : StaticButton, IPlugins
    {
        public TabButtonBase()
        {
            InitializeComponent();
            this.Font = new Font("微软雅黑", 9f);
            this.AddContainer = false;
            this.AutoLoad = false;
            this.CheckGuest = true;
            // ParentType is virtual and read during construction, so a subclass override applies
            // here even though the subclass constructor body has not run yet.
            PluginsParent = MainContainer.GetContainer(ParentType);
            ((IContainerBase)PluginsParent).ContainerInvalidate += new ContainerInvalidateEventHandler(parent_ContainerInvalidate);
        }

        public bool AddContainer { get; set; }
        private IPluginsContainer PluginsParent { get; set; }
        public IPlugins Associate { get; set; }
        public virtual ContainerStyle ParentType
        {
            get { return ContainerStyle.MainContent; }
        }
        public virtual void RefreshStyle()
        {
            SetDrawImage();
        }

        public bool AutoLoad { get; set; }
        public virtual void Initialize()
        {
            this.Initialize(this);
        }
        public virtual void Initialize(object sender)
        {
            if (!AddContainer)
                return;
            PluginsParent.Switch(this);
        }

        /// <summary>
        /// Set to true in the constructor, so guests are blocked unless a subclass turns it off.
        /// </summary>
        protected virtual bool CheckGuest { get; set; }
        protected override void OnClick(EventArgs e)
        {
            if (CheckGuest && CommonData.UserInfo.isguest)
            {
                MessageBox.Show("当前您是以访客身份登录的，该功能无法用于访客模式。", "提示信息",
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Common.Measureing)
            {
                MessageBox.Show("正在测量,请稍后执行此功能!", "提示信息",
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Associate != null)
            {
                // The button passes itself as sender, so the associated plugin is told which tab
                // opened it.
                Associate.Initialize(this);
            }
            Selected = true;
            base.OnClick(e);
        }

        private void parent_ContainerInvalidate(object sender, ContainerInvalidateArgs e)
        {
            RefreshStyle();
            this.Invalidate();
        }
        public virtual void Terminate()
        {
            Selected = false;
        }
        public new bool Selected
        {
            get
            {
                return base.Selected;
            }
            set
            {
                base.Selected = value;
            }
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // TabButtonBase
            // 
            this.Cursor = Cursors.Hand;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TabButtonBase";
            this.Size = new System.Drawing.Size(143, 57);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// The explicit IPlugins members forward to the control's own Show, Hide, Visible and Name,
        /// letting the container drive the button through the interface.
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
    }
}
