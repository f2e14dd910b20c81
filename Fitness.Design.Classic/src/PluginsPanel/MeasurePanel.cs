/*
 * Drives the main measuring screen, which shows the current user's details, two weekly trend
 * charts, and buttons that start a device measurement or switch to the plan and diary panels. A
 * 200 ms System.Timers.Timer is enabled by Load and by RefreshChart. Its tick is marshalled into
 * CtlRefresh, which switches the timer off and rebuilds both charts from the chart types stored on
 * the user. BeginMeasure runs the device call on a worker thread while the UI thread pumps
 * messages in MeasureTimeOut, and the two sides share IsFinish, Result and WaitMeasure. A finished
 * measurement is stored in CommonData.MeasureInfo, saved as a HealthData row, and passed to
 * ReportAnalyzer, whose completion event opens the FitnessReport panel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Fitness.BLL;
using Fitness.Model;
using Fitness.Module;
using Fitness.Module.Measure;
using Fitness.Module.Report;
using Fitness.Utility;
using Framework.Core;
using Framework.Utility;
using MessageBox = Fitness.Design.Classic.Controls.MessageBox;
using System.Timers;

namespace Fitness.Design.Classic.PluginsPanel
{
    public partial class MeasurePanel : ContentBase
    {
        #region Const

        private const int top = 16;
        /// <summary>
        /// Padding in pixels that OnPaintBackground adds around tableLayoutPanel1 when it sizes the
        /// gradient rectangle painted behind the charts.
        /// </summary>
        private const int lr = 16;
        /// <summary>
        /// Ticks on a thread-pool thread, so t_Elapsed must marshal to the UI thread. It is
        /// switched on by Load and RefreshChart and off by Initialize and CtlRefresh, so each
        /// enable leads to a chart rebuild about 200 ms later.
        /// </summary>
        readonly System.Timers.Timer t = new System.Timers.Timer(200);
        /// <summary>
        /// Holds the five gradient colors taken from the style and paints rectangle rc on every
        /// background paint.
        /// </summary>
        DrawRect draw = new DrawRect();
        /// <summary>
        /// While true, MeasureTimeOut waits with no time limit. A "BeforeMeasure" property change
        /// or an error in the measure thread clears it, and the 30-second timeout then starts
        /// counting.
        /// </summary>
        bool WaitMeasure = true;

        #endregion

        /// <summary>
        /// Lets MsgBox be marshalled with Invoke from the device error event, which can arrive off
        /// the UI thread.
        /// </summary>
        private delegate System.Windows.Forms.DialogResult MsgBoxDelegate(string message, bool okCancel);

        /// <summary>
        /// Shared by ShowWaitingForm and CloseWaitingForm so either can be invoked onto the UI
        /// thread. CloseWaitingForm ignores its string.
        /// </summary>
        private delegate void WaitingFormDelegate(string msg);
        /// <summary>
        /// Worker that runs MeasureThreadProc. It is joined for at most 200 ms when the main form
        /// closes or a measurement times out.
        /// </summary>
        private System.Threading.Thread MeasureThread;

        /// <summary>
        /// Cached delegate to CtlRefresh, created in Load. t_Elapsed invokes it.
        /// </summary>
        ControlHandler ControlRefResh;

        /// <summary>
        /// Written by the worker thread and read by BeginMeasure after the wait. It is reset to
        /// null before each run, so a run that yields nothing leaves it null.
        /// </summary>
        Fitness.Utility.MeasureResult Result;

        /// <summary>
        /// Limits each measurement to one error box. MeasureTimeOut clears it when its timed phase
        /// starts, and either the device error handler or the timeout sets it.
        /// </summary>
        private bool ShowError;
        /// <summary>
        /// Set by WndProc on the power broadcast. The next device error event consumes it and is
        /// then dropped without a message.
        /// </summary>
        private bool IsSleep;
        /// <summary>
        /// Becomes true only after GetMeasureResult returns. Both wait loops in MeasureTimeOut stop
        /// on it, and that method returns its negation.
        /// </summary>
        private bool IsFinish;

        public MeasurePanel()
        {
            InitializeComponent();
            AutoLoad = true;
            AddContainer = true;
            // Load builds the chart menu and subscribes to global property changes. The timer
            // handler is attached here, once per instance.
            Load += new EventHandler(MeasurePanel_Load);
            t.Elapsed += new ElapsedEventHandler(t_Elapsed);
            try
            {
                // Clips the avatar box to the region returned by Tools.GetRegion with argument 10.
                // Any failure leaves the default rectangular shape.
                UserFace.Region = Tools.GetRegion(UserFace, 10);
            }
            catch
            {

            }
        }

        #region Object & Properties

        private MeasureModule _measure;
        private MeasureModule Measure
        {
            // Created on first use, so the error handler is attached exactly once. First use
            // happens inside MeasureThreadProc on the worker thread, which is why the error
            // handler checks InvokeRequired.
            get
            {
                if (_measure == null)
                {
                    _measure = new MeasureModule();
                    _measure.MeasureErrorEvent += new EventHandler<Fitness.IDevice.MeasureErrorArgs>(MeasureModule_MeasureErrorEvent);
                }
                return _measure;
            }
        }

        private ReportAnalyzer _analyzer;
        private ReportAnalyzer Analyzer
        {
            // Created on first use with its completion handler attached once. BeginMeasure calls
            // BeginAnalyze on it after a result has been saved.
            get
            {
                if (_analyzer == null)
                {
                    _analyzer = new ReportAnalyzer();
                    _analyzer.AnalyzeCompleteEvent += new AnalyzeCompleteHandler(_analyzer_AnalyzeCompleteEvent);
                }
                return _analyzer;
            }
        }

        private FormWaiting _FormWaiting;
        /// <summary>
        /// 正在测量等待窗口
        /// </summary>
        private FormWaiting WaitingForm
        {
            // Builds a new FormWaiting whenever the field is null. CloseWaitingForm closes the
            // form and clears the field, so each measurement opens a fresh window.
            get
            {
                if (_FormWaiting == null)
                {
                    _FormWaiting = new FormWaiting();
                }
                return _FormWaiting;
            }
        }

        /// <summary>
        /// 获取或设置是否需要刷新样式
        /// </summary>
        private bool IsRefresh { get; set; }

        private Image _backImg;
        private Image BackImg
        {
            // Returns null while no style is loaded, otherwise caches the first "MeasureBack"
            // lookup. RefreshStyle overwrites the cache directly to pick up a new style.
            get
            {
                if (CommonData.Style == null)
                {
                    return null;
                }
                if (_backImg == null)
                {
                    _backImg = CommonData.Style.GetStyleImage("MeasureBack");
                }
                return _backImg;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Stretches the background image over the whole panel. The gradient rectangle and its
        /// colors are recomputed only when IsRefresh is set, and no gradient is drawn while there
        /// is no background image.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (BackImg == null)
            {
                return;
            }
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.DrawImage(BackImg, 0, 0, this.Width, this.Height);
            if (IsRefresh)
            {
                IsRefresh = false;
                // With the designer layout (23,290, 582x165) and lr 16, rc becomes (7,274) sized
                // 614x189. That leaves 16 px above and at each side but only 8 px below the chart
                // table.
                rc = new Rectangle(tableLayoutPanel1.Location.X - lr, tableLayoutPanel1.Location.Y - lr, tableLayoutPanel1.Size.Width + lr * 2, tableLayoutPanel1.Size.Height + lr + 8);
                if (CommonData.Style != null)
                {
                    draw.Colors = null;
                    draw.Colors = new Color[]{ CommonData.Style.GetStyleColor("GradientRect.Color1"), 
                                               CommonData.Style.GetStyleColor("GradientRect.Color2"), 
                                               CommonData.Style.GetStyleColor("GradientRect.Color3"), 
                                               CommonData.Style.GetStyleColor("GradientRect.Color4"), 
                                               CommonData.Style.GetStyleColor("GradientRect.Color5")};
                }
            }
            // rc keeps its last computed value between refreshes.
            draw.DrawGradientRect(e.Graphics, rc);
        }

        Rectangle rc;
        /// <summary>
        /// tableLayoutPanel1 is anchored on all four sides and resizes with the panel, so the
        /// gradient rectangle must be recomputed on the next paint.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.IsRefresh = true;
            Invalidate();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Enter starts a measurement only when this panel is the parent's current plugin and
            // no measurement is already running.
            if (this.PluginsParent == null || this.PluginsParent.Current == null)
            {
                return;
            }
            if (!this.PluginsParent.Current.Name.Equals(this.Name))
            {
                return;
            }
            if (e.KeyCode == Keys.Return && !Common.Measureing)
            {
                BeginMeasure();
            }
        }

        #region Form
        private void MeasurePanel_Load(object sender, EventArgs e)
        {
            this.ControlRefResh = new ControlHandler(CtlRefresh);
            // The measure button stays disabled until an "IsConnected" property change enables it.
            MeasureButton.IsEnabled = false;
            t.Enabled = true;
            Fitness.Utility.Common.PropertyChangeEvent += new PropertyChangeHandler(Common_PropertyChangeEvent);
            Menu.Items.Clear();
            // Adds one menu item per ChartType value whose "Visible" attribute value is true. The
            // item text is its "Data" value plus the word for trend, and Tag holds the enum value
            // that Item_Click reads back.
            Array array = Enum.GetValues(typeof(ChartType));
            foreach (ChartType item in array)
            {
                if (item.GetValue<bool>("Visible"))
                {
                    ToolStripMenuItem menu = new ToolStripMenuItem()
                    {
                        Text = item.GetValue<string>("Data") + "趋势",
                        Tag = item,
                    };
                    menu.Click += new EventHandler(Item_Click);
                    Menu.Items.Add(menu);
                }
            }
        }

        void Item_Click(object sender, EventArgs e)
        {
            try
            {
                ChartType type = (ChartType)((ToolStripMenuItem)sender).Tag;
                // Menu.Tag is the chart that was right-clicked in leftChart_MouseClick. Any chart
                // other than leftChart updates the right-side setting.
                if (((Control)Menu.Tag).Name == leftChart.Name)
                {
                    CommonData.UserInfo.leftChart = type.ToString();
                }
                else
                {
                    CommonData.UserInfo.rightChart = type.ToString();
                }
                // The choice is saved to the user record before the charts are rebuilt. Any
                // exception, including a missing Tag, is only traced.
                Fitness.BLL.Users.Update(CommonData.UserInfo);
                RefreshChart();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        #endregion

        private void UserFaceClick(object sender, EventArgs e)
        {
            // Blocked while a measurement runs, and does nothing without a user or for a guest.
            if (Common.Measureing)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("正在测量,请稍后执行此功能!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (CommonData.UserInfo == null)
            {
                return;
            }
            if (CommonData.UserInfo.isguest)
            {
                return;
            }
            string oldStyleName = CommonData.UserInfo.styleName;
            Editor.FormUserInfoEditor editor = new Design.Classic.Editor.FormUserInfoEditor(CommonData.UserInfo);
            // The editor receives CommonData.UserInfo itself. When the style name differs from the
            // one saved beforehand, the main container is restyled and the default plugin's panel
            // is reinitialized, looked up as "MeasurePanel" if it has none yet.
            if (editor.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
            {
                if (CommonData.UserInfo.code.Equals(CommonData.UserInfo.code) && !CommonData.UserInfo.styleName.Equals(oldStyleName))
                {
                    Fitness.Design.MainContainer.Instance.RefreshStyle();
                    if (CommonData.DefaultPlugins.Associate == null)
                    {
                        CommonData.DefaultPlugins.Associate = Fitness.Design.MainContainer.GetContainer(IDesign.ContainerStyle.Leftside)["MeasurePanel"];
                    }
                    if (CommonData.DefaultPlugins.Associate != null)
                    {
                        CommonData.DefaultPlugins.Associate.Initialize(CommonData.DefaultPlugins);
                    }
                }
            }
            // Runs whether the dialog was accepted or cancelled.
            RefreshUserInfo();
        }

        /// <summary>
        /// Wired to MeasureButton in the designer.
        /// </summary>
        private void dynamicButton1_Click(object sender, EventArgs e)
        {
            BeginMeasure();
        }

        private void dynamicButton2_Click(object sender, EventArgs e)
        {
            // Guests are refused. Otherwise the HealthPlanButton tab is found, its panel
            // ("PlanPanel") is attached on first use, initialized with the button, and then the
            // tab is selected.
            if (CommonData.UserInfo.isguest)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("当前您是以访客身份登录的，该功能无法用于访客模式。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            PluginsTabButton.TabButtonBase button = (PluginsTabButton.TabButtonBase)(Fitness.Design.MainContainer.GetContainer(IDesign.ContainerStyle.Function)["HealthPlanButton"]);
            if (button.Associate == null)
            {
                button.Associate = MainContainer.GetContainer(IDesign.ContainerStyle.Leftside)["PlanPanel"];
            }
            button.Associate.Initialize(button);
            button.Selected = true;
        }

        private void dynamicButton3_Click(object sender, EventArgs e)
        {
            // Same flow as the plan button, using the DiaryButton tab and the "DiaryPanel" panel.
            if (CommonData.UserInfo.isguest)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("当前您是以访客身份登录的，该功能无法用于访客模式。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            PluginsTabButton.TabButtonBase button = (PluginsTabButton.TabButtonBase)(Fitness.Design.MainContainer.GetContainer(IDesign.ContainerStyle.Function)["DiaryButton"]);
            if (button.Associate == null)
            {
                button.Associate = Fitness.Design.MainContainer.GetContainer(IDesign.ContainerStyle.Leftside)["DiaryPanel"];
            }
            button.Associate.Initialize(button);
            button.Selected = true;
        }

        #region label

        private void label9_Click(object sender, EventArgs e)
        {
            // A null user makes the editor register a new account. On OK that account becomes the
            // current user and the main container is restyled.
            Editor.FormUserInfoEditor editor = new Fitness.Design.Classic.Editor.FormUserInfoEditor(null);
            if (editor.ShowDialog(MainContainer.Instance) == System.Windows.Forms.DialogResult.OK)
            {
                CommonData.UserInfo = editor.CurrentUser;
                Fitness.Design.MainContainer.Instance.RefreshStyle();
                if (CommonData.DefaultPlugins.Associate == null)
                {
                    CommonData.DefaultPlugins.Associate = MainContainer.GetContainer(IDesign.ContainerStyle.Leftside)["MeasurePanel"];
                }
                if (CommonData.DefaultPlugins.Associate != null)
                {
                    CommonData.DefaultPlugins.Associate.Initialize(CommonData.DefaultPlugins);
                }
            }
            // Runs even if registration was cancelled. It stores the current user's guid as
            // "LastLoginUser" unless the lower-cased user code equals the admin code, and a failed
            // update is only traced.
            Fitness.Model.SystemConfig systemConfig = Fitness.BLL.SystemConfig.GetModel("LastLoginUser");
            if (systemConfig != null && !CommonData.UserInfo.code.ToLower().Equals(CommonData.AdminInfo.code))
            {
                systemConfig.value = CommonData.UserInfo.guid.ToString();
                bool isSuccess = Fitness.BLL.SystemConfig.Update(systemConfig);
                if (!isSuccess)
                {
                    System.Diagnostics.Trace.WriteLine("Update last login user config is failed.");
                }
            }
        }

        #endregion

        #region Chart

        /// <summary>
        /// Runs on a thread-pool thread. Invoke blocks until CtlRefresh finishes on the UI thread,
        /// ticks before the handle exists are skipped, and exceptions such as one from a disposed
        /// control are traced.
        /// </summary>
        private void t_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(ControlRefResh);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        #endregion

        #region Analyze

        void _analyzer_AnalyzeCompleteEvent(object sender, AnalyzeCompleteArgs e)
        {
            // On success the FitnessReport panel is looked up once, then initialized with this
            // panel as sender. Failures are only traced.
            if (e.IsSuccess)
            {
                if (Associate == null)
                {
                    Associate = MainContainer.GetContainer(Fitness.IDesign.ContainerStyle.Leftside)["FitnessReport"];
                }
                if (Associate != null)
                {
                    Associate.Initialize(this);
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(e.Exception);
            }
        }

        #endregion

        #region 数据通信

        /// <summary>
        /// 全局属性变更事件
        /// </summary>
        void Common_PropertyChangeEvent(object sender, PropertyChangeArgs e)
        {
            // "IsConnected" sets whether measuring is allowed. A true "BeforeMeasure" clears
            // WaitMeasure, which moves MeasureTimeOut into its 30-second phase, and swaps the
            // waiting message through Invoke. A true "RefreshUserInfo" reloads the user display.
            switch (e.Name)
            {
                case "IsConnected":
                    MeasureButton.IsEnabled = (bool)e.Value;
                    MeasureButton.Invalidate();
                    break;
                case "BeforeMeasure":
                    if ((bool)e.Value)
                    {
                        WaitMeasure = false;
                        this.Invoke(new WaitingFormDelegate(ShowWaitingForm), new object[] { "   正在测量,请稍等..." });
                    }
                    break;
                case "RefreshUserInfo":
                    if ((bool)e.Value)
                    {
                        RefreshUserInfo();
                    }
                    break;
            }
        }

        /// <summary>
        /// 通信事件
        /// </summary>
        void MeasureModule_MeasureErrorEvent(object sender, Fitness.IDevice.MeasureErrorArgs e)
        {
            // Drops exactly one error event after the power broadcast, then clears the flag.
            if (IsSleep)  //防止出现设备休眠信息
            {
                IsSleep = false;
                return;
            }
            // The waiting form must close on the UI thread, because this event may be raised from
            // the worker.
            if (this.InvokeRequired)
            {
                this.Invoke(new WaitingFormDelegate(CloseWaitingForm), "");
            }
            else
            {
                CloseWaitingForm("");
            }
            // Error codes not listed below leave the message empty.
            string msg = string.Empty;
            switch (e.ErrorCode)
            {
                case Fitness.IDevice.MeasureErrorCode.DeviceOpenFail:
                    msg = "设备打开出错，请检查设备是否已连接。";
                    break;
                case Fitness.IDevice.MeasureErrorCode.DeviceOpenFail2:
                    msg = "连接设备出错，请检查设备是否已连接。";
                    break;
                case Fitness.IDevice.MeasureErrorCode.Unknow:
                    msg = "未知原因。";
                    break;
                case Fitness.IDevice.MeasureErrorCode.DeviceNotConnected:
                    msg = "设备未连接。";
                    break;
                case Fitness.IDevice.MeasureErrorCode.MeasureFailOfBodyNotContact:
                    msg = "测量脂肪出错，检测到身体未接触设备手持面。";
                    break;
                case Fitness.IDevice.MeasureErrorCode.HandPoseIncorrect:
                    msg = "手握姿势不正确或者测量时手有晃动。";
                    break;
                case Fitness.IDevice.MeasureErrorCode.InvalidArg:
                    msg = "参数不正确或者超过设备支持的范围。";
                    break;
                case Fitness.IDevice.MeasureErrorCode.ToSystemOfLimits:
                    msg = "测量结果超过系统支持范围。";
                    break;
            }
            // Only the first error of a measurement is shown. Once it has been shown, the timeout
            // box in MeasureTimeOut is suppressed as well.
            if (!ShowError)
            {
                ShowError = true;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MsgBoxDelegate(MsgBox), msg, false);
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine(CommonData.MainFormClose);
                    MsgBox(msg, false);
                }
            }
        }

        #endregion

        /// <summary>
        /// 拦截系统消息
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //0x218  = 536 系统电源广播消息
            //7休眠
            if (m.Msg == 536 && m.WParam == (IntPtr)7)
            {
                // Message 0x218 with wParam 7 sets IsSleep and closes the waiting form.
                // base.WndProc still runs below, so the message is processed normally.
                IsSleep = true;
                if (this.InvokeRequired)
                {
                    this.Invoke(new WaitingFormDelegate(CloseWaitingForm), "");
                }
                else
                {
                    CloseWaitingForm("");
                }
            }
            base.WndProc(ref m);
        }

        #endregion

        public override void Initialize()
        {
            // Stops pending chart rebuilds. The overload below restarts the timer through
            // RefreshChart.
            t.Enabled = false;
            Initialize(this);
        }

        public override void Initialize(object sender)
        {
            // The timer is switched off before base initialization. Without a user it stays off
            // and nothing is refreshed.
            t.Enabled = false;
            base.Initialize(sender);
            if (CommonData.UserInfo == null)
            {
                return;
            }
            RefreshUserInfo();
        }

        /// <summary>
        /// 刷新样式
        /// </summary>
        public override void RefreshStyle()
        {
            // Does nothing until a style is loaded. IsRefresh makes the next paint recompute the
            // gradient. Guests get disabled plan and diary buttons, and the registration panel
            // replaces the memo label at the same position.
            if (CommonData.Style == null)
            {
                return;
            }
            this.IsRefresh = true;
            RefreshUserInfo();
            //控件样式
            CurrentUser.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            lblMemo.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            rightL.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            leftL.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            label3.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            label4.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            label5.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            //图片样式

            _backImg = CommonData.Style.GetStyleImage("MeasureBack");
            pictureBox1.Image = CommonData.Style.GetStyleImage("Arrow");
            pictureBox2.Image = CommonData.Style.GetStyleImage("Arrow");
            DiaryButton.IsEnabled = !CommonData.UserInfo.isguest;
            DiaryButton.DisableImage = CommonData.Style.GetStyleImage("DiaryDisable");
            DiaryButton.DownImage = CommonData.Style.GetStyleImage("DiaryDown");
            DiaryButton.HoverImage = CommonData.Style.GetStyleImage("DiaryHover");
            DiaryButton.Image = CommonData.Style.GetStyleImage("DiaryDefault");
            DiaryButton.RefreshStyle();

            PanlButton.IsEnabled = !CommonData.UserInfo.isguest;
            PanlButton.DisableImage = CommonData.Style.GetStyleImage("PlanDisable");
            PanlButton.DownImage = CommonData.Style.GetStyleImage("PlanDown");
            PanlButton.HoverImage = CommonData.Style.GetStyleImage("PlanHover");
            PanlButton.Image = CommonData.Style.GetStyleImage("PlanDefault");
            PanlButton.RefreshStyle();

            MeasureButton.DisableImage = CommonData.Style.GetStyleImage("MeasureDisable");
            MeasureButton.DownImage = CommonData.Style.GetStyleImage("MeasureDown");
            MeasureButton.HoverImage = CommonData.Style.GetStyleImage("MeasureHover");
            MeasureButton.Image = CommonData.Style.GetStyleImage("MeasureDefault");
            MeasureButton.RefreshStyle();

            faceBorderPic.Image = CommonData.Style.GetStyleImage("FaceBorder");
            panel1.Visible = CommonData.UserInfo.isguest;
            lblMemo.Visible = !CommonData.UserInfo.isguest;
            base.RefreshStyle();
        }

        /// <summary>
        /// 刷新用户信息
        /// </summary>
        private void RefreshUserInfo()
        {
            // The head image path is relative to the startup folder, and a missing file clears the
            // avatar. Image.FromFile keeps the file open for as long as the image exists.
            if (!string.IsNullOrEmpty(CommonData.UserInfo.headimage))
            {
                string file = System.IO.Path.Combine(Application.StartupPath, CommonData.UserInfo.headimage);
                if (System.IO.File.Exists(file))
                {
                    UserFace.Image = System.Drawing.Image.FromFile(file);
                }
                else
                {
                    UserFace.Image = null;
                    UserFace.Refresh();
                }
            }
            else
            {
                UserFace.Image = null;
                UserFace.Refresh();
            }
            label7.Text = CommonData.UserInfo.Number.ToString();
            CurrentUser.Text = CommonData.UserInfo.name;
            lblMemo.Text = CommonData.UserInfo.memo;
            // Updates the chart captions and schedules the chart rebuild.
            RefreshChart();
        }

        /// <summary>
        /// 刷新图表
        /// </summary>
        private void RefreshChart()
        {
            // Enum.Parse throws ArgumentException for a stored name that is not a ChartType. The
            // exception reaches the caller, and Item_Click catches it.
            ChartType type1 = (ChartType)Enum.Parse(typeof(ChartType), CommonData.UserInfo.leftChart);
            ChartType type2 = (ChartType)Enum.Parse(typeof(ChartType), CommonData.UserInfo.rightChart);
            leftL.Text = type1.GetValue<string>("Data") + "趋势";
            rightL.Text = type2.GetValue<string>("Data") + "趋势";
            // Resets any zoom or scroll on both panes. The data itself is rebuilt later by
            // CtlRefresh, after the timer fires.
            leftChart.RestoreScale(leftChart.GraphPane);
            rightChart.RestoreScale(rightChart.GraphPane);
            t.Enabled = true;
        }

        private void CtlRefresh()
        {
            try
            {
                // The timer is disabled first, so the rebuild happens once per enable even if more
                // ticks are queued.
                t.Enabled = false;
                ChartType type1 = (ChartType)Enum.Parse(typeof(ChartType), CommonData.UserInfo.leftChart);
                ChartType type2 = (ChartType)Enum.Parse(typeof(ChartType), CommonData.UserInfo.rightChart);
                // Both charts show a weekly range for the user's chosen types. The boolean flags
                // are passed by position to CreateChartArgs.
                ReportChart.CreateChart(new CreateChartArgs(leftChart, type1, DateType.Week, true, false, true, true, false, false, true));
                ReportChart.CreateChart(new CreateChartArgs(rightChart, type2, DateType.Week, true, false, true, true, false, false, true));
                leftChart.Refresh();
                rightChart.Refresh();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// 开始测量
        /// </summary>
        private void BeginMeasure()
        {
            // Clears the stop flag that an earlier timeout may have set, so the device layer does
            // not see a stale stop request.
            CommonData.HidDeviceExit = false;
            //弹出访客输入用户信息窗口
            if (CommonData.UserInfo.isguest)
            {
                // Guests must confirm a guest info dialog, and other users must confirm the
                // pre-measure dialog when ShowMeasureInfo is set. Cancelling either one ends the
                // method before any device call, and the arguments are read from
                // CommonData.UserInfo only after these dialogs close.
                var editor = new Editor.FormGuestMeasureInfoEditor();
                if (editor.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }
            //弹出测量前输入用户信息窗口
            if (!CommonData.UserInfo.isguest && CommonData.UserInfo.ShowMeasureInfo)
            {
                var editor = new Editor.FormMeasureInfoEditor();
                if (editor.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }
            MeasureArgs args = new MeasureArgs();
            args.Height = CommonData.UserInfo.Height;
            args.Weight = CommonData.UserInfo.Weight;
            args.Age = CommonData.UserInfo.age;
            args.Gender = CommonData.UserInfo.Gender;
            args.Waist = CommonData.UserInfo.waist;
            args.Hip = CommonData.UserInfo.hip;
            // Shared state is reset before the worker starts, so values from an earlier run cannot
            // end this wait or be saved.
            IsFinish = false;
            Result = null;
            WaitMeasure = true;
            this.MeasureThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(MeasureThreadProc));
            MeasureThread.Start(args);
            // Blocks here while pumping messages. It returns true when no result arrived, because
            // of a timeout, a worker error, or the main form closing.
            if (MeasureTimeOut(30))  //超时自动退出测量
            {
                return;
            }
            if (Result == null)
            {
                // Covers a device call that returned null without raising an error.
                return;
            }
            bool isSuccess = false;
            //赋值给全局变量
            CommonData.MeasureInfo = Result;

            // The waist-to-hip ratio is rounded to two decimals. The body surface area is copied
            // from the user.
            CommonData.MeasureInfo.WHR = Math.Round(CommonData.UserInfo.waist / CommonData.UserInfo.hip, 2);
            CommonData.MeasureInfo.Area = CommonData.UserInfo.Area;
            // Water is looked up from the standard table using age, gender and measured fat
            // percentage.
            CommonData.MeasureInfo.Water = Fitness.BLL.WaterStandard.GetWater(CommonData.UserInfo.age, CommonData.UserInfo.Gender, Result.FP);

            //保存体征数据
            Fitness.Model.HealthData healthData = new Fitness.Model.HealthData()
            {
                guid = Guid.NewGuid(),
                userguid = Fitness.Module.CommonData.UserInfo.guid,
                age = Fitness.Module.CommonData.UserInfo.age,
                weight = Fitness.Module.CommonData.UserInfo.Weight,
                height = Fitness.Module.CommonData.UserInfo.Height,
                waist = Fitness.Module.CommonData.UserInfo.waist,
                hip = Fitness.Module.CommonData.UserInfo.hip,
                bmi = Result.BMI,
                whr = Result.WHR,
                fp = Math.Round(Result.FP, 1),
                bmr = CommonData.UserInfo.GetBmr(CommonData.UserInfo.Weight, CommonData.UserInfo.Height),
                area = CommonData.UserInfo.GetArea(CommonData.UserInfo.Weight, CommonData.UserInfo.Height),
                water = CommonData.MeasureInfo.Water,
                createdate = DateTime.Now,
            };

            // A failed save is only traced. The analysis below still runs.
            isSuccess = Fitness.BLL.HealthData.Add(healthData);
            if (!isSuccess)
            {
                System.Diagnostics.Trace.WriteLine("Add health data is failed.");
            }

            Analyzer.BeginAnalyze();
        }

        /// <summary>
        /// Runs on the worker thread. Each Invoke blocks until the UI thread handles it, which it
        /// can do because MeasureTimeOut calls Application.DoEvents. GetMeasureResult blocks until
        /// the device answers.
        /// </summary>
        private void MeasureThreadProc(object args)
        {
            try
            {
                this.Invoke(new WaitingFormDelegate(ShowWaitingForm), new object[] { "双手握住设备开始测量..." });
                IsFinish = false;
                Result = Measure.GetMeasureResult(args as MeasureArgs);
                IsFinish = true;
                // Exceptions leave IsFinish false, so the UI side ends by timeout or by form close.
                this.Invoke(new WaitingFormDelegate(CloseWaitingForm), new object[] { "" });
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                // Ends the untimed wait, so the 30-second limit applies as after "BeforeMeasure".
                WaitMeasure = false;
            }
        }

        /// <summary>
        /// 关闭测量窗口
        /// </summary>
        private void CloseWaitingForm(string msg)
        {
            // Measureing is always cleared. The buttons are re-enabled (plan and diary included,
            // even for guests) and the form closed only when a window exists, so repeated calls
            // from the worker, the timeout and the error handler are harmless.
            Common.Measureing = false;
            if (_FormWaiting != null)
            {
                MeasureButton.IsEnabled = true;
                PanlButton.IsEnabled = true;
                DiaryButton.IsEnabled = true;
                MeasureButton.Invalidate();
                DiaryButton.Invalidate();
                PanlButton.Invalidate();
                WaitingForm.Close();
                _FormWaiting = null;
            }
        }

        /// <summary>
        /// 开始测量提示
        /// </summary>
        private void ShowWaitingForm(string msg)
        {
            // The first call shows the window non-modally with the parent form as owner, marks a
            // measurement as running, and disables the buttons. Later calls only change the text,
            // for example when "BeforeMeasure" arrives.
            WaitingForm.msgTxt.Text = msg;
            if (!WaitingForm.Visible)
            {
                Common.Measureing = true;
                MeasureButton.IsEnabled = false;
                PanlButton.IsEnabled = false;
                DiaryButton.IsEnabled = false;
                MeasureButton.Invalidate();
                DiaryButton.Invalidate();
                PanlButton.Invalidate();
                WaitingForm.Show(this.ParentForm);
            }
            WaitingForm.Refresh();
        }

        /// <summary>
        /// 委托
        /// </summary>
        private System.Windows.Forms.DialogResult MsgBox(string message, bool okCancel)
        {
            // okCancel selects an owned information box with OK and Cancel. Otherwise an unowned
            // error box with OK is shown, which is the only form used in this panel.
            DialogResult r = System.Windows.Forms.DialogResult.OK;
            if (okCancel)
            {
                r = MessageBox.Show(this, message, "提示信息", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                r = MessageBox.Show(message, "提示信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return r;
        }

        /// <summary>
        /// 是否需要断开设备
        /// </summary>
        /// <param name="timeOut">超时时间(按实际秒计算)</param>
        /// <returns>超时返回true</returns>
        private bool MeasureTimeOut(int timeOut)
        {
            // Phase one waits with no limit, polling every 10 ms, until the result arrives,
            // WaitMeasure is cleared, or the main form closes. Application.DoEvents keeps the UI
            // responsive and lets the worker's Invoke calls run.
            try
            {
                //处理设备手持超时小问题
                while (!IsFinish &&                   //已完成
                  WaitMeasure &&                  //测量未超时
                  !CommonData.MainFormClose)    //没有关闭窗体
                {
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                }
                DateTime n = DateTime.Now;
                ShowError = false;
                TimeSpan t = TimeSpan.Zero;
                // Phase two is timed. The elapsed time is taken before each 100 ms sleep, so with
                // timeOut 30 the loop ends on the first check after 30 s, about 30.1 s at most.
                while (!IsFinish &&                   //已完成
                       t.TotalSeconds < timeOut &&    //测量未超时
                       !CommonData.MainFormClose)    //没有关闭窗体
                {
                    t = DateTime.Now - n;
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
                // When the main form closes, the worker gets up to 200 ms to finish. Returning
                // true stops BeginMeasure before it saves anything.
                if (CommonData.MainFormClose)
                {
                    try
                    {
                        this.MeasureThread.Join(200);
                    }
                    catch
                    {

                    }
                    return true;
                }
                // Called from the UI thread, so Invoke runs CloseWaitingForm synchronously.
                this.Invoke(new WaitingFormDelegate(CloseWaitingForm), "");
                // The timeout box appears only if elapsed time reached the limit and no device
                // error was shown in this phase.
                if (t.TotalSeconds >= timeOut && !ShowError)
                {
                    ShowError = true;
                    this.Invoke(new MsgBoxDelegate(MsgBox), "测量超时,请重新测量!", false);
                }
                // An unfinished worker is asked to stop through the shared HidDeviceExit flag and
                // joined for up to 200 ms. BeginMeasure clears the flag at the next start.
                if (!IsFinish)
                {
                    try
                    {
                        CommonData.HidDeviceExit = true;
                        this.MeasureThread.Join(200);
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
            // Any exception thrown in the waiting logic is swallowed, and the result then depends
            // only on IsFinish.
            return !IsFinish;
        }

        /// <summary>
        /// 鼠标点击图表
        /// </summary>
        private void leftChart_MouseClick(object sender, MouseEventArgs e)
        {
            // Both charts are wired to this handler. A right click stores the clicked chart in
            // Menu.Tag for Item_Click and opens the chart-type menu at the cursor.
            if (e.Button == MouseButtons.Right)
            {
                Menu.Tag = sender;
                Menu.Show(Control.MousePosition);
            }
        }
    }
}
