/*
 * Collects a subject, an HTML body from the editor and file attachments, then mails them over SMTP
 * to the address in the FeedBackEmail app setting. Load applies the style, loads the email
 * configuration and resets the fields. A send click copies configuration and form values into the
 * properties and runs SendEmail on a new thread. That thread builds the attachments, sends
 * synchronously and reports back through the mail delegate invoked on the UI thread. SetCtlValue
 * is where the send button, progress bar, timer and IsStart flag move between the start,
 * cancelling, stopped, completed and error states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using Framework.UI.WinForm.Controls;
using Fitness.Design.Classic.Controls;
using Fitness.Design.Classic.Editor;
using Fitness.Module;
using System.Configuration;

namespace Fitness.Design.Classic
{
    public partial class FormFeedback : Form
    {
        #region 字段
        private List<string> _EmailAdds;
        /// <summary>
        /// Set by the closing handler so that the worker's catch returns at once instead of
        /// invoking into a form that is closing.
        /// </summary>
        private bool IsClosing;
        private bool IsSending;
        List<string> EmailAdds
        {
            get
            {
                if (_EmailAdds == null)
                {
                    _EmailAdds = new List<string>();
                }
                return _EmailAdds;
            }
            set { _EmailAdds = value; }
        }
        /// <summary>
        /// Top of the body label captured on load; HtmlEdit_LocationChanged adds the attachment
        /// panel's height to this base value.
        /// </summary>
        private int OldTop;
        private Config _ConfigForm;
        /// <summary>
        /// Matches SetCtlValue's signature; the worker thread, the SendCompleted handler and the
        /// timer all reach SetCtlValue through this delegate via Invoke.
        /// </summary>
        public delegate void StartSmtpEmail(SendState state, string Msg);
        /// <summary>
        /// Created once by the Client getter and reused for every send, so per-send settings such
        /// as EnableSsl are reassigned each time.
        /// </summary>
        private SmtpClient _Client;
        private Attachments _attachments;
        /// <summary>
        /// Static, so it is shared by every instance of the form; each send replaces it, and both
        /// cancel and close call Abort on it.
        /// </summary>
        private static Thread SendThread;
        /// <summary>
        /// Assigned in SendMail_Click before the worker starts; SendEmail and timer2_Tick invoke
        /// it, so they depend on a send click having happened first.
        /// </summary>
        private StartSmtpEmail mail;
        /// <summary>
        /// True from the Start state until any terminating state; it decides whether a click
        /// cancels, and whether the worker's exception counts as an error or as a user cancel.
        /// </summary>
        private bool IsStart;
        /// <summary>
        /// Paths the user picked through the attachment button; IsFind keeps it free of duplicates.
        /// </summary>
        private List<string> _AttachmentsPaths;
        private Dictionary<string, string> _ECGInfo;

        #endregion

        #region 构造函数

        public FormFeedback()
        {
            InitializeComponent();
            // Wired in code rather than in InitializeComponent; both handlers belong to this
            // form's own lifecycle.
            this.FormClosing += new FormClosingEventHandler(Feedback_FormClosing);
            this.Load += new EventHandler(SMTPMail_Load);
        }

        /// <summary>
        /// Resets the UI, stops any running send and deletes the files listed by the editor. Every
        /// step is wrapped, so a failure never blocks the close.
        /// </summary>
        void Feedback_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Set before the abort so that the aborted worker's catch sees it and returns
                // without invoking.
                IsClosing = true;
                // An empty message makes the Completed state skip its message box, so the reset
                // happens silently.
                SetCtlValue(SendState.Completed, "");
                // SendThread is null until a first send, and Abort on a finished thread is
                // harmless; either way, any exception is swallowed here.
                try
                {
                    SendThread.Abort();
                }
                catch
                {
                }
                // The values of the editor's dictionary are file paths. Each one is deleted from
                // disk and also removed from the user's path list if it appears there.
                foreach (string filename in HtmlEdit.AttachmentsPaths.Values)
                {
                    File.Delete(filename);
                    AttachmentsPaths.Remove(filename);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 方法
        private void RefreshStyle()
        {

            // With no style loaded, the designer's colours and images stay in place.
            if (CommonData.Style == null) return;
            this.BackColor = CommonData.Style.GetStyleColor("EditorBackColor");
            TitleBar.ForeColor = CommonData.Style.GetStyleColor("TitleForeColor");
            TitleBar.BackgroundImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.BackImage = CommonData.Style.GetStyleImage("Title");

            HtmlEdit.ToolBarBackColor = CommonData.Style.GetStyleColor("ToolBar.BackColor");
            SubjectText.BackColor = CommonData.Style.GetStyleColor("CtlBackColor");
            HtmlEdit.TitleImage = CommonData.Style.GetStyleImage("EditTitle");
            SendMail.Image = CommonData.Style.GetStyleImage("SendDefault");
            SendMail.HoverImage = CommonData.Style.GetStyleImage("SendHover");
            SendMail.DownImage = CommonData.Style.GetStyleImage("SendDown");
            SendMail.DisableImage = CommonData.Style.GetStyleImage("SendDisable");
        }

        /// <summary>
        /// Outside design mode, ORs the bit 0x00800000 into the window style the handle is created
        /// with; the designer gets the base parameters unchanged.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                if (!this.DesignMode)
                {
                    CreateParams cp = base.CreateParams;
                    cp.Style |= 0x00800000;
                    return cp;
                }
                else
                {
                    return base.CreateParams;
                }
            }
        }

        /// <summary>
        /// The order matters: the style comes first, OldTop is captured before any attachment can
        /// move the label, and LoadData then resets the fields.
        /// </summary>
        private void SMTPMail_Load(object sender, EventArgs e)
        {
            RefreshStyle();
            OldTop = BodyL.Top;
            LoadData();
        }
        /// <summary>
        /// 获取Email设置管理器
        /// </summary>
        private EmailConfigManager ConfigManager { get; set; }
        /// <summary>
        /// 获取设置界面实例
        /// </summary>
        private Config ConfigForm
        {
            get
            {
                // Built on first use and kept, so every click on the settings button shows the
                // same dialog instance.
                if (_ConfigForm == null)
                {
                    _ConfigForm = new Config();
                }
                return _ConfigForm;
            }
        }
        private SmtpClient Client
        {
            get
            {
                // The SendCompleted handler is attached only when the client is created, so
                // repeated sends never subscribe it twice.
                if (_Client == null)
                {
                    _Client = new SmtpClient();
                    _Client.SendCompleted += new SendCompletedEventHandler(_Client_SendCompleted);
                }
                return _Client;
            }
        }

        private Attachments _Attachments
        {
            get
            {
                // Lazily created; SetAttachments clears and refills it at the start of each send.
                if (_attachments == null)
                {
                    _attachments = new Attachments();
                }
                return _attachments;
            }
        }

        public void LoadData()
        {
            LoadData(true);
        }

        /// <summary>
        /// IsRest is false when reloading after the settings dialog, so the typed subject, body and
        /// attachments survive a configuration change.
        /// </summary>
        public void LoadData(bool IsRest)
        {
            ConfigManager = Tools.CreateInstance<EmailConfigManager>();
            // ConfigManager.Current is read only at send time, so a reload takes effect on the
            // next send.
            ConfigManager.Load();
            if (IsRest) Rest();
        }

        private void Rest()
        {
            // The default subject embeds the current user's name from CommonData.UserInfo.
            SubjectText.Text = string.Format("用户:{0}信息反馈!",CommonData.UserInfo.name);
            HtmlEdit.Clear();
            AttachmentsPaths.Clear();
            // Clearing the panel raises ControlRemoved for each chip, which re-enables the
            // attachment button once fewer than five remain.
            AttachmentPanel.Controls.Clear();
        }

        private void ConfigBut_Click(object sender, EventArgs e)
        {
            // Only a Yes result reloads the configuration; any other dialog result keeps the
            // loaded settings.
            if (ConfigForm.ShowDialog() == DialogResult.Yes)
            {
                LoadData(false);
            }
        }

        /// <summary>
        /// Resizes the existing chips first, then adds a chip for the chosen file unless that
        /// trimmed path is already listed. For example, picking the same file twice leaves one chip
        /// and one path.
        /// </summary>
        private void AddAttachments_Click(object sender, EventArgs e)
        {
            if (OpenFile.ShowDialog() == DialogResult.OK)
            {
                SetWidth();
                AttachmentBut AttachmentButItem = new AttachmentBut(AttachmentPanel.Width);
                AttachmentButItem.Text = OpenFile.FileName;
                AttachmentButItem.Click += new EventHandler(ItemBut_Click);
                if (!IsFind(AttachmentButItem.Text.Trim()))
                {
                    AttachmentsPaths.Add(AttachmentButItem.Text.Trim());
                    AttachmentPanel.Controls.Add(AttachmentButItem);
                }
            }
        }

        /// <summary>
        /// Removes both the path and the chip. ControlRemoved then re-enables the attachment button
        /// when the count drops below five.
        /// </summary>
        private void ItemBut_Click(object sender, EventArgs e)
        {
            AttachmentBut ItemBut = sender as AttachmentBut;
            AttachmentsPaths.Remove(ItemBut.Text.Trim());
            AttachmentPanel.Controls.Remove(ItemBut);
            ItemBut.Dispose();
        }

        /// <summary>
        /// A click while IsStart is set cancels; otherwise it copies the settings and form values
        /// into properties and starts the worker, so the worker never reads the controls directly.
        /// </summary>
        private void SendMail_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsStart) //如果发送中，点击停止发送
                {
                    SetCtlValue(SendState.Stoping, "正在取消发送!");
                    return;
                }
                else
                {
                    // Switches the button to cancel mode and starts the progress timer before the
                    // thread exists.
                    SetCtlValue(SendState.Start, "正在发送!");
                }
                ServerName = ConfigManager.Current.SMTPAdd;
                ServerPort = ConfigManager.Current.SMTPPort;
                UserCaption = ConfigManager.Current.UserCaption;
                UserName = ConfigManager.Current.UserName;
                PassWord = ConfigManager.Current.PassWord;
                EnableSsl = ConfigManager.Current.EnableSsl;
                EmailFrom = ConfigManager.Current.EmailAdd;

                //从配置文件中读取反馈人的email
                EmailTo = ConfigurationManager.AppSettings["FeedBackEmail"];
                EmailCC = "";
                Subject = SubjectText.Text.Trim();
                // The full HTML document, including its head and style, becomes the body;
                // SendEmail sends it as HTML.
                Body = HtmlEdit.DocumentText;
                mail = new StartSmtpEmail(SetCtlValue);

                SendThread = new Thread(SendEmail);
                // The worker's UI culture is taken from the caller's CurrentCulture; the UI
                // culture governs the language of library resource text such as ex.Message, which
                // ends up in MsgL.
                SendThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                SendThread.Start();
            }
            catch (Exception ex)
            {
                // Exceptions raised while starting the send are only written to the trace output.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Must run on the UI thread because it touches controls; other threads reach it only
        /// through the mail delegate.
        /// </summary>
        private void SetCtlValue(SendState state, string Msg)
        {
            try
            {
                switch (state)
                {
                    case SendState.Start:
                        SendMail.Text = "取消";
                        SendMail.Image = CommonData.Style.GetStyleImage("CancelDefault");//整体图片不同，需要分开设置替换大小，替换使用内存不大
                        SendMail.HoverImage = CommonData.Style.GetStyleImage("CancelHover");
                        SendMail.DownImage = CommonData.Style.GetStyleImage("CancelDown");
                        SendMail.DisableImage = CommonData.Style.GetStyleImage("CancelDisable");
                        SendMail.Refresh();
                        MsgL.ForeColor = Color.Black;
                        MsgL.Text = Msg;
                        PsBar.Visible = true;
                        // Restarts the progress bar at its minimum; the progress state then steps
                        // it from there on each timer tick.
                        PsBar.Value = PsBar.Minimum;
                        ConfigBut.Enabled = false;
                        timer2.Enabled = true;
                        IsStart = true;
                        break;
                    case SendState.Stoping:
                        // Cleared before the abort: where the abort interrupts a blocked send at
                        // once, the worker's catch reads it straight away.
                        IsStart = false;
                        try
                        {
                            SendThread.Abort();
                        }
                        catch
                        {
                        }
                        SendMail.Text = "发送...";
                        SendMail.Image = CommonData.Style.GetStyleImage("SendDefault");
                        SendMail.HoverImage = CommonData.Style.GetStyleImage("SendHover");
                        SendMail.DownImage = CommonData.Style.GetStyleImage("SendDown");
                        SendMail.DisableImage = CommonData.Style.GetStyleImage("SendDisable");
                        SendMail.Refresh();
                        // The button stays disabled until the worker reports Stoped. Meanwhile the
                        // timer keeps ticking and, because IsStart is now false, shows the
                        // cancelling message.
                        SendMail.Enabled = false;
                        MsgL.ForeColor = Color.Black;
                        MsgL.Text = Msg;
                        break;
                    // Reached from the worker's catch after a cancel; it re-enables the controls
                    // and stops the timer.
                    case SendState.Stoped:
                        SendMail.Enabled = true;
                        MsgL.ForeColor = Color.Black;
                        MsgL.Text = Msg;
                        IsStart = false;
                        ConfigBut.Enabled = true;
                        PsBar.Visible = false;
                        timer2.Enabled = false;
                        break;
                    case SendState.Completed:
                        timer2.Enabled = false;
                        PsBar.Visible = false;
                        ConfigBut.Enabled = true;
                        SendMail.Enabled = true;
                        MsgL.ForeColor = Color.Black;
                        SendMail.Text = "发送...";
                        SendMail.Image = CommonData.Style.GetStyleImage("SendDefault");
                        SendMail.HoverImage = CommonData.Style.GetStyleImage("SendHover");
                        SendMail.DownImage = CommonData.Style.GetStyleImage("SendDown");
                        SendMail.DisableImage = CommonData.Style.GetStyleImage("SendDisable");
                        SendMail.Refresh();
                        MsgL.Text = Msg;
                        IsStart = false;
                        // An empty message suppresses the box; the closing handler relies on this
                        // to reset the form silently.
                        if (Msg.Trim().Length != 0)
                        {
                            Fitness.Design.Classic.Controls.MessageBox.Show(Msg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    // Steps the bar by one and wraps it. With the default maximum of 100, a value
                    // of 99 becomes 100, meets the maximum and is reset to 0.
                    case SendState.progress:
                        PsBar.Value += 1;
                        if (PsBar.Value >= PsBar.Maximum)
                        {
                            PsBar.Value = 0;
                        }
                        MsgL.ForeColor = Color.Black;
                        MsgL.Text = Msg;
                        break;
                    // Unlike Completed, an error shows no message box; the text is shown in red in
                    // MsgL instead.
                    case SendState.Err:
                        timer2.Enabled = false;
                        PsBar.Visible = false;
                        SendMail.Text = "发送...";
                        SendMail.Image = CommonData.Style.GetStyleImage("SendDefault");
                        SendMail.HoverImage = CommonData.Style.GetStyleImage("SendHover");
                        SendMail.DownImage = CommonData.Style.GetStyleImage("SendDown");
                        SendMail.DisableImage = CommonData.Style.GetStyleImage("SendDisable");
                        SendMail.Refresh();
                        SendMail.Enabled = true;
                        ConfigBut.Enabled = true;
                        MsgL.ForeColor = Color.Red;
                        MsgL.Text = Msg;
                        IsStart = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        private void InitEmail()
        {
            SetAttachments();
        }

        /// <summary>
        /// Find stops at the first item for which the predicate returns true, so IsOk ends true
        /// only when a trimmed match exists. It stays false on an empty list. For example, " a.txt"
        /// matches "a.txt".
        /// </summary>
        private bool IsFind(string key)
        {
            bool IsOk = false;
            AttachmentsPaths.Find(delegate(string Item)
            {
                IsOk = Item.Trim() == key.Trim();
                return IsOk;
            }
            );
            return IsOk;
        }

        private void _Client_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Marshals the completion onto the UI thread through the same delegate the worker
            // uses.
            this.Invoke(mail, new object[] { SendState.Completed, "发送成功!" });
        }

        /// <summary>
        /// 邮箱地址
        /// </summary>
        private MailAddress GetMailAddRess(string address)
        {
            return GetMailAddRess(address, "");
        }
        /// <summary>
        /// 邮箱地址
        /// </summary>
        private MailAddress GetMailAddRess(string address, string displayName)
        {
            // The MailAddress constructor throws on a null, empty or malformed address; inside
            // SendEmail that lands in the catch and is reported as a send error.
            MailAddress returnValue = new MailAddress(address, displayName);
            return returnValue;
        }
        #endregion
        #region 属性
        /// <summary>
        /// These attributes only affect how a designer or property grid shows the value; at run
        /// time SendMail_Click assigns every SMTP property before each send.
        /// </summary>
        [Description("Smtp服务器名称")]
        [DefaultValue("smtp.163.com")]
        [Category("Smtp属性")]
        public string ServerName { get; set; }

        [Description("Smtp服务器端口")]
        [DefaultValue("25")]
        [Category("Smtp属性")]
        public int ServerPort { get; set; }

        [Description("Email显示名称")]
        [DefaultValue("")]
        [Category("Smtp属性")]
        public string UserCaption { get; set; }

        /// <summary>
        /// Email用户名
        /// </summary>
        [Description("Email用户名")]
        [DefaultValue("")]
        [Category("Smtp属性")]
        public string UserName { get; set; }

        /// <summary>
        /// Email密码
        /// </summary>
        [Description("Email密码")]
        [DefaultValue("")]
        [Category("Smtp属性")]
        public string PassWord { get; set; }

        /// <summary>
        /// 邮件标题
        /// </summary>
        [Description("邮件标题")]
        [DefaultValue("")]
        [Category("Smtp属性")]
        public string Subject { get; set; }

        /// <summary>
        /// 邮件正文
        /// </summary>
        [Description("邮件正文")]
        [DefaultValue("")]
        [Category("Smtp属性")]
        public string Body { get; set; }

        /// <summary>
        /// 发送者
        /// </summary>
        [Description("发件人")]
        [DefaultValue("")]
        [Category("Smtp属性")]
        public string EmailFrom { get; set; }

        /// <summary>
        /// 收件人
        /// </summary>
        [Description("收件人")]
        [DefaultValue("")]
        [Category("Smtp属性")]
        public string EmailTo { get; set; }

        /// <summary>
        /// 抄送人
        /// </summary>
        [Description("抄送人")]
        [DefaultValue("")]
        [Category("Smtp属性")]
        public string EmailCC { get; set; }

        /// <summary>
        /// 是否验证SSL
        /// </summary>
        [Description("是否启用SSL验证")]
        [DefaultValue("")]
        [Category("Smtp属性")]
        public bool EnableSsl { get; set; }
        /// <summary>
        /// 附件路径
        /// </summary>
        [Description("附件地址集合")]
        [DefaultValue(null)]
        [Category("Smtp属性")]
        public List<string> AttachmentsPaths
        {
            get
            {
                // Lazily created, with no setter, so callers always get the same list and never
                // null.
                if (_AttachmentsPaths == null)
                {
                    _AttachmentsPaths = new List<string>();
                }
                return _AttachmentsPaths;
            }
        }

        /// <summary>
        /// 发送的图片
        /// </summary>
        [Browsable(false)]
        public Image[] ECGImage { get; set; }

        /// <summary>
        /// 体检信息说明
        /// </summary>
        public Dictionary<string, string> ECGInfo
        {
            get
            {
                if (_ECGInfo == null)
                {
                    _ECGInfo = new Dictionary<string, string>();
                }
                return _ECGInfo;
            }
        }

        public string SubjectTextValue { get; set; }
        #endregion
        /// <summary>
        /// 发送邮件
        /// </summary>
        public void SendEmail()
        {
            // Declared outside the try so that the finally block can dispose the message, which
            // also disposes the attachments added to it.
            MailMessage mailmsg = null;
            try
            {
                // Inside the try, so a missing or locked attachment, or a cancel while the
                // attachments are built, is reported by the catch below.
                InitEmail();
                // Host and port come from the properties that SendMail_Click filled from the
                // configuration.
                Client.Host = ServerName;
                Client.Port = ServerPort;
                // The configured user name and password are the credentials (Mono's SmtpClient
                // refuses UseDefaultCredentials = true, which these replaced anyway).
                Client.DeliveryMethod = SmtpDeliveryMethod.Network;
                Client.Credentials = new NetworkCredential(UserName, PassWord);
                MailAddress msgFrom = GetMailAddRess(EmailFrom, UserCaption);
                MailAddress msgTo = GetMailAddRess(EmailTo);

                // Both addresses are built before the message, so a bad address fails before
                // anything is sent.
                mailmsg = new MailMessage(msgFrom, msgTo);
                // Write textbox content to message body.
                mailmsg.BodyEncoding = Encoding.UTF8;
                mailmsg.SubjectEncoding = Encoding.UTF8;
                mailmsg.Subject = Subject;
                mailmsg.Body = Body;
                mailmsg.IsBodyHtml = true;

                if (_Attachments.Count > 0)
                {
                    foreach (Attachment attachment in _Attachments)
                    {
                        // Copies the attachments that SetAttachments just rebuilt from both path
                        // sources.
                        mailmsg.Attachments.Add(attachment);
                    }
                }

                // Set on every send because the client is reused across sends.
                Client.EnableSsl = EnableSsl;
                // Blocks until the server accepts or fails. A cancel aborts this thread from the
                // UI thread, and the abort lands in the catch below.
                Client.Send(mailmsg);
                this.Invoke(mail, new object[] { SendState.Completed, "发送成功!" });
            }
            catch (Exception ex)
            {
                // Closing is checked first so that nothing is invoked into a disposing form; after
                // that, IsStart tells an error from a user cancel, since Stoping cleared it.
                if (IsClosing)
                {
                    return;
                }
                if (IsStart)
                {
                    this.Invoke(mail, new object[] { SendState.Err, "发送出错:" + ex.Message });
                }
                else
                {
                    this.Invoke(mail, new object[] { SendState.Stoped, "用户取消发送!" });
                }
            }
            finally
            {
                if (mailmsg != null)
                {
                    mailmsg.Dispose();
                }
            }
        }

        /// <summary>
        /// Cleared first so that attachments from an earlier send are not carried over. User paths
        /// are added by path alone, while the editor's entries are added as key and value pairs.
        /// </summary>
        private void SetAttachments()
        {
            _Attachments.Clear();
            if (AttachmentsPaths != null && AttachmentsPaths.Count > 0)
            {
                foreach (string item in AttachmentsPaths)
                {
                    _Attachments.AddItem(item);
                }
            }
            if (HtmlEdit.AttachmentsPaths.Count > 0)
            {
                foreach (string item in HtmlEdit.AttachmentsPaths.Keys)
                {
                    _Attachments.AddItem(item, HtmlEdit.AttachmentsPaths[item]);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread while the timer is enabled. The message shows sending or
        /// cancelling depending on IsStart.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (IsStart)
            {
                this.Invoke(mail, new object[] { SendState.progress, "发送中..." });
            }
            else
            {
                this.Invoke(mail, new object[] { SendState.progress, "正在取消发送!" });
            }
        }

        private void SMTPMail_SizeChanged(object sender, EventArgs e)
        {
            SetWidth();
        }

        /// <summary>
        /// Casts every child to AttachmentBut; AddAttachments_Click is the only code shown that
        /// adds controls to the panel.
        /// </summary>
        private void SetWidth()
        {
            foreach (Control item in AttachmentPanel.Controls)
            {
                ((AttachmentBut)item).SetCtlBounds(AttachmentPanel.Width);
            }
        }

        /// <summary>
        /// Adding the fifth chip disables the attachment button; the ControlRemoved handler
        /// re-enables it when the count drops to four.
        /// </summary>
        private void flowLayoutPanel1_ControlAdded(object sender, ControlEventArgs e)
        {
            if (AttachmentPanel.Controls.Count >= 5)
            {
                AddAttachmentBut.Enabled = false;
            }
        }

        private void flowLayoutPanel1_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (AttachmentPanel.Controls.Count < 5)
            {
                AddAttachmentBut.Enabled = true;
            }
        }

        /// <summary>
        /// The attachment panel is docked at the top and sizes itself, so each new row pushes the
        /// editor down; the body label follows by the panel's height.
        /// </summary>
        private void HtmlEdit_LocationChanged(object sender, EventArgs e)
        {
            BodyL.Top = OldTop + AttachmentPanel.Height;
        }
        /// <summary>
        /// KeyChar 27 is Escape; KeyPreview is set on the form, so the key closes it even when a
        /// child control has focus.
        /// </summary>
        private void Feedback_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                this.Close();
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; timer2 was created with it and is
            // disposed along with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
