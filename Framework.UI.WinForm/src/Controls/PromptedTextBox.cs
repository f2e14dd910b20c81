/*
 * Shows placeholder text by writing it into the underlying TextBox text while the box is empty and
 * unfocused. ShowPrompt and HidePrompt swap the text, color and font in and out, and set prompting
 * and switching around each swap. The Text override hides the placeholder from callers, and the
 * TextChanged override hides the swaps from subscribers. Focus events and Text assignments drive
 * the swaps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Framework.UI.WinForm.Controls
{
    /// <summary>
    /// 带提示文字的文本框：内容为空且没有焦点时以 PromptFont、PromptForeColor 显示 PromptText，此时 Text 为空；
    /// FocusSelect 时获得焦点即全选
    /// </summary>
    public class PromptedTextBox : TextBox
    {
        /// <summary>
        /// True while base.Text holds the prompt instead of user content.
        /// </summary>
        private bool prompting;
        private bool switching;
        /// <summary>
        /// Color and font saved by ShowPrompt and restored by HidePrompt.
        /// </summary>
        private Color foreColor;
        private Font font;
        private string _promptText;

        public PromptedTextBox()
        {
            PromptForeColor = SystemColors.GrayText;
        }

        /// <summary>提示文字</summary>
        public string PromptText
        {
            get { return _promptText; }
            set { _promptText = value; ShowPrompt(); }
        }

        /// <summary>提示文字的字体</summary>
        public Font PromptFont { get; set; }

        /// <summary>提示文字的颜色</summary>
        public Color PromptForeColor { get; set; }

        /// <summary>获得焦点时是否全选</summary>
        public bool FocusSelect { get; set; }

        public override string Text
        {
            get { return prompting ? string.Empty : base.Text; }
            set
            {
                // 内容不变时不引发 TextChanged
                if ((value ?? string.Empty) == Text)
                {
                    return;
                }
                // The prompt is removed first so the real text replaces it. The prompt is then
                // restored if the new value is empty and the box is unfocused.
                HidePrompt();
                base.Text = value;
                ShowPrompt();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // 显示或隐藏提示文字不算内容的变化
            if (!switching)
            {
                base.OnTextChanged(e);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            HidePrompt();
            base.OnGotFocus(e);
            if (FocusSelect)
            {
                SelectAll();
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            ShowPrompt();
        }

        private void ShowPrompt()
        {
            // Checking prompting first keeps a second call from saving the prompt color and font
            // as the normal look.
            if (prompting || Focused || string.IsNullOrEmpty(_promptText) || base.Text.Length > 0)
            {
                return;
            }
            // The normal look is saved before the prompt look overwrites it.
            foreColor = ForeColor;
            font = Font;
            prompting = true;
            ForeColor = PromptForeColor;
            if (PromptFont != null)
            {
                Font = PromptFont;
            }
            switching = true;
            base.Text = _promptText;
            switching = false;
        }

        private void HidePrompt()
        {
            if (!prompting)
            {
                return;
            }
            // 先清除标志：基类的 Text 设置器与 Text 比较，提示时 Text 为空，清空会被忽略
            prompting = false;
            switching = true;
            base.Text = string.Empty;
            switching = false;
            ForeColor = foreColor;
            Font = font;
        }
    }
}
