/*
 * Turns a WebBrowser in design mode into an HTML editor, with a title picture, a toolbar whose
 * buttons map to browser ExecCommand names, and an image button. Loading is asynchronous:
 * DocumentText hands HTML to the browser, and DocumentCompleted then switches design mode on or
 * off and applies colours, font name and size. Inserted pictures are copied to the temp folder
 * under a GUID, recorded in AttachmentsPaths and referenced from the HTML as cid:GUID; Clear
 * deletes those copies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fitness.Design.Classic.Controls
{
    /// <summary>
    /// HTML 编辑器：设计模式的 WebBrowser 加格式工具栏；插入的图片复制为临时文件，
    /// 以 cid 引用并记在 AttachmentsPaths（cid → 文件）中，由使用者作为内嵌附件发送。
    /// 没有浏览器引擎时（Mono）编辑区为空白，DocumentText 保持设置的内容
    /// </summary>
    public class HtmlEditor : UserControl
    {
        private readonly WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill, IsWebBrowserContextMenuEnabled = false };
        private readonly ToolStrip toolBar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly PictureBox title = new PictureBox { Dock = DockStyle.Top, Height = 0, SizeMode = PictureBoxSizeMode.StretchImage };
        /// <summary>
        /// Last value set through DocumentText, returned while no browser document exists.
        /// </summary>
        private string documentText = "";
        private bool _readonly;

        public HtmlEditor()
        {
            // Created before anything else so that Clear and image insertion never see null.
            AttachmentsPaths = new Dictionary<string, string>();
            FontSize = Editor.FontSize.Three;
            // Adding the filling browser first and the title last docks the title at the very top,
            // the toolbar beneath it, and lets the browser take the rest.
            Controls.Add(browser);
            Controls.Add(toolBar);
            Controls.Add(title);
            AddButton("B", "粗体", "Bold");
            AddButton("I", "斜体", "Italic");
            AddButton("U", "下划线", "Underline");
            toolBar.Items.Add(new ToolStripSeparator());
            ToolStripButton image = new ToolStripButton("图片") { ToolTipText = "插入图片" };
            image.Click += new EventHandler(image_Click);
            toolBar.Items.Add(image);
            browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(browser_DocumentCompleted);
        }

        /// <summary>插入的图片：cid → 临时文件</summary>
        public Dictionary<string, string> AttachmentsPaths { get; private set; }

        /// <summary>正文的 HTML（body 内）</summary>
        public string BodyHtml
        {
            // This property and BodyText return null before a document is loaded; their setters
            // ignore null values and do nothing while no document exists.
            get { return Document == null ? null : Document.Body.InnerHtml; }
            set { if (Document != null && value != null) Document.Body.InnerHtml = value; }
        }

        /// <summary>正文的纯文本</summary>
        public string BodyText
        {
            get { return Document == null ? null : Document.Body.InnerText; }
            set { if (Document != null && value != null) Document.Body.InnerText = value; }
        }

        /// <summary>整个 HTML 文档</summary>
        public string DocumentText
        {
            get
            {
                // Once a document is loaded, the live markup of the html element is returned, so
                // edits made in the browser are included.
                if (Document != null && Document.Body != null && Document.Body.Parent != null)
                {
                    return Document.Body.Parent.OuterHtml;
                }
                return documentText;
            }
            set
            {
                documentText = value ?? "";
                // The browser loads asynchronously, and design mode and styles are applied
                // afterwards in browser_DocumentCompleted.
                browser.DocumentText = documentText;
            }
        }

        public Color EditorBackColor { get; set; }
        public Color EditorForeColor { get; set; }
        public string FontName { get; set; }
        public Editor.FontSize FontSize { get; set; }

        /// <summary>是否只读</summary>
        public bool Readonly
        {
            get { return _readonly; }
            // Also switches designMode at once on a document that is already loaded.
            set { _readonly = value; toolBar.Enabled = !value; SetDesignMode(); }
        }

        /// <summary>编辑器顶部的标题图片</summary>
        public Image TitleImage
        {
            get { return title.Image; }
            // A height of 0 hides the title strip; otherwise the strip matches the image height.
            set { title.Image = value; title.Height = value == null ? 0 : value.Height; }
        }

        public Color ToolBarBackColor
        {
            get { return toolBar.BackColor; }
            set { toolBar.BackColor = value; }
        }

        private HtmlDocument Document
        {
            get { return browser.Document; }
        }

        /// <summary>清空正文和插入的图片</summary>
        public void Clear()
        {
            // Only IOException is swallowed, so one locked file does not stop the others from
            // being deleted.
            foreach (string file in AttachmentsPaths.Values)
            {
                try
                {
                    File.Delete(file);
                }
                catch (IOException)
                {
                }
            }
            AttachmentsPaths.Clear();
            // Has no effect when no document is loaded.
            BodyHtml = "";
        }

        private void AddButton(string text, string tip, string command)
        {
            ToolStripButton button = new ToolStripButton(text) { ToolTipText = tip };
            // The command name is passed straight to ExecCommand, e.g. "Bold" toggles bold on the
            // current selection.
            button.Click += delegate { Execute(command, null); };
            toolBar.Items.Add(button);
        }

        private void Execute(string command, object value)
        {
            if (Document != null)
            {
                // Does nothing before a document exists.
                Document.ExecCommand(command, false, value);
            }
        }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Runs on every load, so design mode and styles are reapplied each time DocumentText
            // is set.
            SetDesignMode();
            if (Document != null && Document.Body != null)
            {
                // An empty colour leaves the document's own colour in place.
                if (!EditorBackColor.IsEmpty) Document.BackColor = EditorBackColor;
                if (!EditorForeColor.IsEmpty) Document.ForeColor = EditorForeColor;
                // FontSize is used as an index into the CSS size names, e.g. Three picks "medium"
                // and Seven picks "xxx-large"; index 0 holds an empty name because the enum starts
                // at 1. Without a FontName, the control's own font family is used.
                Document.Body.Style = string.Format("font-family:{0};font-size:{1}", FontName ?? Font.Name, new[] { "", "x-small", "small", "medium", "large", "x-large", "xx-large", "xxx-large" }[(int)FontSize]);
            }
        }

        private void SetDesignMode()
        {
            if (Document != null && Document.DomDocument != null)
            {
                // designMode is set late-bound, through reflection on the COM DOM document: "On"
                // makes the page editable and "Off" leaves it read-only.
                Document.DomDocument.GetType().InvokeMember("designMode", System.Reflection.BindingFlags.SetProperty, null, Document.DomDocument, new object[] { _readonly ? "Off" : "On" });
            }
        }

        private void image_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "图片|*.gif;*.png;*.jpg;*.jpeg;*.bmp" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The GUID serves as both the content ID and the temp file name, e.g. picking
                // photo.png gives <temp>\<guid>.png.
                string cid = Guid.NewGuid().ToString();
                string copy = Path.Combine(Path.GetTempPath(), cid + Path.GetExtension(dialog.FileName));
                File.Copy(dialog.FileName, copy);
                AttachmentsPaths[cid] = copy;
                // The inserted img points at "cid:<guid>", which matches the key just stored, so
                // the caller can attach the copied file under that content ID.
                Execute("InsertImage", "cid:" + cid);
            }
        }
    }
}
