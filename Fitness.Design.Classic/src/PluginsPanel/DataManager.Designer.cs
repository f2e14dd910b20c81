namespace Fitness.Design.Classic.PluginsPanel {
    partial class DataManager {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataManager));
            this.lvData = new System.Windows.Forms.ListView();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colAge = new System.Windows.Forms.ColumnHeader();
            this.colHeight = new System.Windows.Forms.ColumnHeader();
            this.colWeight = new System.Windows.Forms.ColumnHeader();
            this.bmrCol = new System.Windows.Forms.ColumnHeader();
            this.AreaCol = new System.Windows.Forms.ColumnHeader();
            this.waterCol = new System.Windows.Forms.ColumnHeader();
            this.colBmi = new System.Windows.Forms.ColumnHeader();
            this.colFp = new System.Windows.Forms.ColumnHeader();
            this.colWaist = new System.Windows.Forms.ColumnHeader();
            this.colHip = new System.Windows.Forms.ColumnHeader();
            this.colWhr = new System.Windows.Forms.ColumnHeader();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDelete = new Framework.UI.WinForm.Controls.StaticButton();
            this.btnView = new Framework.UI.WinForm.Controls.StaticButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnReturn = new Framework.UI.WinForm.Controls.StaticButton();
            this.SuspendLayout();
            // 
            // lvData
            // 
            this.lvData.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvData.CheckBoxes = true;
            this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colDate,
            this.colAge,
            this.colHeight,
            this.colWeight,
            this.bmrCol,
            this.AreaCol,
            this.waterCol,
            this.colBmi,
            this.colFp,
            this.colWaist,
            this.colHip,
            this.colWhr});
            this.lvData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lvData.FullRowSelect = true;
            this.lvData.GridLines = true;
            this.lvData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvData.HideSelection = false;
            this.lvData.Location = new System.Drawing.Point(6, 33);
            this.lvData.MultiSelect = false;
            this.lvData.Name = "lvData";
            this.lvData.Size = new System.Drawing.Size(652, 466);
            this.lvData.TabIndex = 3;
            this.lvData.UseCompatibleStateImageBehavior = false;
            this.lvData.View = System.Windows.Forms.View.Details;
            this.lvData.SelectedIndexChanged += new System.EventHandler(this.lvData_SelectedIndexChanged);
            // 
            // colId
            // 
            this.colId.Text = "序号";
            this.colId.Width = 55;
            // 
            // colDate
            // 
            this.colDate.Text = "测量时间";
            this.colDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colDate.Width = 135;
            // 
            // colAge
            // 
            this.colAge.Text = "年龄";
            this.colAge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAge.Width = 40;
            // 
            // colHeight
            // 
            this.colHeight.Text = "身高";
            this.colHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colHeight.Width = 50;
            // 
            // colWeight
            // 
            this.colWeight.Text = "体重";
            this.colWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colWeight.Width = 50;
            // 
            // bmrCol
            // 
            this.bmrCol.Text = "基础代谢率";
            this.bmrCol.Width = 80;
            // 
            // AreaCol
            // 
            this.AreaCol.Text = "人体表面积";
            this.AreaCol.Width = 80;
            // 
            // waterCol
            // 
            this.waterCol.Text = "水份含量";
            this.waterCol.Width = 70;
            // 
            // colBmi
            // 
            this.colBmi.Text = "BMI";
            this.colBmi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBmi.Width = 50;
            // 
            // colFp
            // 
            this.colFp.Text = "脂肪率";
            this.colFp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colWaist
            // 
            this.colWaist.Text = "腰围";
            this.colWaist.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colWaist.Width = 45;
            // 
            // colHip
            // 
            this.colHip.Text = "臀围";
            this.colHip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colHip.Width = 45;
            // 
            // colWhr
            // 
            this.colWhr.Text = "腰臀比";
            this.colWhr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkAll
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAll.AutoSize = true;
            this.chkAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkAll.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkAll.Location = new System.Drawing.Point(9, 498);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(73, 21);
            this.chkAll.TabIndex = 4;
            this.chkAll.Text = "选择全部";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(86, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowCheckBox = true;
            this.dtpFrom.ShowUpDown = true;
            this.dtpFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpFrom.TabIndex = 5;
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "yyyy-MM-dd";
            this.dtpTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(204, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ShowCheckBox = true;
            this.dtpTo.ShowUpDown = true;
            this.dtpTo.Size = new System.Drawing.Size(100, 23);
            this.dtpTo.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "测量日期: 从";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.Location = new System.Drawing.Point(185, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "到";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.DisableImage = global::Fitness.Design.Classic.Properties.Resources.FindDisable;
            this.btnDelete.DownImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.DownImage")));
            this.btnDelete.DrawFrontImage = false;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnDelete.FrontImage = null;
            this.btnDelete.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.HoverImage")));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(400, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(84, 33);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Tag = "";
            this.btnDelete.Text = "删除(&D)";
            this.toolTip1.SetToolTip(this.btnDelete, "删除(&D)");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.Transparent;
            this.btnView.DisableImage = global::Fitness.Design.Classic.Properties.Resources.FindDisable;
            this.btnView.DownImage = global::Fitness.Design.Classic.Properties.Resources.FindDefault;
            this.btnView.DrawFrontImage = false;
            this.btnView.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnView.FrontImage = null;
            this.btnView.HoverImage = global::Fitness.Design.Classic.Properties.Resources.FindHover;
            this.btnView.Image = global::Fitness.Design.Classic.Properties.Resources.FindDefault;
            this.btnView.Location = new System.Drawing.Point(311, 0);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(84, 33);
            this.btnView.TabIndex = 26;
            this.btnView.Tag = "";
            this.btnView.Text = "查找(&F)";
            this.toolTip1.SetToolTip(this.btnView, "查找(&F)");
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.DisableImage = global::Fitness.Design.Classic.Properties.Resources.ReturnDisable;
            this.btnReturn.DownImage = global::Fitness.Design.Classic.Properties.Resources.ReturnDefault;
            this.btnReturn.DrawFrontImage = false;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnReturn.FrontImage = null;
            this.btnReturn.HoverImage = global::Fitness.Design.Classic.Properties.Resources.ReturnHover;
            this.btnReturn.Image = global::Fitness.Design.Classic.Properties.Resources.ReturnDefault;
            this.btnReturn.Location = new System.Drawing.Point(490, 0);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(84, 33);
            this.btnReturn.TabIndex = 28;
            this.btnReturn.Tag = "";
            this.btnReturn.Text = "返回(&R)";
            this.toolTip1.SetToolTip(this.btnReturn, "返回(&R)");
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // DataManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lvData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnDelete);
            this.Name = "DataManager";
            this.Size = new System.Drawing.Size(664, 522);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvData;
        private System.Windows.Forms.ColumnHeader colWhr;
        private System.Windows.Forms.ColumnHeader colAge;
        private System.Windows.Forms.ColumnHeader colWeight;
        private System.Windows.Forms.ColumnHeader colWaist;
        private System.Windows.Forms.ColumnHeader colHip;
        private System.Windows.Forms.ColumnHeader colBmi;
        private System.Windows.Forms.ColumnHeader colFp;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader colHeight;
        private Framework.UI.WinForm.Controls.StaticButton btnDelete;
        private Framework.UI.WinForm.Controls.StaticButton btnView;
        private System.Windows.Forms.ToolTip toolTip1;
        private Framework.UI.WinForm.Controls.StaticButton btnReturn;
        private System.Windows.Forms.ColumnHeader waterCol;
        private System.Windows.Forms.ColumnHeader AreaCol;
        private System.Windows.Forms.ColumnHeader bmrCol;
    }
}
