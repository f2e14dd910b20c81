/*
 * Asks for one whole number, grams or minutes, in a spinner limited to 1–10000 that starts at 100
 * or 30; the caller reads InputValue after the dialog closes.
 */
using System.Windows.Forms;

namespace Fitness.Design.Classic
{
    /// <summary>
    /// 输入食物的克数或运动的分钟数
    /// </summary>
    public class FormInputValue : DialogBase
    {
        private readonly NumericUpDown value = new NumericUpDown { Minimum = 1, Maximum = 10000 };

        /// <param name="caption">食物或运动的名称</param>
        /// <param name="isWeight">true 为克数，false 为分钟数</param>
        public FormInputValue(string caption, bool isWeight)
        {
            Text = caption;
            value.Value = isWeight ? 100 : 30;
            AddRow(isWeight ? "重量(克):" : "时间(分钟):", value);
            AddButtons("确定");
        }

        /// <summary>输入的值</summary>
        public int InputValue
        {
            get { return (int)value.Value; }
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            // The whole text is selected so typing replaces the default, e.g. typing 250 over 100
            // gives 250 rather than 100250.
            value.Select(0, value.Text.Length);
            value.Focus();
        }
    }
}
