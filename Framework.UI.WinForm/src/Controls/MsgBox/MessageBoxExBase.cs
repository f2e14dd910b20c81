/*
 * Builds a replacement for the standard message box on a plain Form. SetMessage stores the text,
 * icon and caption, creates one flat button per DialogResult, and chooses the accept and cancel
 * buttons from them. RefreshStyle and ApplyColors color those buttons. Layout waits until OnLoad,
 * which measures the text and places the icon, message, checkbox and a right-aligned button row,
 * so SetMessage must run before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Framework.UI.WinForm.Controls.MsgBox
{
    /// <summary>
    /// 消息框基类：左侧图标，右侧消息文字，底部按 MessageBoxButtons 排列按钮；窗体大小随消息调整。
    /// 子类可在顶部放标题栏，以 OffsetHeight 告诉基类留出的高度
    /// </summary>
    public class MessageBoxExBase : Form
    {
        protected CheckBox chbSaveResponse;
        protected Panel panelIcon;
        protected RichTextBox rtbMessage;
        /// <summary>
        /// Buttons created by the last SetMessage call, in display order.
        /// </summary>
        private readonly List<Button> buttons = new List<Button>();
        private MessageBoxIcon messageIcon;
        private Color baseColor = SystemColors.Control, onColor = SystemColors.ControlLight, pressColor = SystemColors.ControlDark;

        public MessageBoxExBase()
        {
            chbSaveResponse = new CheckBox { Text = "不再提示", AutoSize = true, Visible = false };
            panelIcon = new Panel { Size = new Size(32, 32) };
            // A borderless, read-only box without scrollbars; OnLoad sizes it from the measured
            // text.
            rtbMessage = new RichTextBox { BorderStyle = BorderStyle.None, ReadOnly = true, ScrollBars = RichTextBoxScrollBars.None, TabStop = false };
            panelIcon.Paint += new PaintEventHandler(panelIcon_Paint);
            Controls.Add(chbSaveResponse);
            Controls.Add(panelIcon);
            Controls.Add(rtbMessage);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            // KeyPreview lets the form see key presses before the focused control does.
            KeyPreview = true;
        }

        /// <summary>顶部留给子类的高度</summary>
        public int OffsetHeight { get; set; }

        /// <summary>
        /// 设置消息、标题、按钮、图标和默认按钮
        /// </summary>
        public void SetMessage(string text, string caption, MessageBoxButtons messageButtons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            Text = caption;
            rtbMessage.Text = text;
            messageIcon = icon;
            // Earlier buttons are removed so that SetMessage can be called again without stacking
            // button rows.
            foreach (Button b in buttons)
            {
                Controls.Remove(b);
            }
            buttons.Clear();
            foreach (DialogResult result in Results(messageButtons))
            {
                Button button = new Button { Text = Caption(result), DialogResult = result, FlatStyle = FlatStyle.Flat, Size = new Size(75, 25) };
                buttons.Add(button);
                Controls.Add(button);
            }
            int index = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            // The index is clamped to the available buttons, so Button3 with OKCancel selects
            // Cancel.
            AcceptButton = buttons[Math.Min(index, buttons.Count - 1)];
            // Escape maps to the first Cancel or No button. A lone OK also serves as the cancel
            // button, while AbortRetryIgnore has none.
            CancelButton = buttons.Find(b => b.DialogResult == DialogResult.Cancel || b.DialogResult == DialogResult.No) ?? (buttons.Count == 1 ? buttons[0] : null);
            // New buttons get the current colors, so RefreshStyle can be called before or after
            // SetMessage.
            ApplyColors();
        }

        /// <summary>
        /// 按钮的底色、悬停色和按下色
        /// </summary>
        public void RefreshStyle(Color baseColor, Color onColor, Color pressColor)
        {
            this.baseColor = baseColor;
            this.onColor = onColor;
            this.pressColor = pressColor;
            ApplyColors();
        }

        private void ApplyColors()
        {
            foreach (Button b in buttons)
            {
                b.BackColor = baseColor;
                b.FlatAppearance.MouseOverBackColor = onColor;
                b.FlatAppearance.MouseDownBackColor = pressColor;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            const int pad = 12;
            bool hasIcon = messageIcon != MessageBoxIcon.None;
            panelIcon.Visible = hasIcon;
            panelIcon.Location = new Point(pad, OffsetHeight + pad);
            int left = hasIcon ? panelIcon.Right + pad : pad;
            Size text;
            using (Graphics g = CreateGraphics())
            {
                // The text is measured wrapped at 400 pixels, which caps the message width.
                text = Size.Ceiling(g.MeasureString(rtbMessage.Text, rtbMessage.Font, 400));
            }
            // Each button slot is 81 pixels: 75 for the button plus a 6-pixel gap.
            int buttonsWidth = buttons.Count * 81;
            rtbMessage.BackColor = BackColor;
            // Padding is added to the measured size, with a floor of 120 × 32.
            rtbMessage.Bounds = new Rectangle(left, OffsetHeight + pad, Math.Max(text.Width + 10, 120), Math.Max(text.Height + 6, 32));
            int width = Math.Max(Math.Max(rtbMessage.Right + pad, buttonsWidth + 2 * pad), MinimumSize.Width);
            int top = Math.Max(rtbMessage.Bottom, panelIcon.Bottom) + pad;
            chbSaveResponse.Location = new Point(pad, top);
            for (int i = 0; i < buttons.Count; i++)
            {
                // Buttons are right-aligned. With width 300 and two buttons, x is 300 − 12 − 162 +
                // 6 = 132 and then 213, so the last button ends at 288, one pad from the edge.
                buttons[i].Location = new Point(width - pad - (buttons.Count - i) * 81 + 6, top);
            }
            // The height allows one 25-pixel button row plus bottom padding.
            ClientSize = new Size(width, top + 25 + pad);
            base.OnLoad(e);
        }

        private void panelIcon_Paint(object sender, PaintEventArgs e)
        {
            Icon icon = null;
            // Asterisk also covers Information, Error also covers Hand and Stop, and Exclamation
            // also covers Warning, because those enum members share values.
            switch (messageIcon)
            {
                case MessageBoxIcon.Asterisk: icon = SystemIcons.Information; break;
                case MessageBoxIcon.Error: icon = SystemIcons.Error; break;
                case MessageBoxIcon.Exclamation: icon = SystemIcons.Warning; break;
                case MessageBoxIcon.Question: icon = SystemIcons.Question; break;
            }
            if (icon != null)
            {
                e.Graphics.DrawIcon(icon, new Rectangle(0, 0, 32, 32));
            }
        }

        private static DialogResult[] Results(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                // OK and any unlisted value give a single OK button.
                default: return new[] { DialogResult.OK };
            }
        }

        private static string Caption(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Cancel: return "取消";
                case DialogResult.Abort: return "中止";
                case DialogResult.Retry: return "重试";
                case DialogResult.Ignore: return "忽略";
                case DialogResult.Yes: return "是";
                case DialogResult.No: return "否";
                default: return "确定";
            }
        }
    }
}
