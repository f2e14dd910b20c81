namespace Fitness.Design.Classic.PluginsPanel
{
    partial class MeasurePanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Framework.UI.WinForm.Controls.Margin margin1 = new Framework.UI.WinForm.Controls.Margin();
            Framework.UI.WinForm.Controls.Margin margin2 = new Framework.UI.WinForm.Controls.Margin();
            Framework.UI.WinForm.Controls.Margin margin3 = new Framework.UI.WinForm.Controls.Margin();
            this.rightChart = new ZedGraph.ZedGraphControl();
            this.leftChart = new ZedGraph.ZedGraphControl();
            this.CurrentUser = new System.Windows.Forms.Label();
            this.lblMemo = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rightL = new System.Windows.Forms.Label();
            this.leftL = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.UserFace = new System.Windows.Forms.PictureBox();
            this.DiaryButton = new Framework.UI.WinForm.Controls.DynamicButton();
            this.PanlButton = new Framework.UI.WinForm.Controls.DynamicButton();
            this.MeasureButton = new Framework.UI.WinForm.Controls.DynamicButton();
            this.faceBorderPic = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faceBorderPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rightChart
            // 
            this.rightChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightChart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rightChart.IsEnableHEdit = true;
            this.rightChart.IsEnableHZoom = false;
            this.rightChart.IsEnableVEdit = true;
            this.rightChart.IsEnableVZoom = false;
            this.rightChart.IsEnableWheelZoom = false;
            this.rightChart.IsShowContextMenu = false;
            this.rightChart.IsShowCopyMessage = false;
            this.rightChart.LinkModifierKeys = System.Windows.Forms.Keys.None;
            this.rightChart.Location = new System.Drawing.Point(291, 3);
            this.rightChart.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.rightChart.Name = "rightChart";
            this.rightChart.ScrollGrace = 0D;
            this.rightChart.ScrollMaxX = 0D;
            this.rightChart.ScrollMaxY = 0D;
            this.rightChart.ScrollMaxY2 = 0D;
            this.rightChart.ScrollMinX = 0D;
            this.rightChart.ScrollMinY = 0D;
            this.rightChart.ScrollMinY2 = 0D;
            this.rightChart.SelectModifierKeys = System.Windows.Forms.Keys.None;
            this.rightChart.Size = new System.Drawing.Size(288, 139);
            this.rightChart.TabIndex = 3;
            this.rightChart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.leftChart_MouseClick);
            // 
            // leftChart
            // 
            this.leftChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftChart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.leftChart.IsEnableHEdit = true;
            this.leftChart.IsEnableHZoom = false;
            this.leftChart.IsEnableVEdit = true;
            this.leftChart.IsEnableVZoom = false;
            this.leftChart.IsEnableWheelZoom = false;
            this.leftChart.IsShowContextMenu = false;
            this.leftChart.IsShowCopyMessage = false;
            this.leftChart.LinkModifierKeys = System.Windows.Forms.Keys.None;
            this.leftChart.Location = new System.Drawing.Point(3, 3);
            this.leftChart.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.leftChart.Name = "leftChart";
            this.leftChart.ScrollGrace = 0D;
            this.leftChart.ScrollMaxX = 0D;
            this.leftChart.ScrollMaxY = 0D;
            this.leftChart.ScrollMaxY2 = 0D;
            this.leftChart.ScrollMinX = 0D;
            this.leftChart.ScrollMinY = 0D;
            this.leftChart.ScrollMinY2 = 0D;
            this.leftChart.SelectModifierKeys = System.Windows.Forms.Keys.None;
            this.leftChart.Size = new System.Drawing.Size(288, 139);
            this.leftChart.TabIndex = 3;
            this.leftChart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.leftChart_MouseClick);
            // 
            // CurrentUser
            // 
            this.CurrentUser.AutoSize = true;
            this.CurrentUser.BackColor = System.Drawing.Color.Transparent;
            this.CurrentUser.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CurrentUser.Location = new System.Drawing.Point(117, 37);
            this.CurrentUser.Name = "CurrentUser";
            this.CurrentUser.Size = new System.Drawing.Size(50, 26);
            this.CurrentUser.TabIndex = 8;
            this.CurrentUser.Text = "访客";
            this.CurrentUser.UseMnemonic = false;
            // 
            // lblMemo
            // 
            this.lblMemo.BackColor = System.Drawing.Color.Transparent;
            this.lblMemo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblMemo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.lblMemo.Location = new System.Drawing.Point(117, 69);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(374, 36);
            this.lblMemo.TabIndex = 9;
            this.lblMemo.Text = "个性签名以该用户身份使用软件时不会记录相关的测量结果，并且软件的功能会受到一定限制。";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.leftChart, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rightL, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.leftL, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rightChart, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(23, 290);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(582, 165);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // rightL
            // 
            this.rightL.BackColor = System.Drawing.Color.Transparent;
            this.rightL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rightL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.rightL.Location = new System.Drawing.Point(294, 145);
            this.rightL.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.rightL.Name = "rightL";
            this.rightL.Size = new System.Drawing.Size(285, 17);
            this.rightL.TabIndex = 4;
            this.rightL.Text = "脂肪率趋势";
            this.rightL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // leftL
            // 
            this.leftL.BackColor = System.Drawing.Color.Transparent;
            this.leftL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.leftL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.leftL.Location = new System.Drawing.Point(3, 145);
            this.leftL.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.leftL.Name = "leftL";
            this.leftL.Size = new System.Drawing.Size(285, 17);
            this.leftL.TabIndex = 5;
            this.leftL.Text = "体重趋势";
            this.leftL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // UserFace
            // 
            this.UserFace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UserFace.Location = new System.Drawing.Point(26, 27);
            this.UserFace.Margin = new System.Windows.Forms.Padding(0);
            this.UserFace.Name = "UserFace";
            this.UserFace.Size = new System.Drawing.Size(66, 66);
            this.UserFace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.UserFace.TabIndex = 6;
            this.UserFace.TabStop = false;
            this.toolTip1.SetToolTip(this.UserFace, "点击这里修改用户信息");
            this.UserFace.Click += new System.EventHandler(this.UserFaceClick);
            // 
            // DiaryButton
            // 
            this.DiaryButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DiaryButton.AnimationsSpeed = 40;
            this.DiaryButton.AutoAnimations = false;
            this.DiaryButton.BackColor = System.Drawing.Color.Transparent;
            this.DiaryButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DiaryButton.DisableImage = global::Fitness.Design.Classic.Properties.Resources.DiaryDisable;
            this.DiaryButton.DownImage = global::Fitness.Design.Classic.Properties.Resources.DiaryDefault;
            this.DiaryButton.HoverImage = global::Fitness.Design.Classic.Properties.Resources.DiaryHover;
            this.DiaryButton.Image = global::Fitness.Design.Classic.Properties.Resources.DiaryDefault;
            this.DiaryButton.InitSize = 12;
            this.DiaryButton.Location = new System.Drawing.Point(468, 119);
            margin1.AllMargin = 0;
            margin1.BottomMargin = 0;
            margin1.LeftMargin = 0;
            margin1.RightMargin = 0;
            margin1.TopMargin = 0;
            this.DiaryButton.margin = margin1;
            this.DiaryButton.Name = "DiaryButton";
            this.DiaryButton.SelectedOffsetValue = 3;
            this.DiaryButton.Size = new System.Drawing.Size(120, 120);
            this.DiaryButton.TabIndex = 13;
            this.DiaryButton.Text = null;
            this.toolTip1.SetToolTip(this.DiaryButton, "心情日记");
            this.DiaryButton.Click += new System.EventHandler(this.dynamicButton3_Click);
            // 
            // PanlButton
            // 
            this.PanlButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PanlButton.AnimationsSpeed = 40;
            this.PanlButton.AutoAnimations = false;
            this.PanlButton.BackColor = System.Drawing.Color.Transparent;
            this.PanlButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PanlButton.DisableImage = global::Fitness.Design.Classic.Properties.Resources.PlanDisable;
            this.PanlButton.DownImage = global::Fitness.Design.Classic.Properties.Resources.PlanDefault;
            this.PanlButton.HoverImage = global::Fitness.Design.Classic.Properties.Resources.PlanHover;
            this.PanlButton.Image = global::Fitness.Design.Classic.Properties.Resources.PlanDefault;
            this.PanlButton.InitSize = 12;
            this.PanlButton.Location = new System.Drawing.Point(57, 119);
            margin2.AllMargin = 0;
            margin2.BottomMargin = 0;
            margin2.LeftMargin = 0;
            margin2.RightMargin = 0;
            margin2.TopMargin = 0;
            this.PanlButton.margin = margin2;
            this.PanlButton.Name = "PanlButton";
            this.PanlButton.SelectedOffsetValue = 3;
            this.PanlButton.Size = new System.Drawing.Size(120, 120);
            this.PanlButton.TabIndex = 13;
            this.PanlButton.Text = null;
            this.toolTip1.SetToolTip(this.PanlButton, "健康计划");
            this.PanlButton.Click += new System.EventHandler(this.dynamicButton2_Click);
            // 
            // MeasureButton
            // 
            this.MeasureButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MeasureButton.AnimationsSpeed = 45;
            this.MeasureButton.AutoAnimations = true;
            this.MeasureButton.BackColor = System.Drawing.Color.Transparent;
            this.MeasureButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MeasureButton.DisableImage = global::Fitness.Design.Classic.Properties.Resources.MeasureDisable;
            this.MeasureButton.DownImage = global::Fitness.Design.Classic.Properties.Resources.MeasureDefault;
            this.MeasureButton.HoverImage = global::Fitness.Design.Classic.Properties.Resources.MeasureHover;
            this.MeasureButton.Image = global::Fitness.Design.Classic.Properties.Resources.MeasureDefault;
            this.MeasureButton.InitSize = 12;
            this.MeasureButton.Location = new System.Drawing.Point(242, 98);
            margin3.AllMargin = 0;
            margin3.BottomMargin = 0;
            margin3.LeftMargin = 0;
            margin3.RightMargin = 0;
            margin3.TopMargin = 0;
            this.MeasureButton.margin = margin3;
            this.MeasureButton.Name = "MeasureButton";
            this.MeasureButton.SelectedOffsetValue = 3;
            this.MeasureButton.Size = new System.Drawing.Size(158, 158);
            this.MeasureButton.TabIndex = 13;
            this.MeasureButton.Text = null;
            this.toolTip1.SetToolTip(this.MeasureButton, "开始测量");
            this.MeasureButton.Click += new System.EventHandler(this.dynamicButton1_Click);
            // 
            // faceBorderPic
            // 
            this.faceBorderPic.BackColor = System.Drawing.Color.Transparent;
            this.faceBorderPic.Image = global::Fitness.Design.Classic.Properties.Resources.FaceBorder;
            this.faceBorderPic.Location = new System.Drawing.Point(9, 10);
            this.faceBorderPic.Margin = new System.Windows.Forms.Padding(5);
            this.faceBorderPic.Name = "faceBorderPic";
            this.faceBorderPic.Size = new System.Drawing.Size(100, 100);
            this.faceBorderPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.faceBorderPic.TabIndex = 12;
            this.faceBorderPic.TabStop = false;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.label5.Location = new System.Drawing.Point(497, 249);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 14;
            this.label5.Text = "心情日记";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.label4.Location = new System.Drawing.Point(289, 249);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 14;
            this.label4.Text = "开始测量";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.label3.Location = new System.Drawing.Point(86, 249);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 14;
            this.label3.Text = "健康计划";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Fitness.Design.Classic.Properties.Resources.Arrow;
            this.pictureBox1.Location = new System.Drawing.Point(180, 160);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 37);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::Fitness.Design.Classic.Properties.Resources.Arrow;
            this.pictureBox2.Location = new System.Drawing.Point(425, 160);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 37);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.label6.Location = new System.Drawing.Point(122, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 17);
            this.label6.TabIndex = 15;
            this.label6.Text = "编号:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.label7.Location = new System.Drawing.Point(156, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 17);
            this.label7.TabIndex = 16;
            this.label7.Text = "0";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Location = new System.Drawing.Point(117, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(374, 36);
            this.panel1.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label9.Location = new System.Drawing.Point(111, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 17);
            this.label9.TabIndex = 1;
            this.label9.Text = "体验全部功能请点击这里注册用户。";
            this.label9.Click += new System.EventHandler(this.label9_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.label8.Location = new System.Drawing.Point(3, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(356, 37);
            this.label8.TabIndex = 0;
            this.label8.Text = "以该用户身份使用软件时不会记录相关的测量结果，并且软件的功能会受到一定限制。";
            // 
            // Menu
            // 
            this.Menu.Name = "Menu";
            this.Menu.Size = new System.Drawing.Size(61, 4);
            // 
            // MeasurePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.UserFace);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.DiaryButton);
            this.Controls.Add(this.PanlButton);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.faceBorderPic);
            this.Controls.Add(this.CurrentUser);
            this.Controls.Add(this.MeasureButton);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MeasurePanel";
            this.Size = new System.Drawing.Size(628, 470);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UserFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faceBorderPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZedGraph.ZedGraphControl rightChart;
        private ZedGraph.ZedGraphControl leftChart;
        private System.Windows.Forms.PictureBox UserFace;
        private System.Windows.Forms.Label CurrentUser;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label rightL;
        private System.Windows.Forms.Label leftL;
        private System.Windows.Forms.PictureBox faceBorderPic;
        private System.Windows.Forms.ToolTip toolTip1;
        private Framework.UI.WinForm.Controls.DynamicButton MeasureButton;
        private Framework.UI.WinForm.Controls.DynamicButton PanlButton;
        private Framework.UI.WinForm.Controls.DynamicButton DiaryButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ContextMenuStrip Menu;
    }
}
