/*
 * Base class for buttons docked in the title area's tool strip. The constructor applies fixed look
 * defaults through Init, which also creates the tooltip component. It then looks up its parent
 * container in the Title container under ParentType and subscribes to that container's
 * ContainerInvalidate event. From then on, each invalidation re-runs the subclass's RefreshStyle
 * and repaints the button. Initialize hands the button to the parent through Switch only when
 * AddContainer is set. The IPlugins members forward to the control's own Show, Hide, Visible and
 * Name.
 */
using System.ComponentModel;
using Framework.UI.WinForm.Controls.RibbonButton;
using Fitness.IDesign;
using System.Drawing;

namespace Fitness.Design.Classic.PluginsToolButton
{
    public abstract class ToolButtonBase : RibbonButton, IToolButton
    {
        /// <summary>
        /// Created in Init. The ToolTip setter uses it, so it must exist before any ToolTip
        /// assignment; the constructor order ensures this for subclasses.
        /// </summary>
        private System.Windows.Forms.ToolTip Tip;

        private System.ComponentModel.IContainer components;

        private string _toolTip;

        #region Constructor
        protected ToolButtonBase()
            : base()
        {
            // Init runs first, so Tip and the default colors exist before subclass constructors
            // set ToolTip or call RefreshStyle.
            Init();
            this.AddContainer = false;
            this.AutoLoad = false;
            // The Title container must already provide the ToolsDock parent when a button is
            // built, because the next line subscribes to it at once.
            this.PluginsParent = MainContainer.GetContainer(ContainerStyle.Title)[this.ParentType];
            this.PluginsParent.ContainerInvalidate += new ContainerInvalidateEventHandler(parent_ContainerInvalidate);          
        }

        public virtual string ToolTip
        {
            get
            {
                return _toolTip;
            }
            set
            {
                _toolTip = value;
                // Each set registers the new text with the tooltip component for this control.
                Tip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// Replaces the six default colors from Init with the loaded style's TitleButtonsStyle
        /// values. Without a style, the defaults stay and base.RefreshStyle is skipped.
        /// </summary>
        public override void RefreshStyle()
        {
            if (Module.CommonData.Style == null)
                return;

            this.ColorOn = Module.CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorOn");
            this.ColorPress = Module.CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorPress");
            this.ColorBase = Module.CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorBase");
            this.ColorOnStroke = Module.CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorOnStroke");
            this.ColorPressStroke = Module.CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorPressStroke");
            this.ColorBaseStroke = Module.CommonData.Style.GetStyleColor("TitleButtonsStyle.ColorBaseStroke");

            base.RefreshStyle();
        }

        /// <summary>
        /// 该插件的大类
        /// </summary>
        public ContainerStyle ParentType
        {
            // Always ToolsDock, which is the key the constructor uses to find the parent
            // container.
            get { return Fitness.IDesign.ContainerStyle.ToolsDock; }
        }

        /// <summary>
        /// 是否嵌入到Container
        /// </summary>
        public bool AddContainer { get; set; }

        /// <summary>
        /// 是否进程加载即初始化
        /// </summary>
        public bool AutoLoad { get; set; }

        /// <summary>
        /// Set once in the constructor, then used for the invalidate subscription and by
        /// Initialize.
        /// </summary>
        private Fitness.IDesign.IPluginsContainer PluginsParent { get; set; }
        #endregion

        /// <summary>
        /// Fixed default appearance, built on the designer-created component container.
        /// RefreshStyle may later overwrite the six button colors.
        /// </summary>
        private void Init()
        {
            this.components = new Container();
            this.Tip = new System.Windows.Forms.ToolTip(this.components);

            this.ImageAlign = ContentAlignment.MiddleCenter;
            this.Arrow = RibbonButton.e_arrow.Normal;
            this.BackColor = System.Drawing.Color.White;
            this.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.DarkBlue;
            this.GroupPos = RibbonButton.e_groupPos.Regular;
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ImageLocation = RibbonButton.e_imagelocation.Left;
            this.ShowBase = RibbonButton.e_showbase.PDF;
            this.MaxImageSize = new System.Drawing.Point(0, 0);
            this.MenuPos = new System.Drawing.Point(0, 0);
            this.Name = "MenuButtonBase";
            this.Radius = 2;
            this.DrawContainerBack = true;
            this.Size = new System.Drawing.Size(40, 24);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Padding = new System.Windows.Forms.Padding(0);
            this.SplitButton = RibbonButton.e_splitbutton.Normal;
            this.SplitDistance = 0;
            this.TabIndex = 7;
            this.Text = "";
            this.Title = "";
            this.Tag = "NotSet";
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        public virtual void Initialize()
        {
            // Passes the button itself as the sender.
            this.Initialize(this);
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="sender"></param>
        public virtual void Initialize(object sender)
        {
            // Buttons with AddContainer false are never switched into the parent.
            if (!this.AddContainer)
                return;
            this.PluginsParent.Switch(this);
        }

        /// <summary>
        /// Keeps the button in step with its container: an invalidation reloads colors and images
        /// through the virtual RefreshStyle, then repaints.
        /// </summary>
        private void parent_ContainerInvalidate(object sender, ContainerInvalidateArgs e)
        {
            this.RefreshStyle();
            this.Invalidate();
        }

        ///// <summary>
        ///// 释放方法
        ///// </summary>
        public virtual void Terminate()
        {
        }

        ///// <summary>
        ///// 该插件绑定的子控件
        ///// </summary>
        public IPlugins Associate { get; set; }

        /// <summary>
        /// The explicit IPlugins members forward to the matching Control members, so the container
        /// can show, hide and identify the button through the interface.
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
            get { return this.Name; }
        }
    }
}
