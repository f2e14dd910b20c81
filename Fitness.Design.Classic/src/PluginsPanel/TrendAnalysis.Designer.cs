using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace Fitness.Design.Classic.PluginsPanel
{
    partial class TrendAnalysis
    {
        private System.ComponentModel.IContainer components;
        private ZedGraphControl MainChart;
        private ZedGraphControl chartBmi;
        private ZedGraphControl chartWeight;
        private ZedGraphControl chartWhr;
        private ZedGraphControl chartFp;
        private System.Windows.Forms.Label label1;
        private RadioButton rbnOneMonth;
        private RadioButton rbnThreeMonths;
        private RadioButton rbnHalfYear;
        private RadioButton rbnOneYear;
        private ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainChart = new ZedGraphControl();
            this.chartWeight = new ZedGraphControl();
            this.chartWhr = new ZedGraphControl();
            this.chartFp = new ZedGraphControl();
            this.chartBmi = new ZedGraphControl();
            this.label1 = new System.Windows.Forms.Label();
            this.rbnOneMonth = new RadioButton();
            this.rbnThreeMonths = new RadioButton();
            this.rbnHalfYear = new RadioButton();
            this.rbnOneYear = new RadioButton();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainChart
            // 
            this.MainChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.MainChart.IsEnableHZoom = false;
            this.MainChart.IsEnableVZoom = false;
            this.MainChart.IsEnableWheelZoom = false;
            this.MainChart.IsShowContextMenu = false;
            this.MainChart.IsShowCopyMessage = false;
            this.MainChart.Location = new Point(0, 0);
            this.MainChart.Margin = new Padding(0);
            this.MainChart.Name = "MainChart";
            this.MainChart.ScrollGrace = 0D;
            this.MainChart.ScrollMaxX = 0D;
            this.MainChart.ScrollMaxY = 0D;
            this.MainChart.ScrollMaxY2 = 0D;
            this.MainChart.ScrollMinX = 0D;
            this.MainChart.ScrollMinY = 0D;
            this.MainChart.ScrollMinY2 = 0D;
            this.MainChart.Size = new Size(640, 427);
            this.MainChart.TabIndex = 5;
            // 
            // chartWeight
            // 
            this.chartWeight.Anchor = AnchorStyles.Bottom;
            this.chartWeight.Cursor = Cursors.Hand;
            this.chartWeight.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chartWeight.IsEnableHPan = false;
            this.chartWeight.IsEnableHZoom = false;
            this.chartWeight.IsEnableVZoom = false;
            this.chartWeight.IsEnableWheelZoom = false;
            this.chartWeight.IsShowContextMenu = false;
            this.chartWeight.IsShowCopyMessage = false;
            this.chartWeight.Location = new Point(81, 461);
            this.chartWeight.Margin = new Padding(0);
            this.chartWeight.Name = "chartWeight";
            this.chartWeight.ScrollGrace = 0D;
            this.chartWeight.ScrollMaxX = 0D;
            this.chartWeight.ScrollMaxY = 0D;
            this.chartWeight.ScrollMaxY2 = 0D;
            this.chartWeight.ScrollMinX = 0D;
            this.chartWeight.ScrollMinY = 0D;
            this.chartWeight.ScrollMinY2 = 0D;
            this.chartWeight.Size = new Size(110, 100);
            this.chartWeight.TabIndex = 11;
            this.toolTip1.SetToolTip(this.chartWeight, "按(Alt+W)键查看体重趋势分析图");
            this.chartWeight.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.ZoomChart_MouseDownEvent);
            this.chartWeight.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.ZoomChart_MouseUpEvent);
            this.chartWeight.MouseEnter += new System.EventHandler(this.ZoomChart_MouseEnter);
            this.chartWeight.Click += new System.EventHandler(this.chartChartType_Click);
            this.chartWeight.MouseLeave += new System.EventHandler(this.ZoomChart_MouseLeave);
            // 
            // chartWhr
            // 
            this.chartWhr.Anchor = AnchorStyles.Bottom;
            this.chartWhr.Cursor = Cursors.Hand;
            this.chartWhr.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chartWhr.IsEnableHPan = false;
            this.chartWhr.IsEnableHZoom = false;
            this.chartWhr.IsEnableVZoom = false;
            this.chartWhr.IsEnableWheelZoom = false;
            this.chartWhr.IsShowContextMenu = false;
            this.chartWhr.IsShowCopyMessage = false;
            this.chartWhr.Location = new Point(471, 461);
            this.chartWhr.Margin = new Padding(0);
            this.chartWhr.Name = "chartWhr";
            this.chartWhr.ScrollGrace = 0D;
            this.chartWhr.ScrollMaxX = 0D;
            this.chartWhr.ScrollMaxY = 0D;
            this.chartWhr.ScrollMaxY2 = 0D;
            this.chartWhr.ScrollMinX = 0D;
            this.chartWhr.ScrollMinY = 0D;
            this.chartWhr.ScrollMinY2 = 0D;
            this.chartWhr.Size = new Size(110, 100);
            this.chartWhr.TabIndex = 10;
            this.toolTip1.SetToolTip(this.chartWhr, "按(Alt+R)键查看腰臀比(WHR)趋势分析图");
            this.chartWhr.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.ZoomChart_MouseDownEvent);
            this.chartWhr.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.ZoomChart_MouseUpEvent);
            this.chartWhr.MouseEnter += new System.EventHandler(this.ZoomChart_MouseEnter);
            this.chartWhr.Click += new System.EventHandler(this.chartChartType_Click);
            this.chartWhr.MouseLeave += new System.EventHandler(this.ZoomChart_MouseLeave);
            // 
            // chartFp
            // 
            this.chartFp.AllowDrop = true;
            this.chartFp.Anchor = AnchorStyles.Bottom;
            this.chartFp.Cursor = Cursors.Hand;
            this.chartFp.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chartFp.IsEnableHPan = false;
            this.chartFp.IsEnableHZoom = false;
            this.chartFp.IsEnableVZoom = false;
            this.chartFp.IsEnableWheelZoom = false;
            this.chartFp.IsShowContextMenu = false;
            this.chartFp.IsShowCopyMessage = false;
            this.chartFp.Location = new Point(341, 461);
            this.chartFp.Margin = new Padding(0);
            this.chartFp.Name = "chartFp";
            this.chartFp.ScrollGrace = 0D;
            this.chartFp.ScrollMaxX = 0D;
            this.chartFp.ScrollMaxY = 0D;
            this.chartFp.ScrollMaxY2 = 0D;
            this.chartFp.ScrollMinX = 0D;
            this.chartFp.ScrollMinY = 0D;
            this.chartFp.ScrollMinY2 = 0D;
            this.chartFp.Size = new Size(110, 100);
            this.chartFp.TabIndex = 9;
            this.toolTip1.SetToolTip(this.chartFp, "按(Alt+F)键查看脂肪率(FP)趋势分析图");
            this.chartFp.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.ZoomChart_MouseDownEvent);
            this.chartFp.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.ZoomChart_MouseUpEvent);
            this.chartFp.MouseEnter += new System.EventHandler(this.ZoomChart_MouseEnter);
            this.chartFp.Click += new System.EventHandler(this.chartChartType_Click);
            this.chartFp.MouseLeave += new System.EventHandler(this.ZoomChart_MouseLeave);
            // 
            // chartBmi
            // 
            this.chartBmi.Anchor = AnchorStyles.Bottom;
            this.chartBmi.Cursor = Cursors.Hand;
            this.chartBmi.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chartBmi.IsEnableHPan = false;
            this.chartBmi.IsEnableHZoom = false;
            this.chartBmi.IsEnableVZoom = false;
            this.chartBmi.IsEnableWheelZoom = false;
            this.chartBmi.IsShowContextMenu = false;
            this.chartBmi.IsShowCopyMessage = false;
            this.chartBmi.Location = new Point(211, 461);
            this.chartBmi.Margin = new Padding(0);
            this.chartBmi.Name = "chartBmi";
            this.chartBmi.ScrollGrace = 0D;
            this.chartBmi.ScrollMaxX = 0D;
            this.chartBmi.ScrollMaxY = 0D;
            this.chartBmi.ScrollMaxY2 = 0D;
            this.chartBmi.ScrollMinX = 0D;
            this.chartBmi.ScrollMinY = 0D;
            this.chartBmi.ScrollMinY2 = 0D;
            this.chartBmi.Size = new Size(110, 100);
            this.chartBmi.TabIndex = 8;
            this.toolTip1.SetToolTip(this.chartBmi, "按(Alt+B)键查看BMI趋势分析图");
            this.chartBmi.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.ZoomChart_MouseDownEvent);
            this.chartBmi.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.ZoomChart_MouseUpEvent);
            this.chartBmi.MouseEnter += new System.EventHandler(this.ZoomChart_MouseEnter);
            this.chartBmi.Click += new System.EventHandler(this.chartChartType_Click);
            this.chartBmi.MouseLeave += new System.EventHandler(this.ZoomChart_MouseLeave);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Location = new Point(3, 449);
            this.label1.Name = "label1";
            this.label1.Size = new Size(756, 2);
            this.label1.TabIndex = 12;
            // 
            // rbnOneMonth
            // 
            this.rbnOneMonth.Anchor = AnchorStyles.Right;
            this.rbnOneMonth.AutoSize = true;
            this.rbnOneMonth.Checked = true;
            this.rbnOneMonth.FlatStyle = FlatStyle.Popup;
            this.rbnOneMonth.Font = new Font("微软雅黑", 9F);
            this.rbnOneMonth.Location = new Point(643, 154);
            this.rbnOneMonth.Name = "rbnOneMonth";
            this.rbnOneMonth.Size = new Size(93, 21);
            this.rbnOneMonth.TabIndex = 13;
            this.rbnOneMonth.TabStop = true;
            this.rbnOneMonth.Text = "近一个月(&M)";
            this.rbnOneMonth.UseVisualStyleBackColor = false;
            this.rbnOneMonth.CheckedChanged += new System.EventHandler(this.rbnDateType_CheckedChanged);
            // 
            // rbnThreeMonths
            // 
            this.rbnThreeMonths.Anchor = AnchorStyles.Right;
            this.rbnThreeMonths.AutoSize = true;
            this.rbnThreeMonths.FlatStyle = FlatStyle.Popup;
            this.rbnThreeMonths.Font = new Font("微软雅黑", 9F);
            this.rbnThreeMonths.Location = new Point(643, 177);
            this.rbnThreeMonths.Name = "rbnThreeMonths";
            this.rbnThreeMonths.Size = new Size(88, 21);
            this.rbnThreeMonths.TabIndex = 13;
            this.rbnThreeMonths.Text = "近三个月(&T)";
            this.rbnThreeMonths.UseVisualStyleBackColor = false;
            this.rbnThreeMonths.CheckedChanged += new System.EventHandler(this.rbnDateType_CheckedChanged);
            // 
            // rbnHalfYear
            // 
            this.rbnHalfYear.Anchor = AnchorStyles.Right;
            this.rbnHalfYear.AutoSize = true;
            this.rbnHalfYear.FlatStyle = FlatStyle.Popup;
            this.rbnHalfYear.Font = new Font("微软雅黑", 9F);
            this.rbnHalfYear.Location = new Point(643, 200);
            this.rbnHalfYear.Name = "rbnHalfYear";
            this.rbnHalfYear.Size = new Size(78, 21);
            this.rbnHalfYear.TabIndex = 13;
            this.rbnHalfYear.Text = "近半年(&H)";
            this.rbnHalfYear.UseVisualStyleBackColor = false;
            this.rbnHalfYear.CheckedChanged += new System.EventHandler(this.rbnDateType_CheckedChanged);
            // 
            // rbnOneYear
            // 
            this.rbnOneYear.Anchor = AnchorStyles.Right;
            this.rbnOneYear.AutoSize = true;
            this.rbnOneYear.FlatStyle = FlatStyle.Popup;
            this.rbnOneYear.Font = new Font("微软雅黑", 9F);
            this.rbnOneYear.Location = new Point(643, 223);
            this.rbnOneYear.Name = "rbnOneYear";
            this.rbnOneYear.Size = new Size(76, 21);
            this.rbnOneYear.TabIndex = 13;
            this.rbnOneYear.Text = "近一年(&Y)";
            this.rbnOneYear.UseVisualStyleBackColor = false;
            this.rbnOneYear.CheckedChanged += new System.EventHandler(this.rbnDateType_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.Controls.Add(this.rbnOneYear);
            this.panel1.Controls.Add(this.rbnOneMonth);
            this.panel1.Controls.Add(this.rbnThreeMonths);
            this.panel1.Controls.Add(this.rbnHalfYear);
            this.panel1.Controls.Add(this.MainChart);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(742, 427);
            this.panel1.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = SystemColors.Desktop;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Location = new Point(9, 7);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(1);
            this.panel2.Size = new Size(744, 429);
            this.panel2.TabIndex = 15;
            // 
            // TrendAnalysis
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chartWeight);
            this.Controls.Add(this.chartWhr);
            this.Controls.Add(this.chartFp);
            this.Controls.Add(this.chartBmi);
            this.Name = "TrendAnalysis";
            this.Size = new Size(762, 569);
            this.Click += new System.EventHandler(this.TrendAnalysis_Click);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
