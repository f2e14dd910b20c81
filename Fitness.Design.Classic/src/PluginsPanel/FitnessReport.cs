/*
 * Hosts the personal health report in a WebBrowser that fills the panel above a right-to-left
 * button strip. Initialize fetches the report HTML from FitnessReportManager and displays it; Save
 * asks for a file name and has FitnessReportManager write the report there; Back calls
 * ReportReturn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fitness.Module;
using Fitness.Module.Report;

namespace Fitness.Design.Classic.PluginsPanel
{
    /// <summary>
    /// 个人健康报告：测量分析完成后显示 FitnessReportManager.LoadReport 生成的页面，可保存为 HTML 文件（及其图片目录）
    /// </summary>
    public class FitnessReport : ContentBase
    {
        private readonly WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill, AllowWebBrowserDrop = false };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        private readonly SaveFileDialog saveDialog = new SaveFileDialog { Filter = "网页文件|*.html", DefaultExt = "html", FileName = "健康报告.html" };

        public FitnessReport()
        {
            Name = "FitnessReport";
            AddContainer = true;
            Button back = new Button { Text = "返回(&R)", Size = new Size(84, 28) };
            Button save = new Button { Text = "保存报告(&S)", Size = new Size(100, 28) };
            back.Click += delegate { ReportReturn(); };
            save.Click += new EventHandler(save_Click);
            // With right-to-left flow the first button added, back, sits at the right edge and
            // save sits to its left.
            buttons.Controls.Add(back);
            buttons.Controls.Add(save);
            // The browser is added before the strip, so the bottom-docked strip is laid out first
            // and the filled browser takes the space that remains.
            Controls.Add(browser);
            Controls.Add(buttons);
        }

        /// <summary>当前显示的报告</summary>
        public string ReportHtml { get; private set; }

        /// <summary>
        /// 显示当前用户最近一次测量的报告
        /// </summary>
        public override void Initialize(object sender)
        {
            ReportHtml = FitnessReportManager.LoadReport();
            browser.DocumentText = ReportHtml;
            base.Initialize(sender);
        }

        public override void RefreshStyle()
        {
            if (CommonData.Style != null)
            {
                buttons.BackColor = CommonData.Style.GetStyleColor("BackColor");
            }
            base.RefreshStyle();
        }

        private void save_Click(object sender, EventArgs e)
        {
            // A cancelled file dialog does nothing; the warning appears only when SaveReport
            // reports failure.
            if (saveDialog.ShowDialog(FindForm()) == DialogResult.OK && !FitnessReportManager.SaveReport(saveDialog.FileName))
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("保存报告时出错", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
