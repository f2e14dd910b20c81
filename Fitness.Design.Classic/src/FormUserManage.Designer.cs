namespace Fitness.Design.Classic
{
    partial class FormUserManage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ListBarControl.ImageObj imageObj3 = new ListBarControl.ImageObj();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserManage));
            ListBarControl.ListBarItem listBarItem1 = new ListBarControl.ListBarItem();
            ListBarControl.ImageObj imageObj4 = new ListBarControl.ImageObj();
            ListBarControl.TextObj textObj1 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj2 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj3 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj4 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj5 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj6 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj7 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj8 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj9 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj10 = new ListBarControl.TextObj();
            Fitness.IDesign.LayoutImage layoutImage1 = new Fitness.IDesign.LayoutImage();
            Fitness.IDesign.LayoutImage layoutImage2 = new Fitness.IDesign.LayoutImage();
            Fitness.IDesign.LayoutImage layoutImage3 = new Fitness.IDesign.LayoutImage();
            this.listBar1 = new ListBarControl.ListBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnClose = new Framework.UI.WinForm.Controls.StaticButton();
            this.btnDelete = new Framework.UI.WinForm.Controls.StaticButton();
            this.btnModify = new Framework.UI.WinForm.Controls.StaticButton();
            this.TitleBar = new Fitness.Design.ContainerPlugins.TitleBarPluginsContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearch = new Framework.UI.WinForm.Controls.PromptedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.listBar1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBar1
            // 
            this.listBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBar1.AutoScroll = true;
            this.listBar1.AutoScrollMinSize = new System.Drawing.Size(0, 82);
            this.listBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(153)))), ((int)(((byte)(233)))));
            this.listBar1.BorderColor = System.Drawing.Color.Empty;
            this.listBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBar1.DataSource = null;
            imageObj3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            imageObj3.BorderWidth = 1F;
            imageObj3.DataType = ListBarControl.DataType.Image;
            imageObj3.FieldFormat = "{0}";
            imageObj3.FieldName = "Img";
            imageObj3.Height = 70;
            imageObj3.Image = ((System.Drawing.Image)(resources.GetObject("imageObj3.Image")));
            imageObj3.Key = new System.Guid("da0ebe2a-b74f-4f45-9474-ef257efe7eec");
            imageObj3.Left = 5;
            imageObj3.Location = new System.Drawing.Point(5, 5);
            imageObj3.Name = "HeadCol";
            imageObj3.ObjType = ListBarControl.ObjType.Image;
            imageObj4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            imageObj4.BorderWidth = 1F;
            imageObj4.DataType = ListBarControl.DataType.Image;
            imageObj4.FieldFormat = "{0}";
            imageObj4.FieldName = "Img";
            imageObj4.Height = 70;
            imageObj4.Image = ((System.Drawing.Image)(resources.GetObject("imageObj4.Image")));
            imageObj4.Key = new System.Guid("da0ebe2a-b74f-4f45-9474-ef257efe7eec");
            imageObj4.Left = 5;
            imageObj4.Location = new System.Drawing.Point(5, 5);
            imageObj4.Name = "HeadCol";
            imageObj4.ObjType = ListBarControl.ObjType.Image;
            imageObj4.Parent = listBarItem1;
            imageObj4.Size = new System.Drawing.Size(50, 70);
            imageObj4.SizeMode = ListBarControl.Layout.Normal;
            imageObj4.Top = 5;
            imageObj4.Width = 50;
            textObj1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj1.BorderWidth = 1F;
            textObj1.FieldFormat = "编  号:{0}";
            textObj1.FieldName = "Number";
            textObj1.Font = new System.Drawing.Font("宋体", 9F);
            textObj1.Height = 16;
            textObj1.Key = new System.Guid("5ecd02ca-f4b6-4901-9481-a54028b0061d");
            textObj1.Left = 90;
            textObj1.Location = new System.Drawing.Point(90, 10);
            textObj1.Name = "NumberCol";
            textObj1.Parent = listBarItem1;
            textObj1.Size = new System.Drawing.Size(45, 16);
            textObj1.Text = "编  号";
            textObj1.Top = 10;
            textObj1.Width = 45;
            textObj2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj2.BorderWidth = 1F;
            textObj2.FieldFormat = "用户名:{0}";
            textObj2.FieldName = "name";
            textObj2.Font = new System.Drawing.Font("宋体", 9F);
            textObj2.Height = 16;
            textObj2.Key = new System.Guid("a444db4f-e80f-4fb1-abb4-3850f7ed409d");
            textObj2.Left = 180;
            textObj2.Location = new System.Drawing.Point(180, 10);
            textObj2.Name = "UserNameCol";
            textObj2.Parent = listBarItem1;
            textObj2.Size = new System.Drawing.Size(45, 16);
            textObj2.Text = "用户名";
            textObj2.Top = 10;
            textObj2.Width = 45;
            textObj3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj3.BorderWidth = 1F;
            textObj3.FieldFormat = "性  别:{0}";
            textObj3.FieldName = "gender";
            textObj3.Font = new System.Drawing.Font("宋体", 9F);
            textObj3.Height = 16;
            textObj3.Key = new System.Guid("fa160791-d618-482b-85aa-28f4c46d2639");
            textObj3.Left = 90;
            textObj3.Location = new System.Drawing.Point(90, 30);
            textObj3.Name = "GenderCol";
            textObj3.Parent = listBarItem1;
            textObj3.Size = new System.Drawing.Size(45, 16);
            textObj3.Text = "性  别";
            textObj3.Top = 30;
            textObj3.Width = 45;
            textObj4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj4.BorderWidth = 1F;
            textObj4.FieldFormat = "年  龄:{0}";
            textObj4.FieldName = "age";
            textObj4.Font = new System.Drawing.Font("宋体", 9F);
            textObj4.Height = 16;
            textObj4.Key = new System.Guid("b663eee3-293f-49bc-8bb7-342f64cadb0e");
            textObj4.Left = 180;
            textObj4.Location = new System.Drawing.Point(180, 30);
            textObj4.Name = "AgeCol";
            textObj4.Parent = listBarItem1;
            textObj4.Size = new System.Drawing.Size(45, 16);
            textObj4.Text = "年  龄";
            textObj4.Top = 30;
            textObj4.Width = 45;
            textObj5.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            textObj5.AutoSize = false;
            textObj5.BorderWidth = 1F;
            textObj5.FieldFormat = "签  名:{0}";
            textObj5.FieldName = "memo";
            textObj5.Font = new System.Drawing.Font("宋体", 9F);
            textObj5.Height = 30;
            textObj5.Key = new System.Guid("73100418-2c7e-4f16-a0d9-b8c6f0095f93");
            textObj5.Left = 93;
            textObj5.Location = new System.Drawing.Point(93, 45);
            textObj5.Name = "MemoCol";
            textObj5.Parent = listBarItem1;
            textObj5.Size = new System.Drawing.Size(916, 30);
            textObj5.Text = "签  名";
            textObj5.Top = 45;
            textObj5.Width = 916;
            listBarItem1.Cells.Add(imageObj4);
            listBarItem1.Cells.Add(textObj1);
            listBarItem1.Cells.Add(textObj2);
            listBarItem1.Cells.Add(textObj3);
            listBarItem1.Cells.Add(textObj4);
            listBarItem1.Cells.Add(textObj5);
            listBarItem1.Data = null;
            listBarItem1.IsOneColor = true;
            listBarItem1.Name = "ListBarItem";
            listBarItem1.Parent = this.listBar1;
            listBarItem1.Tag = null;
            imageObj3.Parent = listBarItem1;
            imageObj3.Size = new System.Drawing.Size(50, 70);
            imageObj3.SizeMode = ListBarControl.Layout.Normal;
            imageObj3.Top = 5;
            imageObj3.Width = 50;
            textObj6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj6.BorderWidth = 1F;
            textObj6.FieldFormat = "编  号:{0}";
            textObj6.FieldName = "Number";
            textObj6.Font = new System.Drawing.Font("宋体", 9F);
            textObj6.Height = 16;
            textObj6.Key = new System.Guid("5ecd02ca-f4b6-4901-9481-a54028b0061d");
            textObj6.Left = 90;
            textObj6.Location = new System.Drawing.Point(90, 10);
            textObj6.Name = "NumberCol";
            textObj6.Parent = listBarItem1;
            textObj6.Size = new System.Drawing.Size(45, 16);
            textObj6.Text = "编  号";
            textObj6.Top = 10;
            textObj6.Width = 45;
            textObj7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj7.BorderWidth = 1F;
            textObj7.FieldFormat = "用户名:{0}";
            textObj7.FieldName = "name";
            textObj7.Font = new System.Drawing.Font("宋体", 9F);
            textObj7.Height = 16;
            textObj7.Key = new System.Guid("a444db4f-e80f-4fb1-abb4-3850f7ed409d");
            textObj7.Left = 180;
            textObj7.Location = new System.Drawing.Point(180, 10);
            textObj7.Name = "UserNameCol";
            textObj7.Parent = listBarItem1;
            textObj7.Size = new System.Drawing.Size(45, 16);
            textObj7.Text = "用户名";
            textObj7.Top = 10;
            textObj7.Width = 45;
            textObj8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj8.BorderWidth = 1F;
            textObj8.FieldFormat = "性  别:{0}";
            textObj8.FieldName = "gender";
            textObj8.Font = new System.Drawing.Font("宋体", 9F);
            textObj8.Height = 16;
            textObj8.Key = new System.Guid("fa160791-d618-482b-85aa-28f4c46d2639");
            textObj8.Left = 90;
            textObj8.Location = new System.Drawing.Point(90, 30);
            textObj8.Name = "GenderCol";
            textObj8.Parent = listBarItem1;
            textObj8.Size = new System.Drawing.Size(45, 16);
            textObj8.Text = "性  别";
            textObj8.Top = 30;
            textObj8.Width = 45;
            textObj9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj9.BorderWidth = 1F;
            textObj9.FieldFormat = "年  龄:{0}";
            textObj9.FieldName = "age";
            textObj9.Font = new System.Drawing.Font("宋体", 9F);
            textObj9.Height = 16;
            textObj9.Key = new System.Guid("b663eee3-293f-49bc-8bb7-342f64cadb0e");
            textObj9.Left = 180;
            textObj9.Location = new System.Drawing.Point(180, 30);
            textObj9.Name = "AgeCol";
            textObj9.Parent = listBarItem1;
            textObj9.Size = new System.Drawing.Size(45, 16);
            textObj9.Text = "年  龄";
            textObj9.Top = 30;
            textObj9.Width = 45;
            textObj10.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            textObj10.AutoSize = false;
            textObj10.BorderWidth = 1F;
            textObj10.FieldFormat = "签  名:{0}";
            textObj10.FieldName = "memo";
            textObj10.Font = new System.Drawing.Font("宋体", 9F);
            textObj10.Height = 30;
            textObj10.Key = new System.Guid("73100418-2c7e-4f16-a0d9-b8c6f0095f93");
            textObj10.Left = 93;
            textObj10.Location = new System.Drawing.Point(93, 45);
            textObj10.Name = "MemoCol";
            textObj10.Parent = listBarItem1;
            textObj10.Size = new System.Drawing.Size(400, 30);
            textObj10.Text = "签  名";
            textObj10.Top = 45;
            textObj10.Width = 400;
            this.listBar1.FieldItems.Add(imageObj3);
            this.listBar1.FieldItems.Add(textObj6);
            this.listBar1.FieldItems.Add(textObj7);
            this.listBar1.FieldItems.Add(textObj8);
            this.listBar1.FieldItems.Add(textObj9);
            this.listBar1.FieldItems.Add(textObj10);
            this.listBar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBar1.ItemHeight = 80;
            this.listBar1.ItemHoverDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            this.listBar1.ItemHoverLight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            this.listBar1.ItemNormalOneDark = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(207)))));
            this.listBar1.ItemNormalOneLight = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(207)))));
            this.listBar1.ItemNormalTwoDark = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(240)))), ((int)(((byte)(200)))));
            this.listBar1.ItemNormalTwoLight = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(240)))), ((int)(((byte)(200)))));
            this.listBar1.Items.Add(listBarItem1);
            this.listBar1.ItemSelectedDark = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            this.listBar1.ItemSelectedLight = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            this.listBar1.Location = new System.Drawing.Point(6, 22);
            this.listBar1.Name = "listBar1";
            this.listBar1.Padding = new System.Windows.Forms.Padding(1);
            this.listBar1.SelectedIndex = -1;
            this.listBar1.SelectedItem = null;
            this.listBar1.ShowSelectedItem = true;
            this.listBar1.Size = new System.Drawing.Size(518, 388);
            this.listBar1.TabIndex = 0;
            this.listBar1.Text = "listBar1";
            this.listBar1.ItemClick += new ListBarControl.ItemClickEventHandler(this.listBar1_ItemClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listBar1);
            this.groupBox2.Location = new System.Drawing.Point(12, 43);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(530, 416);
            this.groupBox2.TabIndex = 59;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "用户列表";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DisableImage = global::Fitness.Design.Classic.Properties.Resources.CloseDisable;
            this.btnClose.DownImage = global::Fitness.Design.Classic.Properties.Resources.CloseDefault;
            this.btnClose.DrawFrontImage = false;
            this.btnClose.FrontImage = null;
            this.btnClose.HoverImage = global::Fitness.Design.Classic.Properties.Resources.CloseHover;
            this.btnClose.Image = global::Fitness.Design.Classic.Properties.Resources.CloseDefault;
            this.btnClose.Location = new System.Drawing.Point(456, 465);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 33);
            this.btnClose.TabIndex = 58;
            this.btnClose.Tag = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.DisableImage = global::Fitness.Design.Classic.Properties.Resources.DeleteDisable;
            this.btnDelete.DownImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.DownImage")));
            this.btnDelete.DrawFrontImage = false;
            this.btnDelete.FrontImage = null;
            this.btnDelete.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.HoverImage")));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(372, 465);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(84, 33);
            this.btnDelete.TabIndex = 54;
            this.btnDelete.Tag = "";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnModify
            // 
            this.btnModify.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModify.BackColor = System.Drawing.Color.Transparent;
            this.btnModify.DisableImage = global::Fitness.Design.Classic.Properties.Resources.ModifyDisable;
            this.btnModify.DownImage = ((System.Drawing.Image)(resources.GetObject("btnModify.DownImage")));
            this.btnModify.DrawFrontImage = false;
            this.btnModify.FrontImage = null;
            this.btnModify.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnModify.HoverImage")));
            this.btnModify.Image = ((System.Drawing.Image)(resources.GetObject("btnModify.Image")));
            this.btnModify.Location = new System.Drawing.Point(288, 465);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(84, 33);
            this.btnModify.TabIndex = 56;
            this.btnModify.Tag = "";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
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
            this.TitleBar.ParentType = Fitness.IDesign.ParentContainerType.Form;
            this.TitleBar.ShowMaxButton = false;
            this.TitleBar.ShowMinButton = false;
            this.TitleBar.ShowText = true;
            this.TitleBar.Size = new System.Drawing.Size(550, 33);
            this.TitleBar.TabIndex = 52;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(19, 471);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 20);
            this.label1.TabIndex = 60;
            this.label1.Text = "查找";
            // 
            // txtSearch
            // 
            this.txtSearch.AcceptsReturn = true;
            this.txtSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(232)))), ((int)(((byte)(250)))));
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.FocusSelect = true;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearch.Location = new System.Drawing.Point(57, 470);
            this.txtSearch.MaxLength = 10;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.PromptFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearch.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtSearch.PromptText = "请输入用户编号或用户名";
            this.txtSearch.Size = new System.Drawing.Size(226, 23);
            this.txtSearch.TabIndex = 61;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // FormUserManage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(153)))), ((int)(((byte)(233)))));
            this.ClientSize = new System.Drawing.Size(550, 500);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.TitleBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1440, 866);
            this.MinimizeBox = false;
            this.Name = "FormUserManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户管理";
            this.Load += new System.EventHandler(this.FormUserManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listBar1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Fitness.Design.ContainerPlugins.TitleBarPluginsContainer TitleBar;
        private Framework.UI.WinForm.Controls.StaticButton btnModify;
        private Framework.UI.WinForm.Controls.StaticButton btnDelete;
        private Framework.UI.WinForm.Controls.StaticButton btnClose;
        private System.Windows.Forms.GroupBox groupBox2;
        private ListBarControl.ListBar listBar1;
        private System.Windows.Forms.Label label1;
        private Framework.UI.WinForm.Controls.PromptedTextBox txtSearch;
    }
}
