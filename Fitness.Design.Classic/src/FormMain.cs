/*
 * Hosts the program's main window: a form without a caption, holding plugin containers for the
 * title, tab, main, right and status areas, which RefreshStyle reskins from the shared style. On
 * load it starts the device monitor. Its DeviceChanged events go through ShowAlertPanel,
 * marshalled to the UI thread when needed: attaching sets the device clock, and detaching shows a
 * floating disconnected notice. When first shown, the form switches the main container to the
 * default plugin, waits on a shared handle and may show a user-switch dialog. Closing during a
 * measurement asks for confirmation, and destroying the handle stops monitoring.
 */
namespace Fitness.Design.Classic
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Fitness.IDevice;
    using Fitness.Module;
    using Fitness.IDesign;
    using Fitness.Design.ContainerBase;
    using Fitness.Design.ContainerPlugins;
    using Fitness.Design.Classic.Controls;
    using Fitness.Utility;
    using Fitness.Design.Classic.Properties;

    using Framework.Utility;
    using Framework.Core;
    /// <summary>
    /// 窗体-主
    /// </summary>
    public class FormMain : MainContainer
    {

        /// <summary>
        /// Backing field for AlertPanel. It is set back to null when the panel closes, so the next
        /// access builds a new panel.
        /// </summary>
        private FormShowPanel _AlertPanel;
        /// <summary>
        /// Delegate over ShowAlertPanel, created in FormMain_Load. The device handler passes it to
        /// Invoke when an event arrives off the UI thread.
        /// </summary>
        private ShowAlertPanelDelegate _ShowAlertPanel;
        /// <summary>
        /// Backing field for the fatDeviceMonitor property, which fills it and subscribes to its
        /// event on first access.
        /// </summary>
        private IDeviceMonitor _fatDeviceMonitor;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The designer's layout: TitleBar docks to the top, TabBar to the left,
        /// MainPaneRightContainer to the right, StatusBar to the bottom, and MainPanelContainer
        /// fills what remains.
        /// </summary>
        private TitleBarPluginsContainer TitleBar;
        private TabButtonPluginsContainer TabBar;
        private StatusBarPluginsContainer StatusBar;
        private ContentPluginsContainer MainPanelContainer;
        private MenuBarPluginsContainer MenuBar;
        private RightContentContainer MainPaneRightContainer;
        private ToolBarPluginsContainer ToolBar;

        /// <summary>
        /// Signature that _ShowAlertPanel must match so that Invoke can pass it the attach flag.
        /// </summary>
        private delegate void ShowAlertPanelDelegate(bool bIsConnected);

        public FormMain()
        {
            InitializeComponent();
            this.Text = Common.SoftwareName;
            
            // Handlers are attached after InitializeComponent, so the skin and window title are in
            // place before Load and Shown run.
            this.Load += new EventHandler(FormMain_Load);
            this.Shown += new EventHandler(MainForm_Shown);
            this.FormClosing += new FormClosingEventHandler(FormMain_FormClosing);
        }

        /// <summary>
        /// 主窗体显示
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            Common.IsConnected = false;
            // Takes the current state from the monitor, which FormMain_Load has already started.
            Common.IsConnected = fatDeviceMonitor.IsConnected;

            // Marks the default plugin's tab button as selected, but only when that plugin is a
            // tab button, before switching the main container to it.
            if (CommonData.DefaultPlugins is PluginsTabButton.TabButtonBase)
            {
                ((PluginsTabButton.TabButtonBase)CommonData.DefaultPlugins).Selected = true;
            }
            MainContainer.GetContainer(ContainerStyle.MainContainer).Switch(CommonData.DefaultPlugins);
            RefreshStyle();

            // Blocks the UI thread until the shared wait handle is signalled, so the login check
            // below runs only after that point.
            Common.AutoReset.WaitOne();
            //登录
            if (CommonData.UserInfo != null && CommonData.UserInfo.isprotected 
                && !CommonData.UserInfo.password.Equals("d4703f297aedf447c7dd85db46a3d075"))
            {
                FormSwitchUser f = new FormSwitchUser();
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    RefreshStyle();
                    // Falls back to the work area's "MeasurePanel" when the default plugin has no
                    // associated panel. The null check after it covers the case where that lookup
                    // also finds nothing.
                    if (CommonData.DefaultPlugins.Associate == null)
                    {
                        CommonData.DefaultPlugins.Associate = MainContainer.GetContainer(ContainerStyle.WorkArea)["MeasurePanel"];
                    }
                    if (CommonData.DefaultPlugins.Associate != null)
                    {
                        CommonData.DefaultPlugins.Associate.Initialize(CommonData.DefaultPlugins);
                    }
                }
                else
                {
                    this.Close();
                }
            }
            Common.IsLogin = true;
        }

        /// <summary>
        /// Reads License.lic from the startup folder. The flag f stays true, which forces the
        /// serial dialog, when the file is missing, cannot be deserialized, or holds a different
        /// machine code. A matching license still opens the dialog when the device is connected and
        /// the license's non-null serial differs from the device's. Cancelling either dialog closes
        /// the form.
        /// </summary>
        private void CheckLicense()
        {
            bool f = true;
            string licenseFile = Path.Combine(Application.StartupPath, "License.lic");
            if (File.Exists(licenseFile))
            {
                Fitness.Utility.License license = null;
                try
                {
                    license = Tools.BinaryDeserialize<Fitness.Utility.License>(licenseFile, true);
                }
                catch(Exception exx)
                {
                    license = null;
                    System.Diagnostics.Trace.WriteLine(exx);
                }
                if (license != null && license.MachineCode.Equals(Common.MachineCode))
                {
                    f = false;
                    IFatDevice fat = FrameworkServices.ObjectService.GetService<IFatDevice>();
                    if (Common.IsConnected && license.Serial != null && !license.Serial.Equals(fat.ReadSerialNum()))
                    {
                        FormSerial serial = new FormSerial();
                        if (serial.ShowDialog() != DialogResult.OK)
                        {
                            this.Close(); return;
                        }
                    }
                }
            }
            if (f)
            {
                FormSerial serial = new FormSerial();
                if (serial.ShowDialog() != DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // In the designer the base parameters are returned unchanged.
                if (!this.DesignMode)
                {
                    CreateParams cp = base.CreateParams;
                    // XOR toggles these bits rather than clearing them. If both bits of 0xC00000
                    // arrive set, they are cleared here and the next line sets 0x800000 again, so
                    // in the end only 0x400000 is removed.
                    cp.Style ^= 0xC00000;  //不显示标题栏
                    cp.Style |= 0x00800000;
                    return cp;
                }
                return base.CreateParams;
            }
        }

        /// <summary>
        /// 主窗体关闭
        /// </summary>
        void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks for confirmation only while a measurement is running, and cancels the close
            // unless the answer is OK.
            if (Common.Measureing && Fitness.Design.Classic.Controls.MessageBox.Show(this, "正在测量,您确认退出软件吗?",
                "提示信息", System.Windows.Forms.MessageBoxButtons.OKCancel,
                System.Windows.Forms.MessageBoxIcon.Warning,
                System.Windows.Forms.MessageBoxDefaultButton.Button1) != DialogResult.OK)
            {
                e.Cancel = true;
                return;
            }
            // Raised only when the close goes ahead.
            CommonData.MainFormClose = true;
        }

        /// <summary>
        /// 主窗体-加载
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Starting the monitor reads the property, which also subscribes
            // fatDeviceMonitor_DeviceChanged.
            fatDeviceMonitor.BeginMonitor();
            // The delegate is created here, before the initial state is shown, so that later
            // device events can be invoked onto the UI thread.
            _ShowAlertPanel = new ShowAlertPanelDelegate(ShowAlertPanel);
            ShowAlertPanel(fatDeviceMonitor.IsConnected);
        }

        /// <summary>
        /// 主窗体-提示面板
        /// </summary>
        private FormShowPanel AlertPanel
        {
            get
            {
                if (_AlertPanel == null)
                {
                    // TopMost keeps the panel above other windows, and FormClosed resets the
                    // cached field so a closed panel is never reused.
                    _AlertPanel = new FormShowPanel();
                    _AlertPanel.FormClosed += new FormClosedEventHandler(_AlertPanel_FormClosed);
                    _AlertPanel.TopMost = true;
                    _AlertPanel.AllowMove = true;
                }
                return _AlertPanel;
            }
        }

        /// <summary>
        /// 主窗体-显示提示面板
        /// </summary>
        private void ShowAlertPanel(bool isConnected)
        {
            // The connection state is stored before any UI work, so it is updated even if the
            // panel code below throws.
            Common.IsConnected = isConnected;
            try
            {
                if (isConnected)
                {
                    AlertPanel.Hide();
                    IFatDevice fat = FrameworkServices.ObjectService.GetService<IFatDevice>();
                    try
                    {
                        // Sets the device clock to the computer time whenever the device attaches.
                        // Any failure here is ignored.
                        fat.WriteTime(DateTime.Now);
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        Bitmap bmp = (Bitmap)
                            CommonData.Style.GetStyleImage("Disconnected");
                        if (bmp != null)
                        {
                            AlertPanel.AlphaBackground = bmp;
                        }
                        if (AlertPanel.AlphaBackground != null)
                        {
                            // Anchors the panel to the bottom-right corner of the primary working
                            // area. For example, a 1920×1040 area and a 300×100 image give (1620,
                            // 940).
                            AlertPanel.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - AlertPanel.AlphaBackground.Width,
                                Screen.PrimaryScreen.WorkingArea.Height - AlertPanel.AlphaBackground.Height);
                            AlertPanel.Show();
                        }
                        else
                        {
                            // With no background image there is nothing to show, so the panel
                            // stays hidden.
                            AlertPanel.Hide();
                        }
                    }
                    catch (Exception exx)
                    {
                        System.Diagnostics.Trace.WriteLine(exx);
                    }
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// 设备管理
        /// </summary>
        private IDeviceMonitor fatDeviceMonitor
        {
            get
            {
                if (_fatDeviceMonitor == null)
                {
                    // The subscription happens only inside this null branch, so the handler is
                    // attached once. The property read on the next line returns the field that has
                    // just been set.
                    _fatDeviceMonitor = FrameworkServices.ObjectService.GetService<IDeviceMonitor>();
                    fatDeviceMonitor.DeviceChanged += new EventHandler<DeviceChangedEventArgs>(fatDeviceMonitor_DeviceChanged);
                }
                return _fatDeviceMonitor;
            }
        }

        /// <summary>
        /// True between handle creation and destruction. Invoke is used only while it is true,
        /// because marshalling needs a window handle.
        /// </summary>
        private bool IsCreateHandle;

        protected override void OnHandleCreated(EventArgs e)
        {
            IsCreateHandle = true;
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            IsCreateHandle = false;
            // Stops device monitoring when the window handle goes away.
            fatDeviceMonitor.StopMonitor();
            base.OnHandleDestroyed(e);
        }

        private void fatDeviceMonitor_DeviceChanged(object sender, DeviceChangedEventArgs e)
        {
            try
            {
                //HID设备
                if (e.Vid == 0x10c4 && e.Pid == 0x82CD)
                {
                    // Events raised on another thread are marshalled with a blocking Invoke.
                    // Otherwise the panel is updated directly.
                    if (this.InvokeRequired && IsCreateHandle)
                    {
                        this.Invoke(_ShowAlertPanel, e.Attach);
                    }
                    else
                    {
                        ShowAlertPanel(e.Attach);
                    }
                }
            }
            catch (Exception exx)
            {
                System.Diagnostics.Trace.WriteLine(exx);
            }
        }

        private void _AlertPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            _AlertPanel = null;
        }

        /// <summary>
        /// 刷新皮肤
        /// </summary>
        public override void RefreshStyle()
        {
            // Without a loaded style the designer images stay as they are.
            if (CommonData.Style == null) return;

            this.BackImage = CommonData.Style.GetStyleImage("Background");

            TitleBar.BackgroundImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.BackImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.ForeColor = CommonData.Style.GetStyleColor("TitleForeColor");


            LayoutImage NearImage=new LayoutImage();
            LayoutImage FarImage=new LayoutImage();
            LayoutImage CenterImage=new LayoutImage();
            NearImage.Image = (Image)CommonData.Style.GetStyleImage("MainPanel_Left");
            FarImage.Image = (Image)CommonData.Style.GetStyleImage("MainPanel_LeftBottom");
            CenterImage.Image = (Image)CommonData.Style.GetStyleImage("MainPanel_LeftTop");

            LayoutImage MainNearImage=new LayoutImage();
            LayoutImage MainFarImage = new LayoutImage();
            LayoutImage MainCenterImage = new LayoutImage();
            MainNearImage.Image = (Image)CommonData.Style.GetStyleImage("MainPanel_Center");
            MainFarImage.Image = (Image)CommonData.Style.GetStyleImage("MainPanel_Bottom");
            MainCenterImage.Image = (Image)CommonData.Style.GetStyleImage("MainPanel_Top");

            LayoutImage MainPanelRightNearImage = new LayoutImage();
            LayoutImage MainPanelRightFarImage = new LayoutImage();
            LayoutImage MainPanelRightCenterImage = new LayoutImage();
            MainPanelRightNearImage.Image = (Image)CommonData.Style.GetStyleImage("MainPanel_Right");
            MainPanelRightFarImage.Image = (Image)CommonData.Style.GetStyleImage("MainPanel_RightBottom");
            MainPanelRightCenterImage.Image = (Image)CommonData.Style.GetStyleImage("MainPanel_RightTop");

            
            
            // The local names do not match the slots. The Top image goes to NearImage, Center to
            // CenterImage and Bottom to FarImage, the same pairing InitializeComponent uses, and
            // the left and right sets follow that pattern.
            MainPanelContainer.CenterImage = MainNearImage;
            MainPanelContainer.FarImage= MainFarImage;
            MainPanelContainer.NearImage = MainCenterImage;

            TabBar.CenterImage=NearImage;
            TabBar.FarImage = FarImage;
            TabBar.NearImage = CenterImage;

            MainPaneRightContainer.CenterImage = MainPanelRightNearImage;
            MainPaneRightContainer.FarImage = MainPanelRightFarImage;
            MainPaneRightContainer.NearImage = MainPanelRightCenterImage;

            // Reading AlertPanel here creates the panel if none exists, so the disconnected image
            // is ready before the next detach.
            AlertPanel.AlphaBackground = (Bitmap)CommonData.Style.GetStyleImage("Disconnected");

            // The base refresh runs last, after every container has received its new images.
            base.RefreshStyle();
        }

        /// <summary>
        /// Shared by StatusBar and TabBar, which both start hidden. Each becomes visible once it
        /// holds at least one child.
        /// </summary>
        void statusBar_ControlAdded(object sender, ControlEventArgs e)
        {
            FlowLayoutContainer sb = (FlowLayoutContainer)sender;
            sb.Visible = sb.Count > 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer's component container. The child containers are disposed
            // through the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 794×538 client area. The title bar is 33 high and the status bar
        /// 20, leaving 485 in height, and the 157-wide tab bar and 18-wide right pane leave 619 for
        /// the main panel. MainPanelContainer is added first, which puts it at the front of the
        /// z-order; docking handles it last, so it fills the space the other docked bars leave.
        /// </summary>
        private void InitializeComponent()
        {
            LayoutImage layoutImage1 = new LayoutImage();
            LayoutImage layoutImage2 = new LayoutImage();
            LayoutImage layoutImage3 = new LayoutImage();
            LayoutImage layoutImage4 = new LayoutImage();
            LayoutImage layoutImage5 = new LayoutImage();
            LayoutImage layoutImage6 = new LayoutImage();
            LayoutImage layoutImage7 = new LayoutImage();
            LayoutImage layoutImage8 = new LayoutImage();
            LayoutImage layoutImage9 = new LayoutImage();
            LayoutImage layoutImage10 = new LayoutImage();
            LayoutImage layoutImage11 = new LayoutImage();
            LayoutImage layoutImage12 = new LayoutImage();
            LayoutImage layoutImage13 = new LayoutImage();
            LayoutImage layoutImage14 = new LayoutImage();
            LayoutImage layoutImage15 = new LayoutImage();
            LayoutImage layoutImage16 = new LayoutImage();
            LayoutImage layoutImage17 = new LayoutImage();
            LayoutImage layoutImage18 = new LayoutImage();
            LayoutImage layoutImage19 = new LayoutImage();
            LayoutImage layoutImage20 = new LayoutImage();
            LayoutImage layoutImage21 = new LayoutImage();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.StatusBar = new StatusBarPluginsContainer();
            this.MainPanelContainer = new ContentPluginsContainer();
            this.TabBar = new TabButtonPluginsContainer();
            this.TitleBar = new TitleBarPluginsContainer();
            this.MenuBar = new MenuBarPluginsContainer();
            this.ToolBar = new ToolBarPluginsContainer();
            this.MainPaneRightContainer = new RightContentContainer();
            this.TitleBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusBar
            // 
            this.StatusBar.AutoSize = true;
            layoutImage1.Image = null;
            layoutImage1.Visible = true;
            this.StatusBar.CenterImage = layoutImage1;
            this.StatusBar.DirectionLayout = DirectionType.Horizontal;
            this.StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            layoutImage2.Image = null;
            layoutImage2.Visible = true;
            this.StatusBar.FarImage = layoutImage2;
            this.StatusBar.HideOther = false;
            this.StatusBar.Location = new System.Drawing.Point(0, 518);
            this.StatusBar.Margin = new System.Windows.Forms.Padding(0);
            this.StatusBar.MinimumSize = new System.Drawing.Size(0, 20);
            this.StatusBar.Name = "StatusBar";
            layoutImage3.Image = null;
            layoutImage3.Visible = true;
            this.StatusBar.NearImage = layoutImage3;
            this.StatusBar.ParentContainer = this;
            this.StatusBar.Size = new System.Drawing.Size(794, 20);
            this.StatusBar.TabIndex = 2;
            this.StatusBar.Visible = false;
            this.StatusBar.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.statusBar_ControlAdded);
            // 
            // MainPanelContainer
            // 
            this.MainPanelContainer.BackColor = System.Drawing.Color.White;
            layoutImage4.Image = global::Fitness.Design.Classic.Properties.Resources.MainPanel_Center;
            layoutImage4.Visible = true;
            this.MainPanelContainer.CenterImage = layoutImage4;
            this.MainPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutImage5.Image = global::Fitness.Design.Classic.Properties.Resources.MainPanel_Bottom;
            layoutImage5.Visible = true;
            this.MainPanelContainer.FarImage = layoutImage5;
            this.MainPanelContainer.HideOther = true;
            this.MainPanelContainer.Location = new System.Drawing.Point(157, 33);
            this.MainPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.MainPanelContainer.Name = "MainPanelContainer";
            layoutImage6.Image = global::Fitness.Design.Classic.Properties.Resources.MainPanel_Top;
            layoutImage6.Visible = true;
            this.MainPanelContainer.NearImage = layoutImage6;
            this.MainPanelContainer.Padding = new System.Windows.Forms.Padding(0, 18, 0, 18);
            this.MainPanelContainer.ParentContainer = this;
            this.MainPanelContainer.Size = new System.Drawing.Size(619, 485);
            this.MainPanelContainer.TabIndex = 0;
            // 
            // TabBar
            // 
            this.TabBar.AutoSize = true;
            layoutImage7.Image = global::Fitness.Design.Classic.Properties.Resources.MainPanel_Left;
            layoutImage7.Visible = true;
            this.TabBar.CenterImage = layoutImage7;
            this.TabBar.Dock = System.Windows.Forms.DockStyle.Left;
            layoutImage8.Image = global::Fitness.Design.Classic.Properties.Resources.MainPanel_LeftBottom;
            layoutImage8.Visible = true;
            this.TabBar.FarImage = layoutImage8;
            this.TabBar.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TabBar.HideOther = false;
            this.TabBar.Location = new System.Drawing.Point(0, 33);
            this.TabBar.Margin = new System.Windows.Forms.Padding(0);
            this.TabBar.MinimumSize = new System.Drawing.Size(157, 0);
            this.TabBar.Name = "TabBar";
            layoutImage9.Image = global::Fitness.Design.Classic.Properties.Resources.MainPanel_LeftTop;
            layoutImage9.Visible = true;
            this.TabBar.NearImage = layoutImage9;
            this.TabBar.Padding = new System.Windows.Forms.Padding(4, 20, 0, 0);
            this.TabBar.ParentContainer = this;
            this.TabBar.Size = new System.Drawing.Size(157, 485);
            this.TabBar.TabIndex = 1;
            this.TabBar.Visible = false;
            this.TabBar.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.statusBar_ControlAdded);
            // 
            // TitleBar
            // 
            this.TitleBar.BackgroundImage = global::Fitness.Design.Classic.Properties.Resources.Title;
            this.TitleBar.BackImage = global::Fitness.Design.Classic.Properties.Resources.Title;
            layoutImage10.Image = null;
            layoutImage10.Visible = true;
            this.TitleBar.CenterImage = layoutImage10;
            this.TitleBar.Controls.Add(this.MenuBar);
            this.TitleBar.Controls.Add(this.ToolBar);
            this.TitleBar.DirectionLayout = DirectionType.Horizontal;
            this.TitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleBar.DrawContainerBack = false;
            layoutImage11.Image = null;
            layoutImage11.Visible = true;
            this.TitleBar.FarImage = layoutImage11;
            this.TitleBar.HideOther = true;
            this.TitleBar.Location = new System.Drawing.Point(0, 0);
            this.TitleBar.Margin = new System.Windows.Forms.Padding(0);
            this.TitleBar.Name = "TitleBar";
            layoutImage12.Image = null;
            layoutImage12.Visible = true;
            this.TitleBar.NearImage = layoutImage12;
            this.TitleBar.ParentContainer = this;
            this.TitleBar.Size = new System.Drawing.Size(794, 33);
            this.TitleBar.TabIndex = 0;
            // 
            // MenuBar
            // 
            this.MenuBar.AutoSize = true;
            this.MenuBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            layoutImage13.Image = null;
            layoutImage13.Visible = false;
            this.MenuBar.CenterImage = layoutImage13;
            this.MenuBar.DirectionLayout = DirectionType.Horizontal;
            layoutImage14.Image = null;
            layoutImage14.Visible = true;
            this.MenuBar.FarImage = layoutImage14;
            this.MenuBar.HideOther = false;
            this.MenuBar.Location = new System.Drawing.Point(12, 4);
            this.MenuBar.Margin = new System.Windows.Forms.Padding(0);
            this.MenuBar.MinimumSize = new System.Drawing.Size(26, 26);
            this.MenuBar.Name = "MenuBar";
            layoutImage15.Image = null;
            layoutImage15.Visible = true;
            this.MenuBar.NearImage = layoutImage15;
            this.MenuBar.ParentContainer = this.TitleBar;
            this.MenuBar.ParentType = ParentContainerType.Panel;
            this.MenuBar.Size = new System.Drawing.Size(26, 26);
            this.MenuBar.TabIndex = 0;
            this.MenuBar.Tag = "NotSet";
            // 
            // ToolBar
            // 
            this.ToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ToolBar.AutoSize = true;
            this.ToolBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            layoutImage16.Image = null;
            layoutImage16.Visible = true;
            this.ToolBar.CenterImage = layoutImage16;
            this.ToolBar.DirectionLayout = DirectionType.Horizontal;
            layoutImage17.Image = null;
            layoutImage17.Visible = true;
            this.ToolBar.FarImage = layoutImage17;
            this.ToolBar.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.ToolBar.HideOther = false;
            this.ToolBar.Location = new System.Drawing.Point(669, 4);
            this.ToolBar.Margin = new System.Windows.Forms.Padding(0);
            this.ToolBar.MinimumSize = new System.Drawing.Size(46, 24);
            this.ToolBar.Name = "ToolBar";
            layoutImage18.Image = null;
            layoutImage18.Visible = true;
            this.ToolBar.NearImage = layoutImage18;
            this.ToolBar.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ToolBar.ParentContainer = this.TitleBar;
            this.ToolBar.ParentType = ParentContainerType.Panel;
            this.ToolBar.Size = new System.Drawing.Size(46, 24);
            this.ToolBar.TabIndex = 4;
            this.ToolBar.Tag = "NotSet";
            // 
            // MainPaneRightContainer
            // 
            layoutImage19.Image = global::Fitness.Design.Classic.Properties.Resources.MainPanel_Right;
            layoutImage19.Visible = true;
            this.MainPaneRightContainer.CenterImage = layoutImage19;
            this.MainPaneRightContainer.Dock = System.Windows.Forms.DockStyle.Right;
            layoutImage20.Image = global::Fitness.Design.Classic.Properties.Resources.MainPanel_RightBottom;
            layoutImage20.Visible = true;
            this.MainPaneRightContainer.FarImage = layoutImage20;
            this.MainPaneRightContainer.HideOther = true;
            this.MainPaneRightContainer.Location = new System.Drawing.Point(776, 33);
            this.MainPaneRightContainer.Margin = new System.Windows.Forms.Padding(0);
            this.MainPaneRightContainer.Name = "MainPaneRightContainer";
            layoutImage21.Image = global::Fitness.Design.Classic.Properties.Resources.MainPanel_RightTop;
            layoutImage21.Visible = true;
            this.MainPaneRightContainer.NearImage = layoutImage21;
            this.MainPaneRightContainer.ParentContainer = this;
            this.MainPaneRightContainer.Size = new System.Drawing.Size(18, 485);
            this.MainPaneRightContainer.TabIndex = 3;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Fitness.Design.Classic.Properties.Resources.Background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BackImage = ((System.Drawing.Image)(resources.GetObject("$this.BackImage")));
            this.ClientSize = new System.Drawing.Size(794, 538);
            this.Controls.Add(this.MainPanelContainer);
            this.Controls.Add(this.MainPaneRightContainer);
            this.Controls.Add(this.TabBar);
            this.Controls.Add(this.TitleBar);
            this.Controls.Add(this.StatusBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件";
            this.TitleBar.ResumeLayout(false);
            this.TitleBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
