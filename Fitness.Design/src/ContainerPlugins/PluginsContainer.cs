/*
 * Defines two layout containers: a flow container for the left tab buttons and a top-docked title
 * bar that takes the place of a window caption. The title bar finds its owning form lazily through
 * Parent. It then drives that form's WindowState from three RibbonButtons, from double-clicks and
 * from a drag that it hands over to Windows. minLeft, the ShowMaxButton setter and OnSizeChanged
 * share the right-edge offset of the minimize button. _parent_SizeChanged keeps the maximize
 * button's text in step with the form state, however that state changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Fitness.Design.ContainerBase;
using Framework.UI.WinForm.Controls.RibbonButton;
using Fitness.IDesign;

namespace Fitness.Design.ContainerPlugins
{
    /// <summary>
    /// 标签按钮容器（左侧标签容器）
    /// </summary>
    public class TabButtonPluginsContainer : FlowLayoutContainer
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TabButtonPluginsContainer()
        {
            // Unlike the title bar, which sets HideOther to true, this container leaves it false.
            HideOther = false;
        }


        /// <summary>
        /// FitnessPlugins compares each plugin's ParentType with this enum, and the first
        /// auto-loaded plugin that targets TabButtonContainer becomes CommonData.DefaultPlugins.
        /// </summary>
        public override ContainerStyle Style
        {
            get { return ContainerStyle.TabButtonContainer; }
        }


    }

    /// <summary>
    /// 标题栏容器（顶部窗体关闭、最大化、最小化按钮）
    /// </summary>
    public class TitleBarPluginsContainer : PanelContainer
    {
        //
        // 摘要: 获取 TitleBarContainer 控件的样式。
        //
        // 返回结果: TitleBarContainer 控件的样式。

        #region 窗体拖动支持
        // 鼠标单击并拖动 非顶级窗口、非对话框窗口 的一部分的 Windows API 函数的声明，可以将此部分用作标题栏
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool ReleaseCapture();
        // 定义 Windows SendMessage 方法的 API 函数的声明
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        /// <summary>
        /// Distance from the container's right edge to the minimize button's left edge. At the
        /// design size it is 794 - 719 = 75, and it is used to put the button back when the
        /// maximize button is shown again.
        /// </summary>
        private int minLeft;
        // 调用消息
        private const int WM_SYSCOMMAND = 0x0112;
        // 鼠标点住窗体状态
        private const int SC_MOVE = 0xF010;
        /// <summary>
        /// SC_MOVE + HTCAPTION is passed as the wParam of WM_SYSCOMMAND so that Windows starts
        /// moving the form as though its caption were being dragged.
        /// </summary>
        private const int HTCAPTION = 0x0002;
        #endregion

        public override ContainerStyle Style
        {
            get { return ContainerStyle.TitleBarContainer; }
        }

        public TitleBarPluginsContainer()
        {
            HideOther = true;
            InitializeComponent();
            this.Dock = DockStyle.Top;
            minLeft = this.Width - MinBtn.Left;
        }
        private System.Windows.Forms.Form _parent;
        /// <summary>
        /// Returns the containing Form from FindForm, not the direct parent control, and so hides
        /// the inherited Parent inside this class. The first non-null result is cached, subscribes
        /// to SizeChanged once and caps MaximumSize to the primary screen's working area, so a
        /// maximized form stops at that area. Until the control is on a form it returns null.
        /// </summary>
        private System.Windows.Forms.Form Parent
        {
            get
            {
                if (_parent == null)
                {
                    _parent = FindForm();
                    if (_parent != null)
                    {
                        _parent.SizeChanged += _parent_SizeChanged;
                        _parent.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
                    }
                }
                return _parent;
            }
        }

        /// <summary>
        /// Sets MaxBtn's text to "1" for a normal window and "2" for any other state. This covers
        /// changes made by double-click or by the system as well as those from MaxBtn_Click.
        /// </summary>
        void _parent_SizeChanged(object sender, EventArgs e)
        {
            if (Parent.WindowState == FormWindowState.Normal)
            {
                MaxBtn.Text = "1";
            }
            else
            {
                MaxBtn.Text = "2";
            }
        }

        private bool _showMaxButton = true;
        /// <summary>
        /// 显示最大化按钮
        /// </summary>
        [DefaultValue(true)]
        public bool ShowMaxButton
        {
            get { return _showMaxButton; }
            set
            {
                _showMaxButton = value;
                MaxBtn.Visible = value;
                if (!value)
                {
                    // Hiding the maximize button moves the minimize button into its slot (741 at
                    // design size). Showing it again restores Width - minLeft, for example 794 -
                    // 75 = 719.
                    MinBtn.Left = MaxBtn.Left;
                }
                else
                {
                    MinBtn.Left = Width - minLeft;
                }
            }
        }

        private bool _showMinButton = true;
        /// <summary>
        /// 显示最小化按钮
        /// </summary>
        [DefaultValue(true)]
        public bool ShowMinButton
        {
            get { return _showMinButton; }
            set
            {
                _showMinButton = value;
                MinBtn.Visible = value;
            }
        }

        private bool _showText;
        /// <summary>
        /// 显示窗体标题文本
        /// </summary>
        [DefaultValue(false)]
        public bool ShowText
        {
            get { return _showText; }
            set
            {
                _showText = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 刷新样式背景
        /// </summary>
        public override void RefreshStyle()
        {
            MinBtn.RefreshStyle();
            MaxBtn.RefreshStyle();
            CloseBtn.RefreshStyle();
            base.RefreshStyle();

        }
        /// <summary>
        /// 前景色
        /// </summary>
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                // The three buttons stay black whatever colour is set; only the container and the
                // painted title take the new value.
                CloseBtn.ForeColor = Color.FromArgb(0, 0, 0);
                MaxBtn.ForeColor = Color.FromArgb(0, 0, 0);
                MinBtn.ForeColor = Color.FromArgb(0, 0, 0);
            }
        }
        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (ShowText && Parent != null && !string.IsNullOrEmpty(Parent.Text))
            {
                //绘制窗体标题文本
                using (Brush br = new SolidBrush(ForeColor))
                {
                    // The title is left-aligned and vertically centred, starting 10 px right of
                    // the control's Left coordinate.
                    e.Graphics.DrawString(Parent.Text, Font,
                        br,
                        new Rectangle(this.Left + 10, this.Top, this.Width, this.Height),
                        new StringFormat()
                        {
                            Alignment = StringAlignment.Near,
                            LineAlignment = StringAlignment.Center
                        });
                }

            }
            base.OnPaint(e);
        }
        // 下面两布尔量，控制窗体在最大化时不响应拖动动作
        // 鼠标处于按下状态
        private bool IsMouseDown = false;
        // 已向系统发送拖动窗体消息，在拖动过程中看作释放鼠标处理
        private bool IsSend = false;

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A maximized form does not arm the drag, so pressing and then moving the mouse does
            // nothing in that state.
            if (Parent.WindowState != FormWindowState.Maximized)
            {
                IsSend = false;
                IsMouseDown = true;
            }
            base.OnMouseDown(e);
        }
        /// <summary>
        /// 鼠标松开事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            IsMouseDown = false;
            IsSend = false;

            base.OnMouseUp(e);
        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // IsSend limits the move request to one per press. ReleaseCapture drops the mouse
            // capture that WinForms took on mouse down, so Windows can run its own move loop for
            // the form.
            if (IsMouseDown && !IsSend)
            {
                IsSend = true;
                ReleaseCapture();
                SendMessage(Parent.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
            base.OnMouseMove(e);
        }
        /// <summary>
        /// 鼠标双击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // While the maximize button is hidden, a double-click neither toggles the state nor
            // reaches base handling.
            if (!ShowMaxButton) return;
            if (Parent.WindowState == FormWindowState.Maximized)
            {
                Parent.WindowState = FormWindowState.Normal;
            }
            else
            {
                Parent.WindowState = FormWindowState.Maximized;
            }
            base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// 默认窗体大小
        /// </summary>
        protected override System.Drawing.Size DefaultSize
        {
            get { return new Size(794, 33); }
        }

        #region 初始化容器控建

        /// <summary>
        /// The buttons are 18 px square and sit 22 px apart at x 719, 741 and 763. They are
        /// anchored top-right, so they follow the right edge as the bar widens, and each
        /// one-character Text is drawn in the Webdings font.
        /// </summary>
        private RibbonButton CloseBtn;
        private RibbonButton MaxBtn;
        private RibbonButton MinBtn;
        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.Size = new Size(794, 33);
            CloseBtn = new RibbonButton();
            MinBtn = new RibbonButton();
            MaxBtn = new RibbonButton();
            this.SuspendLayout();
            // 
            // CloseBtn
            // 
            this.Controls.Add(CloseBtn);
            this.Controls.Add(MaxBtn);
            this.Controls.Add(MinBtn);

            CloseBtn.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            CloseBtn.Arrow = RibbonButton.e_arrow.None;
            CloseBtn.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            CloseBtn.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            CloseBtn.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            CloseBtn.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            CloseBtn.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            CloseBtn.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            CloseBtn.DrawContainerBack = true;
            CloseBtn.FadingSpeed = 35;
            CloseBtn.FlatAppearance.BorderSize = 0;
            CloseBtn.FlatStyle = FlatStyle.Flat;
            CloseBtn.Font = new System.Drawing.Font("Webdings", 8F);
            CloseBtn.GroupPos = RibbonButton.e_groupPos.None;
            CloseBtn.ImageLocation = RibbonButton.e_imagelocation.None;
            CloseBtn.ImageOffset = 0;
            CloseBtn.IsPressed = false;
            CloseBtn.KeepPress = false;
            CloseBtn.Location = new System.Drawing.Point(763, 7);
            CloseBtn.MaxImageSize = new System.Drawing.Point(0, 0);
            CloseBtn.MenuPos = new System.Drawing.Point(0, 0);
            CloseBtn.Name = "CloseBtn";
            CloseBtn.Radius = 2;
            CloseBtn.ShowBase = RibbonButton.e_showbase.Normal;
            CloseBtn.Size = new System.Drawing.Size(18, 18);
            CloseBtn.SplitButton = RibbonButton.e_splitbutton.None;
            CloseBtn.SplitDistance = 0;
            CloseBtn.TabIndex = 3;
            CloseBtn.Text = "r";
            CloseBtn.Title = "";
            CloseBtn.UseVisualStyleBackColor = false;
            CloseBtn.Click += new EventHandler(CloseBtn_Click);
            // 
            // MaxBtn
            // 
            MaxBtn.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            MaxBtn.Arrow = RibbonButton.e_arrow.None;
            MaxBtn.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            MaxBtn.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            MaxBtn.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            MaxBtn.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            MaxBtn.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            MaxBtn.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            MaxBtn.DrawContainerBack = true;
            MaxBtn.FadingSpeed = 35;
            MaxBtn.FlatAppearance.BorderSize = 0;
            MaxBtn.FlatStyle = FlatStyle.Flat;
            MaxBtn.Font = new System.Drawing.Font("Webdings", 8F);
            MaxBtn.GroupPos = RibbonButton.e_groupPos.None;
            MaxBtn.ImageLocation = RibbonButton.e_imagelocation.None;
            MaxBtn.ImageOffset = 0;
            MaxBtn.IsPressed = false;
            MaxBtn.KeepPress = false;
            MaxBtn.Location = new System.Drawing.Point(741, 7);
            MaxBtn.MaxImageSize = new System.Drawing.Point(0, 0);
            MaxBtn.MenuPos = new System.Drawing.Point(0, 0);
            MaxBtn.Name = "MaxBtn";
            MaxBtn.Radius = 2;
            MaxBtn.ShowBase = RibbonButton.e_showbase.Normal;
            MaxBtn.Size = new System.Drawing.Size(18, 18);
            MaxBtn.SplitButton = RibbonButton.e_splitbutton.None;
            MaxBtn.SplitDistance = 0;
            MaxBtn.TabIndex = 2;
            MaxBtn.Text = "1";
            MaxBtn.Title = "";
            MaxBtn.UseVisualStyleBackColor = false;
            MaxBtn.Click += new EventHandler(MaxBtn_Click);
            // 
            // MinBtn
            // 
            MinBtn.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            MinBtn.Arrow = RibbonButton.e_arrow.None;
            MinBtn.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            MinBtn.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            MinBtn.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            MinBtn.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            MinBtn.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            MinBtn.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            MinBtn.DrawContainerBack = true;
            MinBtn.FadingSpeed = 35;
            MinBtn.FlatAppearance.BorderSize = 0;
            MinBtn.FlatStyle = FlatStyle.Flat;
            MinBtn.Font = new System.Drawing.Font("Webdings", 8F);
            MinBtn.GroupPos = RibbonButton.e_groupPos.None;
            MinBtn.ImageLocation = RibbonButton.e_imagelocation.None;
            MinBtn.ImageOffset = 0;
            MinBtn.IsPressed = false;
            MinBtn.KeepPress = false;
            MinBtn.Location = new System.Drawing.Point(719, 7);
            MinBtn.MaxImageSize = new System.Drawing.Point(0, 0);
            MinBtn.MenuPos = new System.Drawing.Point(0, 0);
            MinBtn.Name = "MinBtn";
            MinBtn.Radius = 2;
            MinBtn.ShowBase = RibbonButton.e_showbase.Normal;
            MinBtn.Size = new System.Drawing.Size(18, 18);
            MinBtn.SplitButton = RibbonButton.e_splitbutton.None;
            MinBtn.SplitDistance = 0;
            MinBtn.TabIndex = 1;
            MinBtn.Text = "0";
            MinBtn.Title = "";
            MinBtn.UseVisualStyleBackColor = false;
            MinBtn.Click += new EventHandler(MinBtn_Click);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void OnSizeChanged(System.EventArgs e)
        {
            // Recomputed on every resize. While the maximize button is hidden, MinBtn sits in that
            // button's slot, so the stored offset reflects that position.
            minLeft = this.Width - MinBtn.Left;
            base.OnSizeChanged(e);
        }
        private void CloseBtn_Click(object sender, System.EventArgs e)
        {
            Parent.Close();
        }
        private void MinBtn_Click(object sender, System.EventArgs e)
        {
            Parent.WindowState = FormWindowState.Minimized;
        }
        private void MaxBtn_Click(object sender, System.EventArgs e)
        {
            // The text is set before the state changes; _parent_SizeChanged then sets the same
            // value again.
            if (Parent.WindowState == FormWindowState.Maximized)
            {
                MaxBtn.Text = "1";
                Parent.WindowState = FormWindowState.Normal;
            }
            else
            {
                MaxBtn.Text = "2";
                Parent.WindowState = FormWindowState.Maximized;
            }
        }

    }

}
