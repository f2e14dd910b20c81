/*
 * Shows up to ten user slots as animated picture buttons in a two-row grid: one guest slot and
 * nine numbered slots, each with a large digit label that is visible while its slot is empty.
 * Setting DataSource sorts the list by Number. It fills the guest slot from the first entry and
 * each numbered slot from the entry whose Number matches, and it clears the rest. Clicking a
 * filled slot makes it the highlighted SelectUserCtl and raises SelectUser with its Tag.
 * Double-clicking raises UserDoubleClick with the selected slot's Tag. OnLoad moves each digit
 * label inside its button, so the isLoad flag tells the Enabled handler where to find the label.
 */
namespace Fitness.Design.Classic.Controls
{
    using ExtendedPictureBoxLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class UserListView : UserControl
    {
        /// <summary>
        /// Becomes true in OnLoad, when the digit labels move into their buttons; before that they
        /// are children of this control.
        /// </summary>
        private bool isLoad;
        /// <summary>
        /// The currently highlighted slot; it is null until the first click or assignment.
        /// </summary>
        private AnimatedPictureButton _selectUserCtl;
        private List<UserInfo> _dataSource;
        private SelectUserHandler selectUserHandler;
        private UserDoubleClickHandler userDoubleClickHandler;
        private IContainer components;
        private AnimatedPictureButton guestUser;
        private AnimatedPictureButton user1;
        private AnimatedPictureButton user3;
        private AnimatedPictureButton user2;
        private AnimatedPictureButton user4;
        private AnimatedPictureButton user6;
        private AnimatedPictureButton user8;
        private AnimatedPictureButton user9;
        private AnimatedPictureButton user7;
        private AnimatedPictureButton user5;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;

        public event SelectUserHandler SelectUser
        {
            add
            {
                this.selectUserHandler += value;
            }
            remove
            {
                this.selectUserHandler -= value;
            }
        }

        public event UserDoubleClickHandler UserDoubleClick
        {
            add
            {
                this.userDoubleClickHandler += value;
            }
            remove
            {
                this.userDoubleClickHandler -= value;
            }
        }

        public UserListView()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reports the Tag of SelectUserCtl rather than of the sender, so it relies on the Click
        /// handler having already set the selection.
        /// </summary>
        private void guestUser_DoubleClick(object sender, EventArgs e)
        {
            this.OnUserDoubleClick(new SelectUserArgs { User = this.SelectUserCtl.Tag });
        }

        /// <summary>
        /// All ten buttons share this handler: selecting the sender updates the highlight first,
        /// then subscribers get its Tag.
        /// </summary>
        private void guestUsr_Click(object sender, EventArgs e)
        {
            this.SelectUserCtl = (AnimatedPictureButton) sender;
            this.OnSelectUser(new SelectUserArgs { User = this.SelectUserCtl.Tag });
        }

        /// <summary>
        /// Buttons are 96x98 pixels in columns 102 pixels apart (x = 7, 109, 211, 313, 415; y = 5
        /// or 109), and all of them start disabled. Only the guest button has no EnabledChanged
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.user1 = new AnimatedPictureButton();
            this.user3 = new AnimatedPictureButton();
            this.user2 = new AnimatedPictureButton();
            this.user4 = new AnimatedPictureButton();
            this.user6 = new AnimatedPictureButton();
            this.user8 = new AnimatedPictureButton();
            this.user9 = new AnimatedPictureButton();
            this.user7 = new AnimatedPictureButton();
            this.user5 = new AnimatedPictureButton();
            this.guestUser = new AnimatedPictureButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            base.SuspendLayout();
            this.user1.Anchor = AnchorStyles.None;
            this.user1.BorderStyle = ButtonBorderStyle.None;
            this.user1.Enabled = false;
            this.user1.EndState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 90f, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(90, 0xff, 0, 0), Color.Black, 1f, 0f, 70f, new Point(0, 0), new Point(0, -10), new Point(0, 0));
            this.user1.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.user1.ForeColor = SystemColors.ControlText;
            this.user1.Location = new Point(0x6d, 5);
            this.user1.Name = "user1";
            this.user1.PushedProperties = PictureBoxStateProperties.AlphaValue | PictureBoxStateProperties.ZoomFactorValue | PictureBoxStateProperties.ShadowOffsetValue | PictureBoxStateProperties.RotationAngleValue | PictureBoxStateProperties.BackColorValue | PictureBoxStateProperties.BackColor2Value | PictureBoxStateProperties.ForeColorValue | PictureBoxStateProperties.TextHaloColorValue | PictureBoxStateProperties.TextHaloWidthValue | PictureBoxStateProperties.TextZoomFactorValue | PictureBoxStateProperties.ImageOffsetValue | PictureBoxStateProperties.ExtraRotationAngleValue;
            this.user1.PushedState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 360f, Color.FromArgb(100, 0xc0, 0x40, 0), Color.FromArgb(100, 0xc0, 0x40, 0), Color.Black, Color.White, 0f, 0f, 100f, new Point(0, 0), new Point(1, -9), new Point(0, 0));
            this.user1.ShadowMode = ShadowMode.DistributedShadow;
            this.user1.Size = new Size(0x60, 0x62);
            this.user1.StartState = new PictureBoxState((byte) 150, 0f, 85f, -180f, 135f, Color.FromArgb(0, 0xff, 0xe0, 0xc0), Color.FromArgb(0, 0xff, 0xe0, 0xc0), SystemColors.ControlText, SystemColors.HighlightText, 4f, 0f, 100f, new Point(0, 0), new Point(0, -15), new Point(0, 0));
            this.user1.TabIndex = 6;
            this.user1.TextAlign = ContentAlignment.BottomCenter;
            this.user1.DoubleClick += new EventHandler(this.guestUser_DoubleClick);
            this.user1.Click += new EventHandler(this.guestUsr_Click);
            this.user1.EnabledChanged += new EventHandler(this.user6_EnabledChanged);
            this.user3.Anchor = AnchorStyles.None;
            this.user3.BorderStyle = ButtonBorderStyle.None;
            this.user3.Enabled = false;
            this.user3.EndState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 90f, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(90, 0xff, 0, 0), Color.Black, 1f, 0f, 70f, new Point(0, 0), new Point(0, -10), new Point(0, 0));
            this.user3.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.user3.ForeColor = SystemColors.ControlText;
            this.user3.Location = new Point(0x139, 5);
            this.user3.Name = "user3";
            this.user3.PushedProperties = PictureBoxStateProperties.AlphaValue | PictureBoxStateProperties.ZoomFactorValue | PictureBoxStateProperties.ShadowOffsetValue | PictureBoxStateProperties.RotationAngleValue | PictureBoxStateProperties.BackColorValue | PictureBoxStateProperties.BackColor2Value | PictureBoxStateProperties.ForeColorValue | PictureBoxStateProperties.TextHaloColorValue | PictureBoxStateProperties.TextHaloWidthValue | PictureBoxStateProperties.TextZoomFactorValue | PictureBoxStateProperties.ImageOffsetValue | PictureBoxStateProperties.ExtraRotationAngleValue;
            this.user3.PushedState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 360f, Color.FromArgb(100, 0xc0, 0x40, 0), Color.FromArgb(100, 0xc0, 0x40, 0), Color.Black, Color.White, 0f, 0f, 100f, new Point(0, 0), new Point(1, -9), new Point(0, 0));
            this.user3.ShadowMode = ShadowMode.DistributedShadow;
            this.user3.Size = new Size(0x60, 0x62);
            this.user3.StartState = new PictureBoxState((byte) 150, 0f, 85f, -180f, 135f, Color.FromArgb(0, 0xff, 0xe0, 0xc0), Color.FromArgb(0, 0xff, 0xe0, 0xc0), SystemColors.ControlText, SystemColors.HighlightText, 4f, 0f, 100f, new Point(0, 0), new Point(0, -15), new Point(0, 0));
            this.user3.TabIndex = 7;
            this.user3.TextAlign = ContentAlignment.BottomCenter;
            this.user3.DoubleClick += new EventHandler(this.guestUser_DoubleClick);
            this.user3.Click += new EventHandler(this.guestUsr_Click);
            this.user3.EnabledChanged += new EventHandler(this.user6_EnabledChanged);
            this.user2.Anchor = AnchorStyles.None;
            this.user2.BorderStyle = ButtonBorderStyle.None;
            this.user2.Enabled = false;
            this.user2.EndState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 90f, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(90, 0xff, 0, 0), Color.Black, 1f, 0f, 70f, new Point(0, 0), new Point(0, -10), new Point(0, 0));
            this.user2.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.user2.ForeColor = SystemColors.ControlText;
            this.user2.Location = new Point(0xd3, 5);
            this.user2.Name = "user2";
            this.user2.PushedProperties = PictureBoxStateProperties.AlphaValue | PictureBoxStateProperties.ZoomFactorValue | PictureBoxStateProperties.ShadowOffsetValue | PictureBoxStateProperties.RotationAngleValue | PictureBoxStateProperties.BackColorValue | PictureBoxStateProperties.BackColor2Value | PictureBoxStateProperties.ForeColorValue | PictureBoxStateProperties.TextHaloColorValue | PictureBoxStateProperties.TextHaloWidthValue | PictureBoxStateProperties.TextZoomFactorValue | PictureBoxStateProperties.ImageOffsetValue | PictureBoxStateProperties.ExtraRotationAngleValue;
            this.user2.PushedState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 360f, Color.FromArgb(100, 0xc0, 0x40, 0), Color.FromArgb(100, 0xc0, 0x40, 0), Color.Black, Color.White, 0f, 0f, 100f, new Point(0, 0), new Point(1, -9), new Point(0, 0));
            this.user2.ShadowMode = ShadowMode.DistributedShadow;
            this.user2.Size = new Size(0x60, 0x62);
            this.user2.StartState = new PictureBoxState((byte) 150, 0f, 85f, -180f, 135f, Color.FromArgb(0, 0xff, 0xe0, 0xc0), Color.FromArgb(0, 0xff, 0xe0, 0xc0), SystemColors.ControlText, SystemColors.HighlightText, 4f, 0f, 100f, new Point(0, 0), new Point(0, -15), new Point(0, 0));
            this.user2.TabIndex = 7;
            this.user2.TextAlign = ContentAlignment.BottomCenter;
            this.user2.DoubleClick += new EventHandler(this.guestUser_DoubleClick);
            this.user2.Click += new EventHandler(this.guestUsr_Click);
            this.user2.EnabledChanged += new EventHandler(this.user6_EnabledChanged);
            this.user4.Anchor = AnchorStyles.None;
            this.user4.BorderStyle = ButtonBorderStyle.None;
            this.user4.Enabled = false;
            this.user4.EndState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 90f, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(90, 0xff, 0, 0), Color.Black, 1f, 0f, 70f, new Point(0, 0), new Point(0, -10), new Point(0, 0));
            this.user4.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.user4.ForeColor = SystemColors.ControlText;
            this.user4.Location = new Point(0x19f, 5);
            this.user4.Name = "user4";
            this.user4.PushedProperties = PictureBoxStateProperties.AlphaValue | PictureBoxStateProperties.ZoomFactorValue | PictureBoxStateProperties.ShadowOffsetValue | PictureBoxStateProperties.RotationAngleValue | PictureBoxStateProperties.BackColorValue | PictureBoxStateProperties.BackColor2Value | PictureBoxStateProperties.ForeColorValue | PictureBoxStateProperties.TextHaloColorValue | PictureBoxStateProperties.TextHaloWidthValue | PictureBoxStateProperties.TextZoomFactorValue | PictureBoxStateProperties.ImageOffsetValue | PictureBoxStateProperties.ExtraRotationAngleValue;
            this.user4.PushedState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 360f, Color.FromArgb(100, 0xc0, 0x40, 0), Color.FromArgb(100, 0xc0, 0x40, 0), Color.Black, Color.White, 0f, 0f, 100f, new Point(0, 0), new Point(1, -9), new Point(0, 0));
            this.user4.ShadowMode = ShadowMode.DistributedShadow;
            this.user4.Size = new Size(0x60, 0x62);
            this.user4.StartState = new PictureBoxState((byte) 150, 0f, 85f, -180f, 135f, Color.FromArgb(0, 0xff, 0xe0, 0xc0), Color.FromArgb(0, 0xff, 0xe0, 0xc0), SystemColors.ControlText, SystemColors.HighlightText, 4f, 0f, 100f, new Point(0, 0), new Point(0, -15), new Point(0, 0));
            this.user4.TabIndex = 7;
            this.user4.TextAlign = ContentAlignment.BottomCenter;
            this.user4.DoubleClick += new EventHandler(this.guestUser_DoubleClick);
            this.user4.Click += new EventHandler(this.guestUsr_Click);
            this.user4.EnabledChanged += new EventHandler(this.user6_EnabledChanged);
            this.user6.Anchor = AnchorStyles.None;
            this.user6.BorderStyle = ButtonBorderStyle.None;
            this.user6.Enabled = false;
            this.user6.EndState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 90f, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(90, 0xff, 0, 0), Color.Black, 1f, 0f, 70f, new Point(0, 0), new Point(0, -10), new Point(0, 0));
            this.user6.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.user6.ForeColor = SystemColors.ControlText;
            this.user6.Location = new Point(0x6d, 0x6d);
            this.user6.Name = "user6";
            this.user6.PushedProperties = PictureBoxStateProperties.AlphaValue | PictureBoxStateProperties.ZoomFactorValue | PictureBoxStateProperties.ShadowOffsetValue | PictureBoxStateProperties.RotationAngleValue | PictureBoxStateProperties.BackColorValue | PictureBoxStateProperties.BackColor2Value | PictureBoxStateProperties.ForeColorValue | PictureBoxStateProperties.TextHaloColorValue | PictureBoxStateProperties.TextHaloWidthValue | PictureBoxStateProperties.TextZoomFactorValue | PictureBoxStateProperties.ImageOffsetValue | PictureBoxStateProperties.ExtraRotationAngleValue;
            this.user6.PushedState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 360f, Color.FromArgb(100, 0xc0, 0x40, 0), Color.FromArgb(100, 0xc0, 0x40, 0), Color.Black, Color.White, 0f, 0f, 100f, new Point(0, 0), new Point(1, -9), new Point(0, 0));
            this.user6.ShadowMode = ShadowMode.DistributedShadow;
            this.user6.Size = new Size(0x60, 0x62);
            this.user6.StartState = new PictureBoxState((byte) 150, 0f, 85f, -180f, 135f, Color.FromArgb(0, 0xff, 0xe0, 0xc0), Color.FromArgb(0, 0xff, 0xe0, 0xc0), SystemColors.ControlText, SystemColors.HighlightText, 4f, 0f, 100f, new Point(0, 0), new Point(0, -15), new Point(0, 0));
            this.user6.TabIndex = 6;
            this.user6.TextAlign = ContentAlignment.BottomCenter;
            this.user6.DoubleClick += new EventHandler(this.guestUser_DoubleClick);
            this.user6.Click += new EventHandler(this.guestUsr_Click);
            this.user6.EnabledChanged += new EventHandler(this.user6_EnabledChanged);
            this.user8.Anchor = AnchorStyles.None;
            this.user8.BorderStyle = ButtonBorderStyle.None;
            this.user8.Enabled = false;
            this.user8.EndState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 90f, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(90, 0xff, 0, 0), Color.Black, 1f, 0f, 70f, new Point(0, 0), new Point(0, -10), new Point(0, 0));
            this.user8.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.user8.ForeColor = SystemColors.ControlText;
            this.user8.Location = new Point(0x139, 0x6d);
            this.user8.Name = "user8";
            this.user8.PushedProperties = PictureBoxStateProperties.AlphaValue | PictureBoxStateProperties.ZoomFactorValue | PictureBoxStateProperties.ShadowOffsetValue | PictureBoxStateProperties.RotationAngleValue | PictureBoxStateProperties.BackColorValue | PictureBoxStateProperties.BackColor2Value | PictureBoxStateProperties.ForeColorValue | PictureBoxStateProperties.TextHaloColorValue | PictureBoxStateProperties.TextHaloWidthValue | PictureBoxStateProperties.TextZoomFactorValue | PictureBoxStateProperties.ImageOffsetValue | PictureBoxStateProperties.ExtraRotationAngleValue;
            this.user8.PushedState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 360f, Color.FromArgb(100, 0xc0, 0x40, 0), Color.FromArgb(100, 0xc0, 0x40, 0), Color.Black, Color.White, 0f, 0f, 100f, new Point(0, 0), new Point(1, -9), new Point(0, 0));
            this.user8.ShadowMode = ShadowMode.DistributedShadow;
            this.user8.Size = new Size(0x60, 0x62);
            this.user8.StartState = new PictureBoxState((byte) 150, 0f, 85f, -180f, 135f, Color.FromArgb(0, 0xff, 0xe0, 0xc0), Color.FromArgb(0, 0xff, 0xe0, 0xc0), SystemColors.ControlText, SystemColors.HighlightText, 4f, 0f, 100f, new Point(0, 0), new Point(0, -15), new Point(0, 0));
            this.user8.TabIndex = 7;
            this.user8.TextAlign = ContentAlignment.BottomCenter;
            this.user8.DoubleClick += new EventHandler(this.guestUser_DoubleClick);
            this.user8.Click += new EventHandler(this.guestUsr_Click);
            this.user8.EnabledChanged += new EventHandler(this.user6_EnabledChanged);
            this.user9.Anchor = AnchorStyles.None;
            this.user9.BorderStyle = ButtonBorderStyle.None;
            this.user9.Enabled = false;
            this.user9.EndState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 90f, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(90, 0xff, 0, 0), Color.Black, 1f, 0f, 70f, new Point(0, 0), new Point(0, -10), new Point(0, 0));
            this.user9.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.user9.ForeColor = SystemColors.ControlText;
            this.user9.Location = new Point(0x19f, 0x6d);
            this.user9.Name = "user9";
            this.user9.PushedProperties = PictureBoxStateProperties.AlphaValue | PictureBoxStateProperties.ZoomFactorValue | PictureBoxStateProperties.ShadowOffsetValue | PictureBoxStateProperties.RotationAngleValue | PictureBoxStateProperties.BackColorValue | PictureBoxStateProperties.BackColor2Value | PictureBoxStateProperties.ForeColorValue | PictureBoxStateProperties.TextHaloColorValue | PictureBoxStateProperties.TextHaloWidthValue | PictureBoxStateProperties.TextZoomFactorValue | PictureBoxStateProperties.ImageOffsetValue | PictureBoxStateProperties.ExtraRotationAngleValue;
            this.user9.PushedState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 360f, Color.FromArgb(100, 0xc0, 0x40, 0), Color.FromArgb(100, 0xc0, 0x40, 0), Color.Black, Color.White, 0f, 0f, 100f, new Point(0, 0), new Point(1, -9), new Point(0, 0));
            this.user9.ShadowMode = ShadowMode.DistributedShadow;
            this.user9.Size = new Size(0x60, 0x62);
            this.user9.StartState = new PictureBoxState((byte) 150, 0f, 85f, -180f, 135f, Color.FromArgb(0, 0xff, 0xe0, 0xc0), Color.FromArgb(0, 0xff, 0xe0, 0xc0), SystemColors.ControlText, SystemColors.HighlightText, 4f, 0f, 100f, new Point(0, 0), new Point(0, -15), new Point(0, 0));
            this.user9.TabIndex = 7;
            this.user9.TextAlign = ContentAlignment.BottomCenter;
            this.user9.DoubleClick += new EventHandler(this.guestUser_DoubleClick);
            this.user9.Click += new EventHandler(this.guestUsr_Click);
            this.user9.EnabledChanged += new EventHandler(this.user6_EnabledChanged);
            this.user7.Anchor = AnchorStyles.None;
            this.user7.BorderStyle = ButtonBorderStyle.None;
            this.user7.Enabled = false;
            this.user7.EndState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 90f, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(90, 0xff, 0, 0), Color.Black, 1f, 0f, 70f, new Point(0, 0), new Point(0, -10), new Point(0, 0));
            this.user7.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.user7.ForeColor = SystemColors.ControlText;
            this.user7.Location = new Point(0xd3, 0x6d);
            this.user7.Name = "user7";
            this.user7.PushedProperties = PictureBoxStateProperties.AlphaValue | PictureBoxStateProperties.ZoomFactorValue | PictureBoxStateProperties.ShadowOffsetValue | PictureBoxStateProperties.RotationAngleValue | PictureBoxStateProperties.BackColorValue | PictureBoxStateProperties.BackColor2Value | PictureBoxStateProperties.ForeColorValue | PictureBoxStateProperties.TextHaloColorValue | PictureBoxStateProperties.TextHaloWidthValue | PictureBoxStateProperties.TextZoomFactorValue | PictureBoxStateProperties.ImageOffsetValue | PictureBoxStateProperties.ExtraRotationAngleValue;
            this.user7.PushedState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 360f, Color.FromArgb(100, 0xc0, 0x40, 0), Color.FromArgb(100, 0xc0, 0x40, 0), Color.Black, Color.White, 0f, 0f, 100f, new Point(0, 0), new Point(1, -9), new Point(0, 0));
            this.user7.ShadowMode = ShadowMode.DistributedShadow;
            this.user7.Size = new Size(0x60, 0x62);
            this.user7.StartState = new PictureBoxState((byte) 150, 0f, 85f, -180f, 135f, Color.FromArgb(0, 0xff, 0xe0, 0xc0), Color.FromArgb(0, 0xff, 0xe0, 0xc0), SystemColors.ControlText, SystemColors.HighlightText, 4f, 0f, 100f, new Point(0, 0), new Point(0, -15), new Point(0, 0));
            this.user7.TabIndex = 7;
            this.user7.TextAlign = ContentAlignment.BottomCenter;
            this.user7.DoubleClick += new EventHandler(this.guestUser_DoubleClick);
            this.user7.Click += new EventHandler(this.guestUsr_Click);
            this.user7.EnabledChanged += new EventHandler(this.user6_EnabledChanged);
            this.user5.Anchor = AnchorStyles.None;
            this.user5.BorderStyle = ButtonBorderStyle.None;
            this.user5.Enabled = false;
            this.user5.EndState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 90f, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(90, 0xff, 0, 0), Color.Black, 1f, 0f, 70f, new Point(0, 0), new Point(0, -10), new Point(0, 0));
            this.user5.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.user5.ForeColor = SystemColors.ControlText;
            this.user5.Location = new Point(7, 0x6d);
            this.user5.Name = "user5";
            this.user5.PushedProperties = PictureBoxStateProperties.AlphaValue | PictureBoxStateProperties.ZoomFactorValue | PictureBoxStateProperties.ShadowOffsetValue | PictureBoxStateProperties.RotationAngleValue | PictureBoxStateProperties.BackColorValue | PictureBoxStateProperties.BackColor2Value | PictureBoxStateProperties.ForeColorValue | PictureBoxStateProperties.TextHaloColorValue | PictureBoxStateProperties.TextHaloWidthValue | PictureBoxStateProperties.TextZoomFactorValue | PictureBoxStateProperties.ImageOffsetValue | PictureBoxStateProperties.ExtraRotationAngleValue;
            this.user5.PushedState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 360f, Color.FromArgb(100, 0xc0, 0x40, 0), Color.FromArgb(100, 0xc0, 0x40, 0), Color.Black, Color.White, 0f, 0f, 100f, new Point(0, 0), new Point(1, -9), new Point(0, 0));
            this.user5.ShadowMode = ShadowMode.DistributedShadow;
            this.user5.Size = new Size(0x60, 0x62);
            this.user5.StartState = new PictureBoxState((byte) 150, 0f, 85f, -180f, 135f, Color.FromArgb(0, 0xff, 0xe0, 0xc0), Color.FromArgb(0, 0xff, 0xe0, 0xc0), SystemColors.ControlText, SystemColors.HighlightText, 4f, 0f, 100f, new Point(0, 0), new Point(0, -15), new Point(0, 0));
            this.user5.TabIndex = 6;
            this.user5.TextAlign = ContentAlignment.BottomCenter;
            this.user5.DoubleClick += new EventHandler(this.guestUser_DoubleClick);
            this.user5.Click += new EventHandler(this.guestUsr_Click);
            this.user5.EnabledChanged += new EventHandler(this.user6_EnabledChanged);
            this.guestUser.Anchor = AnchorStyles.None;
            this.guestUser.BorderStyle = ButtonBorderStyle.None;
            this.guestUser.Enabled = false;
            this.guestUser.EndState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 90f, Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(0xff, 0xe0, 0xc0), Color.FromArgb(90, 0xff, 0, 0), Color.Black, 1f, 0f, 70f, new Point(0, 0), new Point(0, -10), new Point(0, 0));
            this.guestUser.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.guestUser.ForeColor = SystemColors.ControlText;
            this.guestUser.Location = new Point(7, 5);
            this.guestUser.Name = "guestUser";
            this.guestUser.PushedProperties = PictureBoxStateProperties.AlphaValue | PictureBoxStateProperties.ZoomFactorValue | PictureBoxStateProperties.ShadowOffsetValue | PictureBoxStateProperties.RotationAngleValue | PictureBoxStateProperties.BackColorValue | PictureBoxStateProperties.BackColor2Value | PictureBoxStateProperties.ForeColorValue | PictureBoxStateProperties.TextHaloColorValue | PictureBoxStateProperties.TextHaloWidthValue | PictureBoxStateProperties.TextZoomFactorValue | PictureBoxStateProperties.ImageOffsetValue | PictureBoxStateProperties.ExtraRotationAngleValue;
            this.guestUser.PushedState = new PictureBoxState((byte) 0xff, 0f, 95f, 0f, 360f, Color.FromArgb(100, 0xc0, 0x40, 0), Color.FromArgb(100, 0xc0, 0x40, 0), Color.Black, Color.White, 0f, 0f, 100f, new Point(0, 0), new Point(1, -9), new Point(0, 0));
            this.guestUser.ShadowMode = ShadowMode.DistributedShadow;
            this.guestUser.Size = new Size(0x60, 0x62);
            this.guestUser.StartState = new PictureBoxState((byte) 150, 0f, 85f, -180f, 135f, Color.FromArgb(0, 0xff, 0xe0, 0xc0), Color.FromArgb(0, 0xff, 0xe0, 0xc0), SystemColors.ControlText, SystemColors.HighlightText, 4f, 0f, 100f, new Point(0, 0), new Point(0, -15), new Point(0, 0));
            this.guestUser.TabIndex = 5;
            this.guestUser.TextAlign = ContentAlignment.BottomCenter;
            this.guestUser.DoubleClick += new EventHandler(this.guestUser_DoubleClick);
            this.guestUser.Click += new EventHandler(this.guestUsr_Click);
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("华文隶书", 50.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(0x7e, 0x15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x3a, 0x43);
            this.label1.TabIndex = 8;
            this.label1.Text = "1";
            this.label2.Anchor = AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("华文隶书", 50.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.Location = new Point(230, 0x15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3a, 0x43);
            this.label2.TabIndex = 8;
            this.label2.Text = "2";
            this.label3.Anchor = AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("华文隶书", 50.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.Location = new Point(0x14c, 0x15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3a, 0x43);
            this.label3.TabIndex = 8;
            this.label3.Text = "3";
            this.label4.Anchor = AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("华文隶书", 50.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.Location = new Point(0x1b2, 0x15);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x3a, 0x43);
            this.label4.TabIndex = 8;
            this.label4.Text = "4";
            this.label5.Anchor = AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("华文隶书", 50.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label5.Location = new Point(0x1a, 0x7d);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x3a, 0x43);
            this.label5.TabIndex = 8;
            this.label5.Text = "5";
            this.label6.Anchor = AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("华文隶书", 50.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label6.Location = new Point(0x80, 0x7d);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x3a, 0x43);
            this.label6.TabIndex = 8;
            this.label6.Text = "6";
            this.label7.Anchor = AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("华文隶书", 50.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label7.Location = new Point(230, 0x7d);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x3a, 0x43);
            this.label7.TabIndex = 8;
            this.label7.Text = "7";
            this.label8.Anchor = AnchorStyles.None;
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = new Font("华文隶书", 50.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label8.Location = new Point(0x14c, 0x7d);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x3a, 0x43);
            this.label8.TabIndex = 8;
            this.label8.Text = "8";
            this.label9.Anchor = AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.Font = new Font("华文隶书", 50.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label9.Location = new Point(0x1b2, 0x7d);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x3a, 0x43);
            this.label9.TabIndex = 8;
            this.label9.Text = "9";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.user7);
            base.Controls.Add(this.user2);
            base.Controls.Add(this.user9);
            base.Controls.Add(this.user4);
            base.Controls.Add(this.user8);
            base.Controls.Add(this.user3);
            base.Controls.Add(this.user5);
            base.Controls.Add(this.user6);
            base.Controls.Add(this.user1);
            base.Controls.Add(this.guestUser);
            base.DoubleBuffered = true;
            base.Name = "UserListView";
            base.Size = new Size(0x206, 0xd5);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set before the labels are reparented, so later Enabled changes look for the labels
            // inside the buttons.
            this.isLoad = true;
            // For i from 1 to 9, centres label i in button i using integer division. At the
            // designer sizes this gives (96 - 58) / 2 = 19 and (98 - 67) / 2 = 15. Each label is
            // read from this.Controls before it is reparented out of that collection.
            for (int i = 1; i < 10; i++)
            {
                this.Controls[string.Format("label{0}", i)].Left = (this.Controls[string.Format("user{0}", i)].Width - this.Controls[string.Format("label{0}", i)].Width) / 2;
                this.Controls[string.Format("label{0}", i)].Top = (this.Controls[string.Format("user{0}", i)].Height - this.Controls[string.Format("label{0}", i)].Height) / 2;
                this.Controls[string.Format("label{0}", i)].Parent = this.Controls[string.Format("user{0}", i)];
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Handlers receive this control as the sender; nothing happens when none are attached.
        /// </summary>
        protected virtual void OnSelectUser(SelectUserArgs e)
        {
            if (this.selectUserHandler != null)
            {
                this.selectUserHandler((object) this, e);
            }
        }

        protected virtual void OnUserDoubleClick(SelectUserArgs e)
        {
            if (this.userDoubleClickHandler != null)
            {
                this.userDoubleClickHandler((object) this, e);
            }
        }

        /// <summary>
        /// Builds a new StartState that copies every other field from the current one and changes
        /// only BackColor. If _selectUserCtl is null, as on the first selection, the exception is
        /// swallowed and nothing changes.
        /// </summary>
        private void SetBackColor(Color color)
        {
            try
            {
                this._selectUserCtl.StartState = new PictureBoxState
                {
                    Alpha = this._selectUserCtl.StartState.Alpha,
                    Zoom = this._selectUserCtl.StartState.Zoom,
                    ShadowOffset = this._selectUserCtl.StartState.ShadowOffset,
                    RotationAngle = this._selectUserCtl.StartState.RotationAngle,
                    BackColorGradientRotationAngle = this._selectUserCtl.StartState.BackColorGradientRotationAngle,
                    BackColor = color,
                    BackColor2 = this._selectUserCtl.StartState.BackColor2,
                    ForeColor = this._selectUserCtl.StartState.ForeColor,
                    TextHaloColor = this._selectUserCtl.StartState.TextHaloColor,
                    TextHaloWidth = this._selectUserCtl.StartState.TextHaloWidth,
                    ExtraImageRotationAngle = this._selectUserCtl.StartState.ExtraImageRotationAngle,
                    TextZoom = this._selectUserCtl.StartState.TextZoom,
                    ImageOffset = this._selectUserCtl.StartState.ImageOffset,
                    TextRotationAngle = this._selectUserCtl.StartState.TextRotationAngle,
                    TextOffset = this._selectUserCtl.StartState.TextOffset
                };
            }
            catch
            {
            }
        }

        /// <summary>
        /// Expects an AnimatedPictureButton. A non-null info enables the slot. A null info clears
        /// the text, image and Tag and disables the slot last, which through the EnabledChanged
        /// handler shows its digit label again.
        /// </summary>
        private void SetInfo(Control c, UserInfo info)
        {
            AnimatedPictureButton button = c as AnimatedPictureButton;
            if (info != null)
            {
                button.Enabled = true;
                button.Text = info.UserName;
                button.Image = info.UserImage;
                button.Tag = info.Tag;
            }
            else
            {
                button.Text = "";
                button.Image = null;
                button.Tag = null;
                button.Refresh();
                button.Enabled = false;
            }
        }

        private void user6_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                AnimatedPictureButton button = sender as AnimatedPictureButton;
                if (button != null)
                {
                    // Uses the last character of the button name, so user6 maps to label6; this
                    // works only for the single-digit user buttons.
                    string labelName = string.Format("label{0}", button.Name.Substring(button.Name.Length - 1, 1));
                    if (this.isLoad)
                    {
                        // The digit shows while the slot is disabled (empty) and hides once it
                        // holds a user.
                        button.Controls[labelName].Visible = !button.Enabled;
                    }
                    else
                    {
                        this.Controls[labelName].Visible = !button.Enabled;
                    }
                }
            }
            catch
            {
            }
        }

        public AnimatedPictureButton SelectUserCtl
        {
            get
            {
                return this._selectUserCtl;
            }
            set
            {
                // Fades the old slot's background to transparent, then gives the new slot a
                // translucent light grey (alpha 100).
                this.SetBackColor(Color.FromArgb(0, 240, 240, 240));
                this._selectUserCtl = value;
                this.SetBackColor(Color.FromArgb(100, 240, 240, 240));
            }
        }

        public List<UserInfo> DataSource
        {
            get
            {
                return this._dataSource;
            }
            set
            {
                // A null or empty list is stored but leaves the buttons as they were.
                this._dataSource = value;
                if (value != null)
                {
                    if (value.Count != 0)
                    {
                        // Sorts the caller's list in place by Number, so value[0] has the lowest
                        // Number.
                        value.Sort((u, u1) => u.Number.CompareTo(u1.Number));
                        if (value.Count >= 1)
                        {
                            this.SetInfo(this.guestUser, value[0]);
                        }
                        // Find runs at once, so the lambda sees the current i. The first entry
                        // with Number == i fills the slot; if there is none, the slot is cleared.
                        // Example: Numbers {0, 2, 5} put 0 in the guest slot, fill user2 and
                        // user5, and clear the other seven.
                        for (int i = 1; i < 10; i++)
                        {
                            this.SetInfo(this.Controls[string.Format("user{0}", i)], value.Find(delegate (UserInfo info) {
                                return info.Number == i;
                            }));
                        }
                    }
                }
            }
        }
    }
}
