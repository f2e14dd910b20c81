/*
 * Builds a rich text editor from a title picture, a toolbar and a RichTextBoxEx. The style buttons
 * toggle bold, italic or underline on the font of the selection, and the colour button sets the
 * selection colour through a ColorDialog. CanEdit makes the text box read-only and disables the
 * toolbar in one step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Framework.UI.WinForm.Controls.RTF;

namespace Fitness.Design.Classic.Controls
{
    /// <summary>
    /// 富文本编辑器：标题图片、格式工具栏（粗体、斜体、下划线、颜色）和富文本框；CanEdit 为 false 时只读且工具栏不可用
    /// </summary>
    public class RTFEditor : UserControl
    {
        private readonly ToolStrip toolBar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly PictureBox title = new PictureBox { Dock = DockStyle.Top, Height = 0, SizeMode = PictureBoxSizeMode.StretchImage };
        private bool _canEdit = true;

        public RTFEditor()
        {
            RtfDoc = new RichTextBoxEx { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            // Adding the filling text box first and the title last docks the title topmost, the
            // toolbar below it, and the text box in the remaining space.
            Controls.Add(RtfDoc);
            Controls.Add(toolBar);
            Controls.Add(title);
            AddStyleButton("B", "粗体", FontStyle.Bold);
            AddStyleButton("I", "斜体", FontStyle.Italic);
            AddStyleButton("U", "下划线", FontStyle.Underline);
            ToolStripButton color = new ToolStripButton("颜色") { ToolTipText = "文字颜色" };
            color.Click += new EventHandler(color_Click);
            toolBar.Items.Add(color);
        }

        /// <summary>富文本框</summary>
        public RichTextBoxEx RtfDoc { get; private set; }

        /// <summary>是否可以编辑</summary>
        public bool CanEdit
        {
            get { return _canEdit; }
            set
            {
                _canEdit = value;
                // Read-only state and the disabled toolbar always change together.
                RtfDoc.ReadOnly = !value;
                toolBar.Enabled = value;
            }
        }

        /// <summary>编辑区背景色</summary>
        public Color EditBackColor
        {
            get { return RtfDoc.BackColor; }
            set { RtfDoc.BackColor = value; }
        }

        /// <summary>编辑区字体</summary>
        public Font TextFont
        {
            get { return RtfDoc.Font; }
            set { RtfDoc.Font = value; }
        }

        /// <summary>顶部的标题图片</summary>
        public Image TitleImage
        {
            get { return title.Image; }
            set { title.Image = value; title.Height = value == null ? 0 : value.Height; }
        }

        public Color ToolBarBackColor
        {
            get { return toolBar.BackColor; }
            set { toolBar.BackColor = value; }
        }

        private void AddStyleButton(string text, string tip, FontStyle style)
        {
            ToolStripButton button = new ToolStripButton(text) { ToolTipText = tip };
            button.Click += delegate
            {
                // SelectionFont is null when the selection mixes fonts, so the control's font is
                // used instead.
                Font font = RtfDoc.SelectionFont ?? RtfDoc.Font;
                // XOR flips only this style bit and keeps the others, e.g. Bold|Italic with the
                // Bold button gives Italic.
                RtfDoc.SelectionFont = new Font(font, font.Style ^ style);
            };
            toolBar.Items.Add(button);
        }

        private void color_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current selection colour, and the selection changes only
            // when the user confirms with OK.
            using (ColorDialog dialog = new ColorDialog { Color = RtfDoc.SelectionColor })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    RtfDoc.SelectionColor = dialog.Color;
                }
            }
        }
    }
}
