namespace Fitness.Design.Classic
{
    partial class FormFeedback
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Fitness.IDesign.LayoutImage layoutImage1 = new Fitness.IDesign.LayoutImage();
            Fitness.IDesign.LayoutImage layoutImage2 = new Fitness.IDesign.LayoutImage();
            Fitness.IDesign.LayoutImage layoutImage3 = new Fitness.IDesign.LayoutImage();
            this.SubjectL = new System.Windows.Forms.Label();
            this.SubjectText = new System.Windows.Forms.TextBox();
            this.BodyL = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.MsgL = new System.Windows.Forms.Label();
            this.OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.AddAttachmentBut = new System.Windows.Forms.Button();
            this.AttachmentPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.HtmlEditPanel = new System.Windows.Forms.Panel();
            this.ConfigBut = new System.Windows.Forms.Button();
            this.PsBar = new System.Windows.Forms.ProgressBar();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.TitleBar = new Fitness.Design.ContainerPlugins.TitleBarPluginsContainer();
            this.HtmlEdit = new Fitness.Design.Classic.Controls.HtmlEditor();
            this.SendMail = new Framework.UI.WinForm.Controls.StaticButton();
            this.HtmlEditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SubjectL
            // 
            this.SubjectL.AutoSize = true;
            this.SubjectL.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SubjectL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SubjectL.Location = new System.Drawing.Point(12, 45);
            this.SubjectL.Name = "SubjectL";
            this.SubjectL.Size = new System.Drawing.Size(35, 17);
            this.SubjectL.TabIndex = 5;
            this.SubjectL.Text = "标题:";
            // 
            // SubjectText
            // 
            this.SubjectText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SubjectText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(232)))), ((int)(((byte)(250)))));
            this.SubjectText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SubjectText.Location = new System.Drawing.Point(53, 42);
            this.SubjectText.Name = "SubjectText";
            this.SubjectText.Size = new System.Drawing.Size(391, 23);
            this.SubjectText.TabIndex = 2;
            // 
            // BodyL
            // 
            this.BodyL.AutoSize = true;
            this.BodyL.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BodyL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BodyL.Location = new System.Drawing.Point(12, 73);
            this.BodyL.Name = "BodyL";
            this.BodyL.Size = new System.Drawing.Size(35, 17);
            this.BodyL.TabIndex = 5;
            this.BodyL.Text = "正文:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(12, 378);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "消息:";
            // 
            // MsgL
            // 
            this.MsgL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MsgL.AutoSize = true;
            this.MsgL.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MsgL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MsgL.Location = new System.Drawing.Point(51, 378);
            this.MsgL.Name = "MsgL";
            this.MsgL.Size = new System.Drawing.Size(0, 17);
            this.MsgL.TabIndex = 5;
            // 
            // OpenFile
            // 
            this.OpenFile.RestoreDirectory = true;
            // 
            // AddAttachmentBut
            // 
            this.AddAttachmentBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddAttachmentBut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AddAttachmentBut.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AddAttachmentBut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AddAttachmentBut.Location = new System.Drawing.Point(450, 42);
            this.AddAttachmentBut.Name = "AddAttachmentBut";
            this.AddAttachmentBut.Size = new System.Drawing.Size(87, 21);
            this.AddAttachmentBut.TabIndex = 9;
            this.AddAttachmentBut.Text = "添加附件...";
            this.AddAttachmentBut.UseVisualStyleBackColor = true;
            this.AddAttachmentBut.Click += new System.EventHandler(this.AddAttachments_Click);
            // 
            // AttachmentPanel
            // 
            this.AttachmentPanel.AutoSize = true;
            this.AttachmentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.AttachmentPanel.Location = new System.Drawing.Point(0, 0);
            this.AttachmentPanel.Name = "AttachmentPanel";
            this.AttachmentPanel.Size = new System.Drawing.Size(484, 0);
            this.AttachmentPanel.TabIndex = 7;
            this.AttachmentPanel.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanel1_ControlAdded);
            this.AttachmentPanel.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanel1_ControlRemoved);
            // 
            // HtmlEditPanel
            // 
            this.HtmlEditPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.HtmlEditPanel.Controls.Add(this.HtmlEdit);
            this.HtmlEditPanel.Controls.Add(this.AttachmentPanel);
            this.HtmlEditPanel.Location = new System.Drawing.Point(53, 73);
            this.HtmlEditPanel.Margin = new System.Windows.Forms.Padding(0);
            this.HtmlEditPanel.Name = "HtmlEditPanel";
            this.HtmlEditPanel.Size = new System.Drawing.Size(484, 297);
            this.HtmlEditPanel.TabIndex = 8;
            // 
            // ConfigBut
            // 
            this.ConfigBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfigBut.BackColor = System.Drawing.SystemColors.Control;
            this.ConfigBut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ConfigBut.Location = new System.Drawing.Point(173, 373);
            this.ConfigBut.Name = "ConfigBut";
            this.ConfigBut.Size = new System.Drawing.Size(60, 23);
            this.ConfigBut.TabIndex = 9;
            this.ConfigBut.Text = "设置";
            this.ConfigBut.UseVisualStyleBackColor = false;
            this.ConfigBut.Visible = false;
            this.ConfigBut.Click += new System.EventHandler(this.ConfigBut_Click);
            // 
            // PsBar
            // 
            this.PsBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PsBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PsBar.Location = new System.Drawing.Point(237, 376);
            this.PsBar.Name = "PsBar";
            this.PsBar.Size = new System.Drawing.Size(207, 16);
            this.PsBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.PsBar.TabIndex = 12;
            this.PsBar.Value = 50;
            this.PsBar.Visible = false;
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // TitleBar
            // 
            this.TitleBar.BackgroundImage = global::Fitness.Design.Classic.Properties.Resources.Title;
            this.TitleBar.BackImage = global::Fitness.Design.Classic.Properties.Resources.Title;
            layoutImage1.Image = null;
            layoutImage1.Visible = true;
            this.TitleBar.CenterImage = layoutImage1;
            this.TitleBar.DirectionLayout = Fitness.IDesign.DirectionType.Horizontal;
            this.TitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleBar.DrawContainerBack = false;
            layoutImage2.Image = null;
            layoutImage2.Visible = true;
            this.TitleBar.FarImage = layoutImage2;
            this.TitleBar.HideOther = true;
            this.TitleBar.Location = new System.Drawing.Point(0, 0);
            this.TitleBar.Margin = new System.Windows.Forms.Padding(0);
            this.TitleBar.Name = "TitleBar";
            layoutImage3.Image = null;
            layoutImage3.Visible = true;
            this.TitleBar.NearImage = layoutImage3;
            this.TitleBar.ParentContainer = null;
            this.TitleBar.ParentType = Fitness.IDesign.ParentContainerType.Left;
            this.TitleBar.ShowText = true;
            this.TitleBar.Size = new System.Drawing.Size(552, 33);
            this.TitleBar.TabIndex = 13;
            // 
            // HtmlEdit
            // 
            this.HtmlEdit.BodyHtml = null;
            this.HtmlEdit.BodyText = null;
            this.HtmlEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HtmlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HtmlEdit.DocumentText = "<html><head><style type=\'text/css\'>p { margin: 3px; }</style></head><body></body>" +
                "</html>";
            this.HtmlEdit.EditorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.HtmlEdit.EditorForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.HtmlEdit.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HtmlEdit.FontName = null;
            this.HtmlEdit.FontSize = Fitness.Design.Classic.Controls.Editor.FontSize.Seven;
            this.HtmlEdit.Location = new System.Drawing.Point(0, 0);
            this.HtmlEdit.Margin = new System.Windows.Forms.Padding(0);
            this.HtmlEdit.Name = "HtmlEdit";
            this.HtmlEdit.Readonly = false;
            this.HtmlEdit.Size = new System.Drawing.Size(484, 297);
            this.HtmlEdit.TabIndex = 0;
            this.HtmlEdit.TitleImage = null;
            this.HtmlEdit.ToolBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(153)))), ((int)(((byte)(233)))));
            this.HtmlEdit.LocationChanged += new System.EventHandler(this.HtmlEdit_LocationChanged);
            // 
            // SendMail
            // 
            this.SendMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SendMail.BackColor = System.Drawing.Color.Transparent;
            this.SendMail.DisableImage = global::Fitness.Design.Classic.Properties.Resources.SendDisable;
            this.SendMail.DownImage = global::Fitness.Design.Classic.Properties.Resources.SendDefault;
            this.SendMail.DrawFrontImage = false;
            this.SendMail.FrontImage = null;
            this.SendMail.HoverImage = global::Fitness.Design.Classic.Properties.Resources.SendHover;
            this.SendMail.Image = global::Fitness.Design.Classic.Properties.Resources.SendDefault;
            this.SendMail.Location = new System.Drawing.Point(451, 371);
            this.SendMail.Name = "SendMail";
            this.SendMail.Size = new System.Drawing.Size(84, 33);
            this.SendMail.TabIndex = 52;
            this.SendMail.Tag = "";
            this.SendMail.Click += new System.EventHandler(this.SendMail_Click);
            // 
            // FormFeedback
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(153)))), ((int)(((byte)(233)))));
            this.ClientSize = new System.Drawing.Size(552, 404);
            this.Controls.Add(this.TitleBar);
            this.Controls.Add(this.PsBar);
            this.Controls.Add(this.ConfigBut);
            this.Controls.Add(this.HtmlEditPanel);
            this.Controls.Add(this.AddAttachmentBut);
            this.Controls.Add(this.SubjectText);
            this.Controls.Add(this.BodyL);
            this.Controls.Add(this.SubjectL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SendMail);
            this.Controls.Add(this.MsgL);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(1366, 728);
            this.MinimizeBox = false;
            this.Name = "FormFeedback";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户信息反馈";
            this.SizeChanged += new System.EventHandler(this.SMTPMail_SizeChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Feedback_KeyPress);
            this.HtmlEditPanel.ResumeLayout(false);
            this.HtmlEditPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label SubjectL;
        private System.Windows.Forms.TextBox SubjectText;
        private System.Windows.Forms.Label BodyL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label MsgL;
        private System.Windows.Forms.OpenFileDialog OpenFile;
        private Controls.HtmlEditor HtmlEdit;
        private System.Windows.Forms.Button AddAttachmentBut;
        private System.Windows.Forms.FlowLayoutPanel AttachmentPanel;
        private System.Windows.Forms.Panel HtmlEditPanel;
        private System.Windows.Forms.Button ConfigBut;
        private System.Windows.Forms.ProgressBar PsBar;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Panel panel1;
        private Design.ContainerPlugins.TitleBarPluginsContainer TitleBar;
        private Framework.UI.WinForm.Controls.StaticButton SendMail;


    }
}
