/*
 * A start panel that shows four image buttons in a 2×2 table, each with a tooltip and a caption
 * label underneath. The calculator and knowledge buttons open modal dialogs placed just inside the
 * main window. The data button looks up the "DataManager" view container and initializes it with
 * this panel as sender. The analysis button only shows a message box. RefreshStyle re-skins the
 * labels, the buttons and the table background from CommonData.Style, and falls back to the
 * designer's resource images when no style is set.
 */
namespace Fitness.Design.Classic.PluginsPanel
{
    using Fitness.Design.Classic.Controls;
    using Fitness.IDesign;
    using Fitness.Module;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// 开始界面帮助类
    /// </summary>
    public class HealthHelp : ContentBase
    {
        /// <summary>
        /// Owns toolTip1, which InitializeComponent creates with this container, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private Framework.UI.WinForm.Controls.DynamicButton DataButton;
        private Framework.UI.WinForm.Controls.DynamicButton CalcButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Framework.UI.WinForm.Controls.DynamicButton KnowledgeButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Framework.UI.WinForm.Controls.DynamicButton AnlyButton;
        private System.Windows.Forms.Label label4;


        public HealthHelp():base()
        {
            // Must run first: RefreshStyle and the click handlers use the controls created here,
            // and those fields stay null until then.
            InitializeComponent();

            this.AddContainer = true;
          
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        public override void Initialize(object sender)
        {
            base.Initialize(sender);

        }

      
        /// <summary>
        /// 刷新风格
        /// </summary>
        public override void RefreshStyle()
        {
            // When no style is loaded, the return also skips base.RefreshStyle, so the designer's
            // images and colors stay in place.
            if (CommonData.Style == null)
            {
                return;
            }
            // Only label1 to label3 are recolored here.
            this.label1.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            this.label2.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            this.label3.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            // Each button takes four images whose keys share a prefix. The disabled image reuses
            // the Default key, as in the designer. The button's RefreshStyle is called only after
            // all four are assigned.
            this.CalcButton.DisableImage = CommonData.Style.GetStyleImage("CalcDefault");
            this.CalcButton.DownImage = CommonData.Style.GetStyleImage("CalcDown");
            this.CalcButton.HoverImage = CommonData.Style.GetStyleImage("CalcHover");
            this.CalcButton.Image = CommonData.Style.GetStyleImage("CalcDefault");
            this.CalcButton.RefreshStyle();
            this.KnowledgeButton.DisableImage = CommonData.Style.GetStyleImage("KnowDefault");
            this.KnowledgeButton.DownImage = CommonData.Style.GetStyleImage("KnowDown");
            this.KnowledgeButton.HoverImage = CommonData.Style.GetStyleImage("KnowHover");
            this.KnowledgeButton.Image = CommonData.Style.GetStyleImage("KnowDefault");
            this.KnowledgeButton.RefreshStyle();
            this.DataButton.DisableImage = CommonData.Style.GetStyleImage("DataDefault");
            this.DataButton.DownImage = CommonData.Style.GetStyleImage("DataDown");
            this.DataButton.HoverImage = CommonData.Style.GetStyleImage("DataHover");
            this.DataButton.Image = CommonData.Style.GetStyleImage("DataDefault");
            this.DataButton.RefreshStyle();
            this.AnlyButton.DisableImage = CommonData.Style.GetStyleImage("AnlyDefault");
            this.AnlyButton.DownImage = CommonData.Style.GetStyleImage("AnlyDown");
            this.AnlyButton.HoverImage = CommonData.Style.GetStyleImage("AnlyHover");
            this.AnlyButton.Image = CommonData.Style.GetStyleImage("AnlyDefault");
            this.AnlyButton.RefreshStyle();
            this.tableLayoutPanel1.BackgroundImage = CommonData.Style.GetStyleImage("helpBack");

            // The base refresh runs last, after this panel's own controls have been re-skinned.
            base.RefreshStyle();
        }

        private void PanlButton_Click(object sender, EventArgs e)
        {

            FormHeatCalculator frmCalculator = new FormHeatCalculator();
            // Without Manual, WinForms would ignore the Location set on the next line.
            frmCalculator.StartPosition = FormStartPosition.Manual;
            // The dialog sits 30 px right of and below the main window; a main window at (100, 50)
            // puts it at (130, 80).
            frmCalculator.Location = new Point(MainContainer.Instance.Location.X + 30, MainContainer.Instance.Location.Y + 30);
            // Blocks until the dialog closes, with this control as its owner.
            frmCalculator.ShowDialog(this);
           
        }

        private void dynamicButton1_Click(object sender, EventArgs e)
        {

            FormKnowledge frm = new FormKnowledge();
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(MainContainer.Instance.Location.X + 30, MainContainer.Instance.Location.Y + 30);

            frm.ShowDialog(this);          
        }

        private void DiaryButton_Click(object sender, EventArgs e)
        {
            // Looks up the view container by key and stores it in Associate; a null result skips
            // initialization.
            this.Associate = MainContainer.GetContainer( ContainerStyle.View)["DataManager"];
            if (this.Associate != null)
            {
                // Passes this panel as the sender, so the target view knows where it was opened
                // from.
                this.Associate.Initialize(this);
                
            }
        }

        private void dynamicButton2_Click(object sender, EventArgs e)
        {
            Associate = MainContainer.GetContainer(ContainerStyle.View)["TrendAnalysis"];
            if (Associate != null)
            {
                Associate.Initialize(this);
            }
        }

        private void AnlyButton_Click(object sender, EventArgs e)
        {
            // Shows an information box and opens no view.
            Fitness.Design.Classic.Controls.MessageBox.Show("正在开发中...", "提示信息",MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// 销毁控件等
        /// </summary>
        /// <param name="disposing"></param>
        [DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
        protected override void Dispose(bool disposing)
        {
            // The tooltip container is released only on an explicit dispose, while base.Dispose
            // runs in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Framework.UI.WinForm.Controls.Margin margin = new Framework.UI.WinForm.Controls.Margin();
            Framework.UI.WinForm.Controls.Margin margin2 = new Framework.UI.WinForm.Controls.Margin();
            Framework.UI.WinForm.Controls.Margin margin3 = new Framework.UI.WinForm.Controls.Margin();
            Framework.UI.WinForm.Controls.Margin margin4 = new Framework.UI.WinForm.Controls.Margin();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.KnowledgeButton = new Framework.UI.WinForm.Controls.DynamicButton();
            this.DataButton = new Framework.UI.WinForm.Controls.DynamicButton();
            this.CalcButton = new Framework.UI.WinForm.Controls.DynamicButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.AnlyButton = new Framework.UI.WinForm.Controls.DynamicButton();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // KnowledgeButton
            // 
            this.KnowledgeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.KnowledgeButton.AnimationsSpeed = 40;
            this.KnowledgeButton.AutoAnimations = false;
            this.KnowledgeButton.BackColor = System.Drawing.Color.Transparent;
            this.KnowledgeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.KnowledgeButton.DisableImage = global::Fitness.Design.Classic.Properties.Resources.KnowDefault;
            this.KnowledgeButton.DownImage = global::Fitness.Design.Classic.Properties.Resources.KnowDefault;
            this.KnowledgeButton.HoverImage = global::Fitness.Design.Classic.Properties.Resources.KnowHover;
            this.KnowledgeButton.Image = global::Fitness.Design.Classic.Properties.Resources.KnowDefault;
            this.KnowledgeButton.InitSize = 12;
            this.KnowledgeButton.Location = new System.Drawing.Point(347, 45);
            margin.AllMargin = 0;
            margin.BottomMargin = 0;
            margin.LeftMargin = 0;
            margin.RightMargin = 0;
            margin.TopMargin = 0;
            this.KnowledgeButton.margin = margin;
            this.KnowledgeButton.Margin = new System.Windows.Forms.Padding(3, 3, 50, 3);
            this.KnowledgeButton.Name = "KnowledgeButton";
            this.KnowledgeButton.SelectedOffsetValue = 3;
            this.KnowledgeButton.Size = new System.Drawing.Size(150, 150);
            this.KnowledgeButton.TabIndex = 17;
            this.KnowledgeButton.Text = null;
            this.toolTip1.SetToolTip(this.KnowledgeButton, "健康知识库");
            this.KnowledgeButton.Click += new System.EventHandler(this.dynamicButton1_Click);
            // 
            // DataButton
            // 
            this.DataButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.DataButton.AnimationsSpeed = 40;
            this.DataButton.AutoAnimations = false;
            this.DataButton.BackColor = System.Drawing.Color.Transparent;
            this.DataButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DataButton.DisableImage = global::Fitness.Design.Classic.Properties.Resources.DataDefault;
            this.DataButton.DownImage = global::Fitness.Design.Classic.Properties.Resources.DataDefault;
            this.DataButton.HoverImage = global::Fitness.Design.Classic.Properties.Resources.DataHover;
            this.DataButton.Image = global::Fitness.Design.Classic.Properties.Resources.DataDefault;
            this.DataButton.InitSize = 12;
            this.DataButton.Location = new System.Drawing.Point(97, 292);
            margin2.AllMargin = 0;
            margin2.BottomMargin = 0;
            margin2.LeftMargin = 0;
            margin2.RightMargin = 0;
            margin2.TopMargin = 0;
            this.DataButton.margin = margin2;
            this.DataButton.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.DataButton.Name = "DataButton";
            this.DataButton.SelectedOffsetValue = 3;
            this.DataButton.Size = new System.Drawing.Size(150, 150);
            this.DataButton.TabIndex = 16;
            this.DataButton.Text = null;
            this.toolTip1.SetToolTip(this.DataButton, "测量数据管理");
            this.DataButton.Click += new System.EventHandler(this.DiaryButton_Click);
            // 
            // CalcButton
            // 
            this.CalcButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CalcButton.AnimationsSpeed = 40;
            this.CalcButton.AutoAnimations = false;
            this.CalcButton.BackColor = System.Drawing.Color.Transparent;
            this.CalcButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CalcButton.DisableImage = global::Fitness.Design.Classic.Properties.Resources.CalcDefault;
            this.CalcButton.DownImage = global::Fitness.Design.Classic.Properties.Resources.CalcDefault;
            this.CalcButton.HoverImage = global::Fitness.Design.Classic.Properties.Resources.CalcHover;
            this.CalcButton.Image = global::Fitness.Design.Classic.Properties.Resources.CalcDefault;
            this.CalcButton.InitSize = 12;
            this.CalcButton.Location = new System.Drawing.Point(50, 45);
            margin3.AllMargin = 0;
            margin3.BottomMargin = 0;
            margin3.LeftMargin = 0;
            margin3.RightMargin = 0;
            margin3.TopMargin = 0;
            this.CalcButton.margin = margin3;
            this.CalcButton.Margin = new System.Windows.Forms.Padding(3, 3, 50, 3);
            this.CalcButton.Name = "CalcButton";
            this.CalcButton.SelectedOffsetValue = 3;
            this.CalcButton.Size = new System.Drawing.Size(150, 150);
            this.CalcButton.TabIndex = 15;
            this.CalcButton.Text = null;
            this.toolTip1.SetToolTip(this.CalcButton, "热量平衡计算器");
            this.CalcButton.Click += new System.EventHandler(this.PanlButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackgroundImage = global::Fitness.Design.Classic.Properties.Resources.helpBack;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.KnowledgeButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.DataButton, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.CalcButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.AnlyButton, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(594, 497);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.label1.Location = new System.Drawing.Point(64, 201);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 50, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 21);
            this.label1.TabIndex = 19;
            this.label1.Text = "热量平衡计算器";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.label2.Location = new System.Drawing.Point(377, 201);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 50, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 21);
            this.label2.TabIndex = 19;
            this.label2.Text = "健康知识库";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.label3.Location = new System.Drawing.Point(432, 448);
            this.label3.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 21);
            this.label3.TabIndex = 19;
            this.label3.Text = "塑身运动指导";
            // 
            // AnlyButton
            // 
            this.AnlyButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.AnlyButton.AnimationsSpeed = 40;
            this.AnlyButton.AutoAnimations = false;
            this.AnlyButton.BackColor = System.Drawing.Color.Transparent;
            this.AnlyButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AnlyButton.HoverImage = global::Fitness.Design.Classic.Properties.Resources.AnlyHover;
            this.AnlyButton.Image = global::Fitness.Design.Classic.Properties.Resources.AnlyDefault;
            this.AnlyButton.InitSize = 12;
            this.AnlyButton.Location = new System.Drawing.Point(394, 292);
            margin4.AllMargin = 0;
            margin4.BottomMargin = 0;
            margin4.LeftMargin = 0;
            margin4.RightMargin = 0;
            margin4.TopMargin = 0;
            this.AnlyButton.margin = margin4;
            this.AnlyButton.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.AnlyButton.Name = "AnlyButton";
            this.AnlyButton.SelectedOffsetValue = 3;
            this.AnlyButton.Size = new System.Drawing.Size(150, 150);
            this.AnlyButton.TabIndex = 16;
            this.AnlyButton.Text = null;
            this.AnlyButton.Click += new System.EventHandler(this.AnlyButton_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(115)))));
            this.label4.Location = new System.Drawing.Point(119, 448);
            this.label4.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 21);
            this.label4.TabIndex = 20;
            this.label4.Text = "测量数据管理";
            // 
            // HealthHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = false;
            this.Name = "HealthHelp";
            this.Size = new System.Drawing.Size(594, 497);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
