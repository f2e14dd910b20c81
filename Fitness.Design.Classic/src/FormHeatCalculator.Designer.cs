namespace Fitness.Design.Classic
{
    partial class FormHeatCalculator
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHeatCalculator));
            Fitness.IDesign.LayoutImage layoutImage1 = new Fitness.IDesign.LayoutImage();
            Fitness.IDesign.LayoutImage layoutImage2 = new Fitness.IDesign.LayoutImage();
            Fitness.IDesign.LayoutImage layoutImage3 = new Fitness.IDesign.LayoutImage();
            this.lvData = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colProtein = new System.Windows.Forms.ColumnHeader();
            this.colFat = new System.Windows.Forms.ColumnHeader();
            this.colCho = new System.Windows.Forms.ColumnHeader();
            this.istData = new System.Windows.Forms.ImageList(this.components);
            this.lvCalc = new System.Windows.Forms.ListView();
            this.colCalcName = new System.Windows.Forms.ColumnHeader();
            this.colCalcWeight = new System.Windows.Forms.ColumnHeader();
            this.colCalcEnergy = new System.Windows.Forms.ColumnHeader();
            this.colCalcProtein = new System.Windows.Forms.ColumnHeader();
            this.colCalcFat = new System.Windows.Forms.ColumnHeader();
            this.colCalcCho = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.tvCategory = new System.Windows.Forms.TreeView();
            this.CalcMovementLV = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.MovementLV = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader("(无)");
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.staticButton1 = new Framework.UI.WinForm.Controls.StaticButton();
            this.staticButton2 = new Framework.UI.WinForm.Controls.StaticButton();
            this.staticButton3 = new Framework.UI.WinForm.Controls.StaticButton();
            this.txtSearch = new Framework.UI.WinForm.Controls.PromptedTextBox();
            this.TitleBar = new Fitness.Design.ContainerPlugins.TitleBarPluginsContainer();
            this.btnClear = new Framework.UI.WinForm.Controls.StaticButton();
            this.btnRemove = new Framework.UI.WinForm.Controls.StaticButton();
            this.btnAppend = new Framework.UI.WinForm.Controls.StaticButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvData
            // 
            this.lvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colProtein,
            this.colFat,
            this.colCho});
            this.lvData.FullRowSelect = true;
            this.lvData.GridLines = true;
            this.lvData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvData.HideSelection = false;
            this.lvData.Location = new System.Drawing.Point(273, 281);
            this.lvData.Margin = new System.Windows.Forms.Padding(0);
            this.lvData.MultiSelect = false;
            this.lvData.Name = "lvData";
            this.lvData.ShowGroups = false;
            this.lvData.Size = new System.Drawing.Size(513, 118);
            this.lvData.SmallImageList = this.istData;
            this.lvData.TabIndex = 3;
            this.lvData.UseCompatibleStateImageBehavior = false;
            this.lvData.View = System.Windows.Forms.View.Details;
            this.lvData.DoubleClick += new System.EventHandler(this.lvData_DoubleClick);
            this.lvData.MouseEnter += new System.EventHandler(this.CalcMovementLV_MouseEnter);
            this.lvData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvData_KeyPress);
            // 
            // colName
            // 
            this.colName.Text = "食物名称";
            this.colName.Width = 180;
            // 
            // colProtein
            // 
            this.colProtein.Text = "蛋白质(g)";
            this.colProtein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colProtein.Width = 85;
            // 
            // colFat
            // 
            this.colFat.Text = "脂肪(g)";
            this.colFat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colFat.Width = 85;
            // 
            // colCho
            // 
            this.colCho.Text = "碳水化合物(g)";
            this.colCho.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCho.Width = 90;
            // 
            // istData
            // 
            this.istData.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("istData.ImageStream")));
            this.istData.TransparentColor = System.Drawing.Color.Transparent;
            this.istData.Images.SetKeyName(0, "Food");
            this.istData.Images.SetKeyName(1, "Exercise");
            // 
            // lvCalc
            // 
            this.lvCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCalc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvCalc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCalcName,
            this.colCalcWeight,
            this.colCalcEnergy,
            this.colCalcProtein,
            this.colCalcFat,
            this.colCalcCho});
            this.lvCalc.FullRowSelect = true;
            this.lvCalc.GridLines = true;
            this.lvCalc.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvCalc.HideSelection = false;
            this.lvCalc.Location = new System.Drawing.Point(273, 432);
            this.lvCalc.Margin = new System.Windows.Forms.Padding(0);
            this.lvCalc.MultiSelect = false;
            this.lvCalc.Name = "lvCalc";
            this.lvCalc.Size = new System.Drawing.Size(513, 129);
            this.lvCalc.SmallImageList = this.istData;
            this.lvCalc.TabIndex = 7;
            this.lvCalc.UseCompatibleStateImageBehavior = false;
            this.lvCalc.View = System.Windows.Forms.View.Details;
            this.lvCalc.DoubleClick += new System.EventHandler(this.lvCalc_DoubleClick);
            // 
            // colCalcName
            // 
            this.colCalcName.Text = "食物名称";
            this.colCalcName.Width = 140;
            // 
            // colCalcWeight
            // 
            this.colCalcWeight.Text = "重量(g)";
            this.colCalcWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcWeight.Width = 55;
            // 
            // colCalcEnergy
            // 
            this.colCalcEnergy.Text = "热量(kcal)";
            this.colCalcEnergy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCalcEnergy.Width = 72;
            // 
            // colCalcProtein
            // 
            this.colCalcProtein.Text = "蛋白质(g)";
            this.colCalcProtein.Width = 70;
            // 
            // colCalcFat
            // 
            this.colCalcFat.Text = "脂肪(g)";
            // 
            // colCalcCho
            // 
            this.colCalcCho.Text = "碳水化合物(g)";
            this.colCalcCho.Width = 90;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 286);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "搜索";
            // 
            // tvCategory
            // 
            this.tvCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvCategory.HideSelection = false;
            this.tvCategory.ImageIndex = 0;
            this.tvCategory.ImageList = this.istData;
            this.tvCategory.Location = new System.Drawing.Point(14, 306);
            this.tvCategory.Name = "tvCategory";
            this.tvCategory.SelectedImageIndex = 0;
            this.tvCategory.Size = new System.Drawing.Size(249, 255);
            this.tvCategory.TabIndex = 2;
            this.tvCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategory_AfterSelect);
            // 
            // CalcMovementLV
            // 
            this.CalcMovementLV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CalcMovementLV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CalcMovementLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.CalcMovementLV.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CalcMovementLV.FullRowSelect = true;
            this.CalcMovementLV.GridLines = true;
            this.CalcMovementLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.CalcMovementLV.HideSelection = false;
            this.CalcMovementLV.Location = new System.Drawing.Point(345, 0);
            this.CalcMovementLV.MultiSelect = false;
            this.CalcMovementLV.Name = "CalcMovementLV";
            this.CalcMovementLV.ShowGroups = false;
            this.CalcMovementLV.Size = new System.Drawing.Size(427, 280);
            this.CalcMovementLV.SmallImageList = this.istData;
            this.CalcMovementLV.TabIndex = 32;
            this.CalcMovementLV.UseCompatibleStateImageBehavior = false;
            this.CalcMovementLV.View = System.Windows.Forms.View.Details;
            this.CalcMovementLV.DoubleClick += new System.EventHandler(this.CalcMovementLV_DoubleClick);
            this.CalcMovementLV.MouseEnter += new System.EventHandler(this.CalcMovementLV_MouseEnter);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "运动方式名称";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "消耗系数";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "时间(分钟)";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "消耗热量";
            // 
            // MovementLV
            // 
            this.MovementLV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.MovementLV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MovementLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.MovementLV.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MovementLV.FullRowSelect = true;
            this.MovementLV.GridLines = true;
            this.MovementLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.MovementLV.HideSelection = false;
            this.MovementLV.Location = new System.Drawing.Point(0, 25);
            this.MovementLV.MultiSelect = false;
            this.MovementLV.Name = "MovementLV";
            this.MovementLV.ShowGroups = false;
            this.MovementLV.Size = new System.Drawing.Size(249, 255);
            this.MovementLV.SmallImageList = this.istData;
            this.MovementLV.TabIndex = 4;
            this.MovementLV.UseCompatibleStateImageBehavior = false;
            this.MovementLV.View = System.Windows.Forms.View.Details;
            this.MovementLV.DoubleClick += new System.EventHandler(this.MovementLV_DoubleClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "运动方式名称";
            this.columnHeader5.Width = 140;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "消耗系数";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 85;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(109, 256);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 23);
            this.button1.TabIndex = 30;
            this.button1.Text = "消耗热量计算";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(14, 256);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(96, 23);
            this.button2.TabIndex = 30;
            this.button2.Text = "摄入热量计算";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.staticButton1);
            this.panel1.Controls.Add(this.MovementLV);
            this.panel1.Controls.Add(this.staticButton2);
            this.panel1.Controls.Add(this.CalcMovementLV);
            this.panel1.Controls.Add(this.staticButton3);
            this.panel1.Location = new System.Drawing.Point(14, 281);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(772, 280);
            this.panel1.TabIndex = 33;
            this.panel1.Tag = "14, 281";
            this.panel1.Visible = false;
            // 
            // staticButton1
            // 
            this.staticButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.staticButton1.BackColor = System.Drawing.Color.Transparent;
            this.staticButton1.DisableImage = global::Fitness.Design.Classic.Properties.Resources.ClearDisable;
            this.staticButton1.DownImage = global::Fitness.Design.Classic.Properties.Resources.ClearDefault;
            this.staticButton1.DrawFrontImage = false;
            this.staticButton1.FrontImage = null;
            this.staticButton1.HoverImage = global::Fitness.Design.Classic.Properties.Resources.ClearHover;
            this.staticButton1.Image = global::Fitness.Design.Classic.Properties.Resources.ClearDefault;
            this.staticButton1.Location = new System.Drawing.Point(255, 204);
            this.staticButton1.Name = "staticButton1";
            this.staticButton1.Size = new System.Drawing.Size(84, 33);
            this.staticButton1.TabIndex = 29;
            this.staticButton1.Tag = "";
            this.staticButton1.Click += new System.EventHandler(this.staticButton1_Click);
            // 
            // staticButton2
            // 
            this.staticButton2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.staticButton2.BackColor = System.Drawing.Color.Transparent;
            this.staticButton2.DisableImage = global::Fitness.Design.Classic.Properties.Resources.RemoveDisable;
            this.staticButton2.DownImage = global::Fitness.Design.Classic.Properties.Resources.RemoveDefault;
            this.staticButton2.DrawFrontImage = false;
            this.staticButton2.FrontImage = null;
            this.staticButton2.HoverImage = global::Fitness.Design.Classic.Properties.Resources.RemoveHover;
            this.staticButton2.Image = global::Fitness.Design.Classic.Properties.Resources.RemoveDefault;
            this.staticButton2.Location = new System.Drawing.Point(255, 136);
            this.staticButton2.Name = "staticButton2";
            this.staticButton2.Size = new System.Drawing.Size(84, 33);
            this.staticButton2.TabIndex = 30;
            this.staticButton2.Tag = "";
            this.staticButton2.Click += new System.EventHandler(this.staticButton2_Click);
            // 
            // staticButton3
            // 
            this.staticButton3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.staticButton3.BackColor = System.Drawing.Color.Transparent;
            this.staticButton3.DisableImage = global::Fitness.Design.Classic.Properties.Resources.InsertDefault;
            this.staticButton3.DownImage = global::Fitness.Design.Classic.Properties.Resources.InsertDefault;
            this.staticButton3.DrawFrontImage = false;
            this.staticButton3.FrontImage = null;
            this.staticButton3.HoverImage = global::Fitness.Design.Classic.Properties.Resources.InsertHover;
            this.staticButton3.Image = global::Fitness.Design.Classic.Properties.Resources.InsertDefault;
            this.staticButton3.Location = new System.Drawing.Point(255, 68);
            this.staticButton3.Name = "staticButton3";
            this.staticButton3.Size = new System.Drawing.Size(84, 33);
            this.staticButton3.TabIndex = 31;
            this.staticButton3.Tag = "";
            this.staticButton3.Click += new System.EventHandler(this.staticButton3_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.FocusSelect = true;
            this.txtSearch.HideSelection = false;
            this.txtSearch.Location = new System.Drawing.Point(45, 282);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.PromptFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSearch.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtSearch.PromptText = "请输入拼音首字母进行查找";
            this.txtSearch.Size = new System.Drawing.Size(218, 23);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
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
            this.TitleBar.ShowText = true;
            this.TitleBar.Size = new System.Drawing.Size(800, 33);
            this.TitleBar.TabIndex = 10;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.DisableImage = global::Fitness.Design.Classic.Properties.Resources.ClearDisable;
            this.btnClear.DownImage = global::Fitness.Design.Classic.Properties.Resources.ClearDefault;
            this.btnClear.DrawFrontImage = false;
            this.btnClear.FrontImage = null;
            this.btnClear.HoverImage = global::Fitness.Design.Classic.Properties.Resources.ClearHover;
            this.btnClear.Image = global::Fitness.Design.Classic.Properties.Resources.ClearDefault;
            this.btnClear.Location = new System.Drawing.Point(585, 399);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(84, 33);
            this.btnClear.TabIndex = 26;
            this.btnClear.Tag = "";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.DisableImage = global::Fitness.Design.Classic.Properties.Resources.RemoveDisable;
            this.btnRemove.DownImage = global::Fitness.Design.Classic.Properties.Resources.RemoveDefault;
            this.btnRemove.DrawFrontImage = false;
            this.btnRemove.FrontImage = null;
            this.btnRemove.HoverImage = global::Fitness.Design.Classic.Properties.Resources.RemoveHover;
            this.btnRemove.Image = global::Fitness.Design.Classic.Properties.Resources.RemoveDefault;
            this.btnRemove.Location = new System.Drawing.Point(463, 399);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(84, 33);
            this.btnRemove.TabIndex = 27;
            this.btnRemove.Tag = "";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAppend
            // 
            this.btnAppend.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAppend.BackColor = System.Drawing.Color.Transparent;
            this.btnAppend.DisableImage = global::Fitness.Design.Classic.Properties.Resources.InsertDefault;
            this.btnAppend.DownImage = global::Fitness.Design.Classic.Properties.Resources.InsertDefault;
            this.btnAppend.DrawFrontImage = false;
            this.btnAppend.FrontImage = null;
            this.btnAppend.HoverImage = global::Fitness.Design.Classic.Properties.Resources.InsertHover;
            this.btnAppend.Image = global::Fitness.Design.Classic.Properties.Resources.InsertDefault;
            this.btnAppend.Location = new System.Drawing.Point(341, 399);
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Size = new System.Drawing.Size(84, 33);
            this.btnAppend.TabIndex = 28;
            this.btnAppend.Tag = "";
            this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
            // 
            // FormHeatCalculator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(153)))), ((int)(((byte)(233)))));
            this.ClientSize = new System.Drawing.Size(800, 570);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.TitleBar);
            this.Controls.Add(this.lvCalc);
            this.Controls.Add(this.tvCategory);
            this.Controls.Add(this.lvData);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAppend);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(1440, 866);
            this.MinimumSize = new System.Drawing.Size(800, 570);
            this.Name = "FormHeatCalculator";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "每日热量平衡计算器";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvData;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colProtein;
        private System.Windows.Forms.ColumnHeader colFat;
        private System.Windows.Forms.ImageList istData;
        private System.Windows.Forms.ColumnHeader colCho;
        private System.Windows.Forms.ListView lvCalc;
        private System.Windows.Forms.ColumnHeader colCalcName;
        private System.Windows.Forms.ColumnHeader colCalcWeight;
        private System.Windows.Forms.ColumnHeader colCalcEnergy;
        private System.Windows.Forms.Label label2;
        private Framework.UI.WinForm.Controls.PromptedTextBox txtSearch;
        private System.Windows.Forms.TreeView tvCategory;
        private Fitness.Design.ContainerPlugins.TitleBarPluginsContainer TitleBar;
        private Framework.UI.WinForm.Controls.StaticButton btnClear;
        private Framework.UI.WinForm.Controls.StaticButton btnRemove;
        private Framework.UI.WinForm.Controls.StaticButton btnAppend;
        private System.Windows.Forms.ColumnHeader colCalcProtein;
        private System.Windows.Forms.ColumnHeader colCalcFat;
        private System.Windows.Forms.ColumnHeader colCalcCho;
        private System.Windows.Forms.ListView MovementLV;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private Framework.UI.WinForm.Controls.StaticButton staticButton1;
        private Framework.UI.WinForm.Controls.StaticButton staticButton2;
        private Framework.UI.WinForm.Controls.StaticButton staticButton3;
        private System.Windows.Forms.ListView CalcMovementLV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
    }
}
