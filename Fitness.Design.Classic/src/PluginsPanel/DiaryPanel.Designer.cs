namespace Fitness.Design.Classic.PluginsPanel
{
    partial class DiaryPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ListBarControl.TextObj textObj1 = new ListBarControl.TextObj();
            ListBarControl.ListBarItem listBarItem1 = new ListBarControl.ListBarItem();
            ListBarControl.TextObj textObj2 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj3 = new ListBarControl.TextObj();
            ListBarControl.ImageObj imageObj1 = new ListBarControl.ImageObj();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiaryPanel));
            ListBarControl.ImageObj imageObj2 = new ListBarControl.ImageObj();
            ListBarControl.TextObj textObj4 = new ListBarControl.TextObj();
            ListBarControl.ImageObj imageObj3 = new ListBarControl.ImageObj();
            ListBarControl.TextObj textObj5 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj6 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj7 = new ListBarControl.TextObj();
            ListBarControl.ButtonObj buttonObj1 = new ListBarControl.ButtonObj();
            ListBarControl.ImageObj imageObj4 = new ListBarControl.ImageObj();
            ListBarControl.ButtonObj buttonObj2 = new ListBarControl.ButtonObj();
            ListBarControl.TextObj textObj8 = new ListBarControl.TextObj();
            ListBarControl.ImageObj imageObj5 = new ListBarControl.ImageObj();
            ListBarControl.ImageObj imageObj6 = new ListBarControl.ImageObj();
            ListBarControl.TextObj textObj9 = new ListBarControl.TextObj();
            ListBarControl.ImageObj imageObj7 = new ListBarControl.ImageObj();
            ListBarControl.TextObj textObj10 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj11 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj12 = new ListBarControl.TextObj();
            ListBarControl.ButtonObj buttonObj3 = new ListBarControl.ButtonObj();
            ListBarControl.ImageObj imageObj8 = new ListBarControl.ImageObj();
            ListBarControl.ButtonObj buttonObj4 = new ListBarControl.ButtonObj();
            this.listBar1 = new ListBarControl.ListBar();
            this.lblDescription = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DateLabel = new System.Windows.Forms.Label();
            this.WeekLable = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.AddItem = new Framework.UI.WinForm.Controls.StaticButton();
            this.editBtn = new Framework.UI.WinForm.Controls.StaticButton();
            this.returnButton = new Framework.UI.WinForm.Controls.StaticButton();
            this.btnSave = new Framework.UI.WinForm.Controls.StaticButton();
            this.cancelBtn = new Framework.UI.WinForm.Controls.StaticButton();
            this.FacePic = new System.Windows.Forms.PictureBox();
            this.txtMoodEdit = new Framework.UI.WinForm.Controls.PromptedTextBox();
            this.txtDetail = new Fitness.Design.Classic.Controls.RTFEditor();
            this.txtMoodView = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.QuoteBtn = new Framework.UI.WinForm.Controls.StaticButton();
            this.picTo = new System.Windows.Forms.PictureBox();
            this.picFrom = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.listBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FacePic)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFrom)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBar1
            // 
            this.listBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBar1.AutoScroll = true;
            this.listBar1.AutoScrollMinSize = new System.Drawing.Size(0, 47);
            this.listBar1.BackColor = System.Drawing.SystemColors.Desktop;
            this.listBar1.BorderColor = System.Drawing.Color.Empty;
            this.listBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBar1.DataSource = null;
            textObj1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj1.BorderWidth = 1F;
            textObj1.FieldFormat = "yyyy年MM月dd日";
            textObj1.FieldName = "createdate";
            textObj1.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj1.Height = 16;
            textObj1.Key = new System.Guid("b5b1c765-de46-4395-ae35-ba18fdb23ea2");
            textObj1.Left = 8;
            textObj1.Location = new System.Drawing.Point(8, 4);
            textObj1.Name = "dateLabel";
            textObj2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj2.BorderWidth = 1F;
            textObj2.FieldFormat = "yyyy年MM月dd日";
            textObj2.FieldName = "createdate";
            textObj2.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj2.Height = 16;
            textObj2.Key = new System.Guid("b5b1c765-de46-4395-ae35-ba18fdb23ea2");
            textObj2.Left = 8;
            textObj2.Location = new System.Drawing.Point(8, 4);
            textObj2.Name = "dateLabel";
            textObj2.Parent = listBarItem1;
            textObj2.Size = new System.Drawing.Size(51, 16);
            textObj2.Text = "TextObj";
            textObj2.Top = 4;
            textObj2.Width = 51;
            textObj3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj3.BorderWidth = 1F;
            textObj3.FieldFormat = null;
            textObj3.FieldName = "week";
            textObj3.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj3.Height = 21;
            textObj3.Key = new System.Guid("9720b278-f895-4045-8848-2320f42e89ee");
            textObj3.Left = 108;
            textObj3.Location = new System.Drawing.Point(108, 4);
            textObj3.Name = "weekLabel";
            textObj3.Parent = listBarItem1;
            textObj3.Size = new System.Drawing.Size(46, 21);
            textObj3.Text = "星期二";
            textObj3.Top = 4;
            textObj3.Width = 46;
            imageObj1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            imageObj1.BorderWidth = 1F;
            imageObj1.DataType = ListBarControl.DataType.Image;
            imageObj1.FieldFormat = null;
            imageObj1.FieldName = "ImageFrom";
            imageObj1.Height = 22;
            imageObj1.Image = ((System.Drawing.Image)(resources.GetObject("imageObj1.Image")));
            imageObj1.Key = new System.Guid("a3b366b8-040f-4a67-aae6-2cfea16ab304");
            imageObj1.Left = 157;
            imageObj1.Location = new System.Drawing.Point(157, 1);
            imageObj1.Name = "picFrom";
            imageObj1.ObjType = ListBarControl.ObjType.Label;
            imageObj1.Parent = listBarItem1;
            imageObj1.Size = new System.Drawing.Size(22, 22);
            imageObj1.SizeMode = ListBarControl.Layout.Center;
            imageObj1.Top = 1;
            imageObj1.Width = 22;
            imageObj2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            imageObj2.BorderWidth = 1F;
            imageObj2.DataType = ListBarControl.DataType.Image;
            imageObj2.FieldFormat = null;
            imageObj2.FieldName = "ImageTo";
            imageObj2.Height = 22;
            imageObj2.Image = ((System.Drawing.Image)(resources.GetObject("imageObj2.Image")));
            imageObj2.Key = new System.Guid("8da9389c-52b8-45bb-b96b-d54c6f8f8c8f");
            imageObj2.Left = 179;
            imageObj2.Location = new System.Drawing.Point(179, 1);
            imageObj2.Name = "picTo";
            imageObj2.ObjType = ListBarControl.ObjType.Label;
            imageObj2.Parent = listBarItem1;
            imageObj2.Size = new System.Drawing.Size(22, 22);
            imageObj2.SizeMode = ListBarControl.Layout.Center;
            imageObj2.Top = 1;
            imageObj2.Width = 22;
            textObj4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj4.BorderWidth = 1F;
            textObj4.FieldFormat = null;
            textObj4.FieldName = null;
            textObj4.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj4.Height = 21;
            textObj4.Key = new System.Guid("d2dd7b5c-26cc-4147-9b9e-5d3221c67625");
            textObj4.Left = 219;
            textObj4.Location = new System.Drawing.Point(219, 4);
            textObj4.Name = "MoodL";
            textObj4.Parent = listBarItem1;
            textObj4.Size = new System.Drawing.Size(39, 21);
            textObj4.Text = "心情:";
            textObj4.Top = 4;
            textObj4.Width = 39;
            imageObj3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            imageObj3.BorderWidth = 1F;
            imageObj3.DataType = ListBarControl.DataType.Image;
            imageObj3.FieldFormat = null;
            imageObj3.FieldName = "MoodFace";
            imageObj3.Height = 22;
            imageObj3.Image = ((System.Drawing.Image)(resources.GetObject("imageObj3.Image")));
            imageObj3.Key = new System.Guid("aa6e6cbf-d651-4129-a7f0-4ac736734e67");
            imageObj3.Left = 255;
            imageObj3.Location = new System.Drawing.Point(255, 1);
            imageObj3.Name = "MoodFace";
            imageObj3.ObjType = ListBarControl.ObjType.Label;
            imageObj3.Parent = listBarItem1;
            imageObj3.Size = new System.Drawing.Size(22, 22);
            imageObj3.SizeMode = ListBarControl.Layout.Center;
            imageObj3.Top = 1;
            imageObj3.Width = 22;
            textObj5.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj5.AutoSize = false;
            textObj5.BorderWidth = 1F;
            textObj5.FieldFormat = null;
            textObj5.FieldName = "moodCaption";
            textObj5.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj5.Height = 16;
            textObj5.Key = new System.Guid("49d7f260-5cf6-4895-bf4d-0ffc95868b73");
            textObj5.Left = 280;
            textObj5.Location = new System.Drawing.Point(280, 4);
            textObj5.Name = "moodLabel";
            textObj5.Parent = listBarItem1;
            textObj5.Size = new System.Drawing.Size(230, 16);
            textObj5.Text = "TextObj";
            textObj5.Top = 4;
            textObj5.Width = 230;
            textObj6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj6.BorderWidth = 1F;
            textObj6.FieldFormat = null;
            textObj6.FieldName = null;
            textObj6.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj6.Height = 21;
            textObj6.Key = new System.Guid("e81fb6be-4935-4e1b-9e44-5e68e1e0054e");
            textObj6.Left = 109;
            textObj6.Location = new System.Drawing.Point(109, 25);
            textObj6.Name = "memo";
            textObj6.Parent = listBarItem1;
            textObj6.Size = new System.Drawing.Size(39, 21);
            textObj6.Text = "摘要:";
            textObj6.Top = 25;
            textObj6.Width = 39;
            textObj7.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj7.AutoSize = false;
            textObj7.BorderWidth = 1F;
            textObj7.FieldFormat = null;
            textObj7.FieldName = "fistline";
            textObj7.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj7.Height = 16;
            textObj7.Key = new System.Guid("f438882d-bfda-437b-ab3e-e15aea888f0b");
            textObj7.Left = 152;
            textObj7.Location = new System.Drawing.Point(152, 27);
            textObj7.Name = "fistline";
            textObj7.Parent = listBarItem1;
            textObj7.Size = new System.Drawing.Size(405, 16);
            textObj7.Text = "fistline";
            textObj7.Top = 27;
            textObj7.Width = 405;
            buttonObj1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            buttonObj1.AutoSize = false;
            buttonObj1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(25)))), ((int)(((byte)(150)))));
            buttonObj1.BorderWidth = 1F;
            buttonObj1.ButtonType = ListBarControl.ButtonType.Image;
            buttonObj1.DefaultImage = global::Fitness.Design.Classic.Properties.Resources.DiaryViewDefault;
            buttonObj1.FieldFormat = null;
            buttonObj1.FieldName = null;
            buttonObj1.Font = new System.Drawing.Font("微软雅黑", 9F);
            buttonObj1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(25)))), ((int)(((byte)(150)))));
            buttonObj1.Height = 20;
            buttonObj1.ImageOffset = 0;
            buttonObj1.ItemHoverDark = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(192)))), ((int)(((byte)(91)))));
            buttonObj1.ItemHoverLight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            buttonObj1.ItemNormalDark = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(233)))), ((int)(((byte)(248)))));
            buttonObj1.ItemNormalLight = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(207)))));
            buttonObj1.ItemSelectedDark = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(150)))), ((int)(((byte)(21)))));
            buttonObj1.ItemSelectedLight = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            buttonObj1.Key = new System.Guid("de420606-a8c2-4173-9727-10b7215085c4");
            buttonObj1.Left = 728;
            buttonObj1.Location = new System.Drawing.Point(728, 2);
            buttonObj1.Name = "DiaryView";
            buttonObj1.ObjType = ListBarControl.ObjType.Button;
            buttonObj1.Parent = listBarItem1;
            buttonObj1.RegClickEvent = true;
            buttonObj1.Relation = ListBarControl.TextImageRelation.Overlay;
            buttonObj1.ShowBorder = true;
            buttonObj1.Size = new System.Drawing.Size(20, 20);
            buttonObj1.SizeMode = ListBarControl.Layout.Stretch;
            buttonObj1.Text = "查看";
            buttonObj1.Top = 2;
            buttonObj1.Width = 20;
            imageObj4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            imageObj4.BorderWidth = 1F;
            imageObj4.FieldFormat = null;
            imageObj4.FieldName = null;
            imageObj4.Height = 20;
            imageObj4.Image = global::Fitness.Design.Classic.Properties.Resources.DiaryLine;
            imageObj4.Key = new System.Guid("381f531a-362d-49c0-88d5-c6b7982e9369");
            imageObj4.Left = 750;
            imageObj4.Location = new System.Drawing.Point(750, 2);
            imageObj4.Name = "DiaryLine";
            imageObj4.ObjType = ListBarControl.ObjType.Label;
            imageObj4.Parent = listBarItem1;
            imageObj4.Size = new System.Drawing.Size(2, 20);
            imageObj4.SizeMode = ListBarControl.Layout.Stretch;
            imageObj4.Top = 2;
            imageObj4.Width = 2;
            buttonObj2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            buttonObj2.AutoSize = false;
            buttonObj2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(25)))), ((int)(((byte)(150)))));
            buttonObj2.BorderWidth = 1F;
            buttonObj2.ButtonType = ListBarControl.ButtonType.Image;
            buttonObj2.DefaultImage = global::Fitness.Design.Classic.Properties.Resources.DiaryDeleteDefault;
            buttonObj2.FieldFormat = null;
            buttonObj2.FieldName = null;
            buttonObj2.Font = new System.Drawing.Font("微软雅黑", 9F);
            buttonObj2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(25)))), ((int)(((byte)(150)))));
            buttonObj2.Height = 20;
            buttonObj2.ImageOffset = 0;
            buttonObj2.ItemHoverDark = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(192)))), ((int)(((byte)(91)))));
            buttonObj2.ItemHoverLight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            buttonObj2.ItemNormalDark = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(233)))), ((int)(((byte)(248)))));
            buttonObj2.ItemNormalLight = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(207)))));
            buttonObj2.ItemSelectedDark = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(150)))), ((int)(((byte)(21)))));
            buttonObj2.ItemSelectedLight = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            buttonObj2.Key = new System.Guid("d30945e8-02bf-481b-9b86-63dac92bed9e");
            buttonObj2.Left = 754;
            buttonObj2.Location = new System.Drawing.Point(754, 2);
            buttonObj2.Name = "DiaryDelete";
            buttonObj2.ObjType = ListBarControl.ObjType.Button;
            buttonObj2.Parent = listBarItem1;
            buttonObj2.RegClickEvent = true;
            buttonObj2.Relation = ListBarControl.TextImageRelation.Overlay;
            buttonObj2.ShowBorder = true;
            buttonObj2.Size = new System.Drawing.Size(20, 20);
            buttonObj2.SizeMode = ListBarControl.Layout.Stretch;
            buttonObj2.Text = "删除";
            buttonObj2.Top = 2;
            buttonObj2.Width = 20;
            listBarItem1.Cells.Add(textObj2);
            listBarItem1.Cells.Add(textObj3);
            listBarItem1.Cells.Add(imageObj1);
            listBarItem1.Cells.Add(imageObj2);
            listBarItem1.Cells.Add(textObj4);
            listBarItem1.Cells.Add(imageObj3);
            listBarItem1.Cells.Add(textObj5);
            listBarItem1.Cells.Add(textObj6);
            listBarItem1.Cells.Add(textObj7);
            listBarItem1.Cells.Add(buttonObj1);
            listBarItem1.Cells.Add(imageObj4);
            listBarItem1.Cells.Add(buttonObj2);
            listBarItem1.Data = null;
            listBarItem1.IsOneColor = true;
            listBarItem1.IsSelected = true;
            listBarItem1.Name = "ListBarItem";
            listBarItem1.Parent = this.listBar1;
            listBarItem1.Tag = null;
            textObj1.Parent = listBarItem1;
            textObj1.Size = new System.Drawing.Size(51, 16);
            textObj1.Text = "TextObj";
            textObj1.Top = 4;
            textObj1.Width = 51;
            textObj8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj8.BorderWidth = 1F;
            textObj8.FieldFormat = null;
            textObj8.FieldName = "week";
            textObj8.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj8.Height = 21;
            textObj8.Key = new System.Guid("9720b278-f895-4045-8848-2320f42e89ee");
            textObj8.Left = 108;
            textObj8.Location = new System.Drawing.Point(108, 4);
            textObj8.Name = "weekLabel";
            textObj8.Parent = listBarItem1;
            textObj8.Size = new System.Drawing.Size(46, 21);
            textObj8.Text = "星期二";
            textObj8.Top = 4;
            textObj8.Width = 46;
            imageObj5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            imageObj5.BorderWidth = 1F;
            imageObj5.DataType = ListBarControl.DataType.Image;
            imageObj5.FieldFormat = null;
            imageObj5.FieldName = "ImageFrom";
            imageObj5.Height = 22;
            imageObj5.Image = ((System.Drawing.Image)(resources.GetObject("imageObj5.Image")));
            imageObj5.Key = new System.Guid("a3b366b8-040f-4a67-aae6-2cfea16ab304");
            imageObj5.Left = 157;
            imageObj5.Location = new System.Drawing.Point(157, 1);
            imageObj5.Name = "picFrom";
            imageObj5.ObjType = ListBarControl.ObjType.Label;
            imageObj5.Parent = listBarItem1;
            imageObj5.Size = new System.Drawing.Size(22, 22);
            imageObj5.SizeMode = ListBarControl.Layout.Center;
            imageObj5.Top = 1;
            imageObj5.Width = 22;
            imageObj6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            imageObj6.BorderWidth = 1F;
            imageObj6.DataType = ListBarControl.DataType.Image;
            imageObj6.FieldFormat = null;
            imageObj6.FieldName = "ImageTo";
            imageObj6.Height = 22;
            imageObj6.Image = ((System.Drawing.Image)(resources.GetObject("imageObj6.Image")));
            imageObj6.Key = new System.Guid("8da9389c-52b8-45bb-b96b-d54c6f8f8c8f");
            imageObj6.Left = 179;
            imageObj6.Location = new System.Drawing.Point(179, 1);
            imageObj6.Name = "picTo";
            imageObj6.ObjType = ListBarControl.ObjType.Label;
            imageObj6.Parent = listBarItem1;
            imageObj6.Size = new System.Drawing.Size(22, 22);
            imageObj6.SizeMode = ListBarControl.Layout.Center;
            imageObj6.Top = 1;
            imageObj6.Width = 22;
            textObj9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj9.BorderWidth = 1F;
            textObj9.FieldFormat = null;
            textObj9.FieldName = null;
            textObj9.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj9.Height = 21;
            textObj9.Key = new System.Guid("d2dd7b5c-26cc-4147-9b9e-5d3221c67625");
            textObj9.Left = 219;
            textObj9.Location = new System.Drawing.Point(219, 4);
            textObj9.Name = "MoodL";
            textObj9.Parent = listBarItem1;
            textObj9.Size = new System.Drawing.Size(39, 21);
            textObj9.Text = "心情:";
            textObj9.Top = 4;
            textObj9.Width = 39;
            imageObj7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            imageObj7.BorderWidth = 1F;
            imageObj7.DataType = ListBarControl.DataType.Image;
            imageObj7.FieldFormat = null;
            imageObj7.FieldName = "MoodFace";
            imageObj7.Height = 22;
            imageObj7.Image = ((System.Drawing.Image)(resources.GetObject("imageObj7.Image")));
            imageObj7.Key = new System.Guid("aa6e6cbf-d651-4129-a7f0-4ac736734e67");
            imageObj7.Left = 255;
            imageObj7.Location = new System.Drawing.Point(255, 1);
            imageObj7.Name = "MoodFace";
            imageObj7.ObjType = ListBarControl.ObjType.Label;
            imageObj7.Parent = listBarItem1;
            imageObj7.Size = new System.Drawing.Size(22, 22);
            imageObj7.SizeMode = ListBarControl.Layout.Center;
            imageObj7.Top = 1;
            imageObj7.Width = 22;
            textObj10.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj10.AutoSize = false;
            textObj10.BorderWidth = 1F;
            textObj10.FieldFormat = null;
            textObj10.FieldName = "moodCaption";
            textObj10.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj10.Height = 16;
            textObj10.Key = new System.Guid("49d7f260-5cf6-4895-bf4d-0ffc95868b73");
            textObj10.Left = 280;
            textObj10.Location = new System.Drawing.Point(280, 4);
            textObj10.Name = "moodLabel";
            textObj10.Parent = listBarItem1;
            textObj10.Size = new System.Drawing.Size(230, 16);
            textObj10.Text = "TextObj";
            textObj10.Top = 4;
            textObj10.Width = 230;
            textObj11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj11.BorderWidth = 1F;
            textObj11.FieldFormat = null;
            textObj11.FieldName = null;
            textObj11.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj11.Height = 21;
            textObj11.Key = new System.Guid("e81fb6be-4935-4e1b-9e44-5e68e1e0054e");
            textObj11.Left = 109;
            textObj11.Location = new System.Drawing.Point(109, 25);
            textObj11.Name = "memo";
            textObj11.Parent = listBarItem1;
            textObj11.Size = new System.Drawing.Size(39, 21);
            textObj11.Text = "摘要:";
            textObj11.Top = 25;
            textObj11.Width = 39;
            textObj12.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj12.AutoSize = false;
            textObj12.BorderWidth = 1F;
            textObj12.FieldFormat = null;
            textObj12.FieldName = "fistline";
            textObj12.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            textObj12.Height = 16;
            textObj12.Key = new System.Guid("f438882d-bfda-437b-ab3e-e15aea888f0b");
            textObj12.Left = 152;
            textObj12.Location = new System.Drawing.Point(152, 27);
            textObj12.Name = "fistline";
            textObj12.Parent = listBarItem1;
            textObj12.Size = new System.Drawing.Size(405, 16);
            textObj12.Text = "fistline";
            textObj12.Top = 27;
            textObj12.Width = 405;
            buttonObj3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            buttonObj3.AutoSize = false;
            buttonObj3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(25)))), ((int)(((byte)(150)))));
            buttonObj3.BorderWidth = 1F;
            buttonObj3.ButtonType = ListBarControl.ButtonType.Image;
            buttonObj3.DefaultImage = global::Fitness.Design.Classic.Properties.Resources.DiaryViewDefault;
            buttonObj3.FieldFormat = null;
            buttonObj3.FieldName = null;
            buttonObj3.Font = new System.Drawing.Font("微软雅黑", 9F);
            buttonObj3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(25)))), ((int)(((byte)(150)))));
            buttonObj3.Height = 20;
            buttonObj3.ImageOffset = 0;
            buttonObj3.ItemHoverDark = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(192)))), ((int)(((byte)(91)))));
            buttonObj3.ItemHoverLight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            buttonObj3.ItemNormalDark = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(233)))), ((int)(((byte)(248)))));
            buttonObj3.ItemNormalLight = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(207)))));
            buttonObj3.ItemSelectedDark = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(150)))), ((int)(((byte)(21)))));
            buttonObj3.ItemSelectedLight = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            buttonObj3.Key = new System.Guid("de420606-a8c2-4173-9727-10b7215085c4");
            buttonObj3.Left = 530;
            buttonObj3.Location = new System.Drawing.Point(530, 2);
            buttonObj3.Name = "DiaryView";
            buttonObj3.ObjType = ListBarControl.ObjType.Button;
            buttonObj3.Parent = listBarItem1;
            buttonObj3.RegClickEvent = true;
            buttonObj3.Relation = ListBarControl.TextImageRelation.Overlay;
            buttonObj3.ShowBorder = true;
            buttonObj3.Size = new System.Drawing.Size(20, 20);
            buttonObj3.SizeMode = ListBarControl.Layout.Stretch;
            buttonObj3.Text = "查看";
            buttonObj3.Top = 2;
            buttonObj3.Width = 20;
            imageObj8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            imageObj8.BorderWidth = 1F;
            imageObj8.FieldFormat = null;
            imageObj8.FieldName = null;
            imageObj8.Height = 20;
            imageObj8.Image = global::Fitness.Design.Classic.Properties.Resources.DiaryLine;
            imageObj8.Key = new System.Guid("381f531a-362d-49c0-88d5-c6b7982e9369");
            imageObj8.Left = 552;
            imageObj8.Location = new System.Drawing.Point(552, 2);
            imageObj8.Name = "DiaryLine";
            imageObj8.ObjType = ListBarControl.ObjType.Label;
            imageObj8.Parent = listBarItem1;
            imageObj8.Size = new System.Drawing.Size(2, 20);
            imageObj8.SizeMode = ListBarControl.Layout.Stretch;
            imageObj8.Top = 2;
            imageObj8.Width = 2;
            buttonObj4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            buttonObj4.AutoSize = false;
            buttonObj4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(25)))), ((int)(((byte)(150)))));
            buttonObj4.BorderWidth = 1F;
            buttonObj4.ButtonType = ListBarControl.ButtonType.Image;
            buttonObj4.DefaultImage = global::Fitness.Design.Classic.Properties.Resources.DiaryDeleteDefault;
            buttonObj4.FieldFormat = null;
            buttonObj4.FieldName = null;
            buttonObj4.Font = new System.Drawing.Font("微软雅黑", 9F);
            buttonObj4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(25)))), ((int)(((byte)(150)))));
            buttonObj4.Height = 20;
            buttonObj4.ImageOffset = 0;
            buttonObj4.ItemHoverDark = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(192)))), ((int)(((byte)(91)))));
            buttonObj4.ItemHoverLight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            buttonObj4.ItemNormalDark = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(233)))), ((int)(((byte)(248)))));
            buttonObj4.ItemNormalLight = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(207)))));
            buttonObj4.ItemSelectedDark = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(150)))), ((int)(((byte)(21)))));
            buttonObj4.ItemSelectedLight = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            buttonObj4.Key = new System.Guid("d30945e8-02bf-481b-9b86-63dac92bed9e");
            buttonObj4.Left = 556;
            buttonObj4.Location = new System.Drawing.Point(556, 2);
            buttonObj4.Name = "DiaryDelete";
            buttonObj4.ObjType = ListBarControl.ObjType.Button;
            buttonObj4.Parent = listBarItem1;
            buttonObj4.RegClickEvent = true;
            buttonObj4.Relation = ListBarControl.TextImageRelation.Overlay;
            buttonObj4.ShowBorder = true;
            buttonObj4.Size = new System.Drawing.Size(20, 20);
            buttonObj4.SizeMode = ListBarControl.Layout.Stretch;
            buttonObj4.Text = "删除";
            buttonObj4.Top = 2;
            buttonObj4.Width = 20;
            this.listBar1.FieldItems.Add(textObj1);
            this.listBar1.FieldItems.Add(textObj8);
            this.listBar1.FieldItems.Add(imageObj5);
            this.listBar1.FieldItems.Add(imageObj6);
            this.listBar1.FieldItems.Add(textObj9);
            this.listBar1.FieldItems.Add(imageObj7);
            this.listBar1.FieldItems.Add(textObj10);
            this.listBar1.FieldItems.Add(textObj11);
            this.listBar1.FieldItems.Add(textObj12);
            this.listBar1.FieldItems.Add(buttonObj3);
            this.listBar1.FieldItems.Add(imageObj8);
            this.listBar1.FieldItems.Add(buttonObj4);
            this.listBar1.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBar1.IsAlternating = false;
            this.listBar1.ItemHeight = 45;
            this.listBar1.ItemHoverDark = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(232)))), ((int)(((byte)(239)))));
            this.listBar1.ItemHoverLight = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(232)))), ((int)(((byte)(239)))));
            this.listBar1.ItemNormalOneDark = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(221)))), ((int)(((byte)(243)))));
            this.listBar1.ItemNormalOneLight = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(221)))), ((int)(((byte)(243)))));
            this.listBar1.ItemNormalTwoDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.listBar1.ItemNormalTwoLight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.listBar1.Items.Add(listBarItem1);
            this.listBar1.ItemSelectedDark = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            this.listBar1.ItemSelectedLight = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            this.listBar1.Location = new System.Drawing.Point(0, 34);
            this.listBar1.Name = "listBar1";
            this.listBar1.Padding = new System.Windows.Forms.Padding(1);
            this.listBar1.SelectedIndex = 0;
            this.listBar1.SelectedItem = listBarItem1;
            this.listBar1.ShowSelectedItem = true;
            this.listBar1.Size = new System.Drawing.Size(602, 420);
            this.listBar1.TabIndex = 22;
            this.listBar1.Text = "listBar1";
            this.listBar1.DoubleClick += new System.EventHandler(this.listBar1_DoubleClick);
            this.listBar1.ItemButtonClick += new ListBarControl.ItemButtonClickEventHandler(this.listBar1_ItemButtonClick);
            this.listBar1.ItemDoubleClick += new ListBarControl.ItemDoubleClickEventHandler(this.listBar1_ItemDoubleClick);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.SystemColors.Control;
            this.lblDescription.Location = new System.Drawing.Point(271, 16);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(0, 17);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDescription.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            this.label1.Location = new System.Drawing.Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 24);
            this.label1.TabIndex = 7;
            this.label1.Text = "心情";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.DateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            this.DateLabel.Location = new System.Drawing.Point(6, 12);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(152, 24);
            this.DateLabel.TabIndex = 10;
            this.DateLabel.Text = "2009年04月13日";
            // 
            // WeekLable
            // 
            this.WeekLable.AutoSize = true;
            this.WeekLable.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.WeekLable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            this.WeekLable.Location = new System.Drawing.Point(165, 12);
            this.WeekLable.Name = "WeekLable";
            this.WeekLable.Size = new System.Drawing.Size(64, 24);
            this.WeekLable.TabIndex = 11;
            this.WeekLable.Text = "星期一";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.StripAmpersands = true;
            // 
            // AddItem
            // 
            this.AddItem.BackColor = System.Drawing.Color.Transparent;
            this.AddItem.DownImage = ((System.Drawing.Image)(resources.GetObject("AddItem.DownImage")));
            this.AddItem.DrawFrontImage = false;
            this.AddItem.FrontImage = null;
            this.AddItem.HoverImage = ((System.Drawing.Image)(resources.GetObject("AddItem.HoverImage")));
            this.AddItem.Image = ((System.Drawing.Image)(resources.GetObject("AddItem.Image")));
            this.AddItem.Location = new System.Drawing.Point(2, 2);
            this.AddItem.Name = "AddItem";
            this.AddItem.Size = new System.Drawing.Size(84, 33);
            this.AddItem.TabIndex = 24;
            this.AddItem.Tag = "";
            this.AddItem.Text = "增加(&A)";
            this.toolTip1.SetToolTip(this.AddItem, "增加(&A)");
            this.AddItem.Click += new System.EventHandler(this.AddItem_Click);
            // 
            // editBtn
            // 
            this.editBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.editBtn.BackColor = System.Drawing.Color.Transparent;
            this.editBtn.DownImage = ((System.Drawing.Image)(resources.GetObject("editBtn.DownImage")));
            this.editBtn.DrawFrontImage = false;
            this.editBtn.FrontImage = null;
            this.editBtn.HoverImage = ((System.Drawing.Image)(resources.GetObject("editBtn.HoverImage")));
            this.editBtn.Image = ((System.Drawing.Image)(resources.GetObject("editBtn.Image")));
            this.editBtn.Location = new System.Drawing.Point(410, 421);
            this.editBtn.Name = "editBtn";
            this.editBtn.Size = new System.Drawing.Size(84, 33);
            this.editBtn.TabIndex = 25;
            this.editBtn.Tag = "";
            this.editBtn.Text = "修改(&M)";
            this.toolTip1.SetToolTip(this.editBtn, "修改(&M)");
            this.editBtn.Click += new System.EventHandler(this.editBtn_Click);
            // 
            // returnButton
            // 
            this.returnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.returnButton.BackColor = System.Drawing.Color.Transparent;
            this.returnButton.DownImage = ((System.Drawing.Image)(resources.GetObject("returnButton.DownImage")));
            this.returnButton.DrawFrontImage = false;
            this.returnButton.FrontImage = null;
            this.returnButton.HoverImage = ((System.Drawing.Image)(resources.GetObject("returnButton.HoverImage")));
            this.returnButton.Image = ((System.Drawing.Image)(resources.GetObject("returnButton.Image")));
            this.returnButton.Location = new System.Drawing.Point(502, 421);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(84, 33);
            this.returnButton.TabIndex = 26;
            this.returnButton.Tag = "";
            this.returnButton.Text = "返回(&R)";
            this.toolTip1.SetToolTip(this.returnButton, "返回(&R)");
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DownImage = ((System.Drawing.Image)(resources.GetObject("btnSave.DownImage")));
            this.btnSave.DrawFrontImage = false;
            this.btnSave.FrontImage = null;
            this.btnSave.HoverImage = global::Fitness.Design.Classic.Properties.Resources.SaveHover;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(410, 421);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 33);
            this.btnSave.TabIndex = 27;
            this.btnSave.Tag = "";
            this.btnSave.Text = "保存(&S)";
            this.toolTip1.SetToolTip(this.btnSave, "保存(&S)");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.cancelBtn.DownImage = ((System.Drawing.Image)(resources.GetObject("cancelBtn.DownImage")));
            this.cancelBtn.DrawFrontImage = false;
            this.cancelBtn.FrontImage = null;
            this.cancelBtn.HoverImage = ((System.Drawing.Image)(resources.GetObject("cancelBtn.HoverImage")));
            this.cancelBtn.Image = ((System.Drawing.Image)(resources.GetObject("cancelBtn.Image")));
            this.cancelBtn.Location = new System.Drawing.Point(502, 421);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(84, 33);
            this.cancelBtn.TabIndex = 28;
            this.cancelBtn.Tag = "";
            this.cancelBtn.Text = "取消(&C)";
            this.toolTip1.SetToolTip(this.cancelBtn, "取消(&C)");
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // FacePic
            // 
            this.FacePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FacePic.Location = new System.Drawing.Point(55, 38);
            this.FacePic.Name = "FacePic";
            this.FacePic.Size = new System.Drawing.Size(28, 28);
            this.FacePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.FacePic.TabIndex = 30;
            this.FacePic.TabStop = false;
            this.toolTip1.SetToolTip(this.FacePic, "点击更改心情图标");
            this.FacePic.Click += new System.EventHandler(this.FacePic_Click);
            // 
            // txtMoodEdit
            // 
            this.txtMoodEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMoodEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(221)))), ((int)(((byte)(243)))));
            this.txtMoodEdit.FocusSelect = true;
            this.txtMoodEdit.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtMoodEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            this.txtMoodEdit.Location = new System.Drawing.Point(88, 37);
            this.txtMoodEdit.Name = "txtMoodEdit";
            this.txtMoodEdit.PromptFont = new System.Drawing.Font("幼圆", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoodEdit.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtMoodEdit.PromptText = "请输入当前测量心情";
            this.txtMoodEdit.Size = new System.Drawing.Size(327, 29);
            this.txtMoodEdit.TabIndex = 9;
            this.txtMoodEdit.TextChanged += new System.EventHandler(this.txtMoodEdit_TextChanged);
            this.txtMoodEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoodEdit_KeyPress);
            // 
            // txtDetail
            // 
            this.txtDetail.AllowDrop = true;
            this.txtDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(221)))), ((int)(((byte)(243)))));
            this.txtDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.txtDetail.CanEdit = false;
            this.txtDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDetail.EditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(221)))), ((int)(((byte)(243)))));
            this.txtDetail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            this.txtDetail.Location = new System.Drawing.Point(1, 1);
            this.txtDetail.Name = "txtDetail";
            this.txtDetail.Size = new System.Drawing.Size(556, 347);
            this.txtDetail.TabIndex = 19;
            this.txtDetail.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDetail.TitleImage = ((System.Drawing.Image)(resources.GetObject("txtDetail.TitleImage")));
            this.txtDetail.ToolBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(221)))), ((int)(((byte)(243)))));
            // 
            // txtMoodView
            // 
            this.txtMoodView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMoodView.Font = new System.Drawing.Font("幼圆", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoodView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(109)))), ((int)(((byte)(114)))));
            this.txtMoodView.Location = new System.Drawing.Point(88, 38);
            this.txtMoodView.Name = "txtMoodView";
            this.txtMoodView.Size = new System.Drawing.Size(327, 26);
            this.txtMoodView.TabIndex = 21;
            this.txtMoodView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(67)))), ((int)(((byte)(205)))));
            this.panel1.Controls.Add(this.txtDetail);
            this.panel1.Location = new System.Drawing.Point(23, 71);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(558, 349);
            this.panel1.TabIndex = 29;
            // 
            // QuoteBtn
            // 
            this.QuoteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.QuoteBtn.BackColor = System.Drawing.Color.Transparent;
            this.QuoteBtn.DisableImage = global::Fitness.Design.Classic.Properties.Resources.QuoteDisable;
            this.QuoteBtn.DownImage = global::Fitness.Design.Classic.Properties.Resources.QuoteDefault;
            this.QuoteBtn.DrawFrontImage = false;
            this.QuoteBtn.FrontImage = null;
            this.QuoteBtn.HoverImage = global::Fitness.Design.Classic.Properties.Resources.QuoteHover;
            this.QuoteBtn.Image = global::Fitness.Design.Classic.Properties.Resources.QuoteDefault;
            this.QuoteBtn.Location = new System.Drawing.Point(418, 37);
            this.QuoteBtn.Name = "QuoteBtn";
            this.QuoteBtn.Size = new System.Drawing.Size(136, 29);
            this.QuoteBtn.TabIndex = 24;
            this.QuoteBtn.Tag = "";
            this.QuoteBtn.Click += new System.EventHandler(this.QuoteBtn_Click);
            // 
            // picTo
            // 
            this.picTo.Location = new System.Drawing.Point(258, 10);
            this.picTo.Name = "picTo";
            this.picTo.Size = new System.Drawing.Size(24, 24);
            this.picTo.TabIndex = 5;
            this.picTo.TabStop = false;
            // 
            // picFrom
            // 
            this.picFrom.Location = new System.Drawing.Point(235, 10);
            this.picFrom.Name = "picFrom";
            this.picFrom.Size = new System.Drawing.Size(24, 24);
            this.picFrom.TabIndex = 5;
            this.picFrom.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.FacePic);
            this.groupBox1.Controls.Add(this.QuoteBtn);
            this.groupBox1.Controls.Add(this.txtMoodEdit);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.WeekLable);
            this.groupBox1.Controls.Add(this.txtMoodView);
            this.groupBox1.Controls.Add(this.DateLabel);
            this.groupBox1.Controls.Add(this.picFrom);
            this.groupBox1.Controls.Add(this.picTo);
            this.groupBox1.Controls.Add(this.lblDescription);
            this.groupBox1.Location = new System.Drawing.Point(22, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(559, 68);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            // 
            // DiaryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.listBar1);
            this.Controls.Add(this.AddItem);
            this.Controls.Add(this.editBtn);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DiaryPanel";
            this.Size = new System.Drawing.Size(602, 454);
            ((System.ComponentModel.ISupportInitialize)(this.listBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FacePic)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFrom)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picFrom;
        private System.Windows.Forms.PictureBox picTo;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label label1;
        private Framework.UI.WinForm.Controls.PromptedTextBox txtMoodEdit;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.Label WeekLable;
        private System.Windows.Forms.ToolTip toolTip1;
        private Fitness.Design.Classic.Controls.RTFEditor txtDetail;
        private System.Windows.Forms.Label txtMoodView;
        private ListBarControl.ListBar listBar1;
        private Framework.UI.WinForm.Controls.StaticButton AddItem;
        private Framework.UI.WinForm.Controls.StaticButton editBtn;
        private Framework.UI.WinForm.Controls.StaticButton returnButton;
        private Framework.UI.WinForm.Controls.StaticButton btnSave;
        private Framework.UI.WinForm.Controls.StaticButton cancelBtn;
        private Framework.UI.WinForm.Controls.StaticButton QuoteBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox FacePic;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
