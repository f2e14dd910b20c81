/*
 * Shows one attachment as a row with an icon, a text label and a delete image, and sizes itself to
 * its text. Setting Text or calling SetCtlBounds runs SetWidth and then SetHeight. Width comes
 * first because the height step divides the measured text width by the label width that SetWidth
 * has just set. MaxWidth caps the row width, and a click on the delete image is raised as this
 * control's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fitness.Design.Classic.Controls
{
    /// <summary>
    /// 界面下方附件样式的控件
    /// </summary>
    [ToolboxItem(false)]
    public partial class AttachmentBut : UserControl
    {
        public AttachmentBut(int ParentWidth)
        {
            InitializeComponent();
            // The cap is only stored here; nothing is resized until Text is set or SetCtlBounds is
            // called.
            MaxWidth = ParentWidth;
        }

        [Browsable(true)]
        [Description("与控件关联的文本")]
        [DefaultValue("")]
        [Category("外观")]
        public override string Text
        {
            get
            {
                return CtlText.Text;
            }
            set
            {
                this.CtlText.Text = value;
                SetWidth();
                SetHeight();
            }
        }

        /// <summary>
        /// 控件最大宽度
        /// </summary>
        [Category("外观")]
        [Description("控件最大宽度")]
        [Browsable(true)]
        [DefaultValue(729)]
        public int MaxWidth { get; set; }

        /// <summary>
        /// 点击关闭事件
        /// 调用了父类的Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtlBut_Click(object sender, EventArgs e)
        {
            // Passes the delete image's click on as this control's Click, so handlers attached to
            // the row run.
            OnClick(e);
        }

        /// <summary>
        /// 字符串过长，设置控件显示的高度
        /// </summary>
        private void SetHeight()
        {
            //计算文本的宽度，求出应该显示的行数
            float hg = this.CtlText.CreateGraphics().MeasureString(this.CtlText.Text, Font).Width;
            double ifs = hg / this.CtlText.Width;
            //不是整数，自动进1行
            if (Math.Truncate(ifs) < ifs)
            {
                ifs = Math.Truncate(ifs) + 1;
            }
            // Lines are rounded up and each gets 12 pixels. For example, 150 px of text in a 96 px
            // label gives 1.56 lines, rounded up to 2, so 24 px. Empty text gives 0.
            this.CtlText.Height = (int)(12 * ifs);
            this.Height = (int)(12 * ifs);
        }

        /// <summary>
        /// 设置控件显示的宽度
        /// </summary>
        private void SetWidth()
        {
            this.CtlText.AutoSize = false;
            int chw = (int)this.CtlText.CreateGraphics().MeasureString(CtlText.Text, Font).Width - 10;
            int cl = MaxWidth - CtlIco.Width - CtlBut.Width;
            // Example: MaxWidth 128 minus two 16 px images leaves 96. Text measured at 150 becomes
            // 140, is clamped to 96, and gives a 128 px control.
            this.CtlText.Width = chw > cl ? cl : chw;
            this.Width = this.CtlText.Width + CtlIco.Width + CtlBut.Width;
        }

        /// <summary>
        /// 设置控件显示的大小
        /// </summary>
        public void SetCtlBounds(int ParentWidth)
        {
            MaxWidth = ParentWidth;
            SetWidth();
            SetHeight();
        }
    }
}
