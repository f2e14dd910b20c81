/*
 * A health-diary panel that switches between a list of the user's entries and a single-entry view
 * where the mood and a rich-text body can be edited. LoadData binds the user's diaries to
 * listBar1. Setting Current fills the header and editor and clones the entry into OldDiary for
 * Cancel. Three flags, IsView, IsEdit and IsNewItem, are changed by each handler and then applied
 * by RefreshState, which shows and enables the matching buttons. Saving packs the mood as "face
 * path|caption" and either adds the entry at the top of the list or updates it. RefreshStyle
 * reapplies theme colours and images and rebuilds a cached background image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fitness.Design.Classic.Controls;
using Fitness.Model;
using Fitness.Module;
using Fitness.Module.Diary;
using Fitness.Module.Plan;
using Fitness.IDesign;
using Fitness.Utility;
using Framework.UI.WinForm.Controls.RTF;
using ListBarControl;
using System.Diagnostics;
using MessageBox = Fitness.Design.Classic.Controls.MessageBox;

namespace Fitness.Design.Classic.PluginsPanel
{
    public partial class DiaryPanel : ContentBase
    {
        #region constructor
        public DiaryPanel()
        {
            // The designer layout has to exist before anything below touches its controls.
            InitializeComponent();
            AddContainer = true;
        }
        #endregion

        #region override methods
        /// <summary>
        /// Clears the editor and marks it unmodified before reloading, so text from an earlier
        /// session is not carried over. It then resets to list mode, the same as Terminate, before
        /// the base call.
        /// </summary>
        public override void Initialize(object sender)
        {
            txtDetail.RtfDoc.Clear();
            txtDetail.RtfDoc.Modified = false;

            LoadData();

            IsEdit = false;
            IsNewItem = false;
            listBar1.Visible = true;
            IsView = false;
            // IsView is already false here, so RefreshState does not read Current.ImageTo while
            // Current may still be null.
            RefreshState();

            base.Initialize(sender);
        }
        /// <summary>
        /// The same list instance is bound to listBar1. Save inserts new entries at index 0 and
        /// delete removes them, so this list and listBar1.Items stay in the same order.
        /// </summary>
        public List<HealthDiary> DataSource
        { get; set; }

        public void LoadData()
        {
            // Dereferences CommonData.UserInfo, so a user must be set before the panel is
            // initialized.
            DataSource = Fitness.BLL.HealthDiary.GetList(CommonData.UserInfo.guid);
            this.listBar1.DataSource = DataSource;

        }
        /// <summary>
        /// Returns to list mode without reloading or clearing the editor.
        /// </summary>
        public override void Terminate()
        {
            IsEdit = false;
            IsNewItem = false;
            listBar1.Visible = true;
            IsView = false;
            RefreshState();

            base.Terminate();
        }

#endregion

        #region Properties
        public HealthDiary _current;
        /// <summary>
        /// Setting null only stores it and leaves the controls as they are. A non-null value goes
        /// through SetDiartData, which refills every field and takes a new OldDiary snapshot.
        /// </summary>
        public HealthDiary Current
        {
            get { return _current; }
            set
            {
                _current = value;
                if (value == null) return;

                SetDiartData(value);
            }
        }

        public bool IsEdit
        {
            get { return isEdit; }
            // CanEdit on the editor follows the flag. Several handlers also set CanEdit directly
            // before setting IsEdit.
            set
            {
                isEdit = value;
                txtDetail.CanEdit = value;
            }
        }

        /// <summary>
        /// True while one entry is shown in place of the list. RefreshState uses it for the header
        /// group, the Add button and the arrow pictures.
        /// </summary>
        public bool IsView
        { get; set; }


        private bool isEdit;

        /// <summary>
        /// Stays true from AddItem until a save succeeds. It makes btnSave_Click call Add instead
        /// of Update, and it sends Cancel back to the list.
        /// </summary>
        public bool IsNewItem { get; set; }
        PlanModule _plan;

        /// <summary>
        /// Creates one PlanModule on first use. It is only used to obtain a blank diary entry.
        /// </summary>
        private PlanModule plan
        {
            get
            {
                if (_plan == null)
                    _plan = new PlanModule();
                return _plan;
            }
        }

        public Image _backImage;
        #endregion

        #region Methods
        /// <summary>
        /// The clone is taken first, so Cancel can restore this exact state even when the early
        /// return below leaves the controls blank.
        /// </summary>
        private void SetDiartData(HealthDiary value)
        {
            OldDiary = value.Clone();

            picFrom.Image = null;
            picTo.Image = null;
            lblDescription.Text = "";
            txtMoodEdit.Text = "";
            txtDetail.RtfDoc.Clear();
            txtDetail.RtfDoc.Modified = false;

            if (CommonData.UserInfo == null)
            {
                Trace.Write("User info is null.");
                return;
            }

            // Uses the same pattern as the list's date cell, so the header and the list rows
            // format the date the same way.
            DateLabel.Text = value.createdate.ToString("yyyy年MM月dd日");

            FacePic.Image = value.MoodFace;
            // FacePic.Tag holds the face image's relative path, which btnSave_Click writes into
            // the mood string. When MoodFace is null the Tag is left unchanged.
            if (value.MoodFace != null)
                FacePic.Tag = value.MoodFace.Tag;

            txtMoodEdit.Text = value.moodCaption;
            // The stored detail is RTF, not plain text.
            txtDetail.RtfDoc.SetRtfText(value.detail);
            picFrom.Image = value.ImageFrom;
            picFrom.Visible = !(value.ImageFrom == null);
            picTo.Image = value.ImageTo;
            picTo.Visible = !(value.ImageFrom == null);
            lblDescription.Text = value.Description;
            // Both arrow pictures show the trimmed description as their tooltip.
            toolTip1.SetToolTip(picFrom, lblDescription.Text.Trim());
            toolTip1.SetToolTip(picTo, lblDescription.Text.Trim());
            WeekLable.Text = value.week;

            RefreshState();
        }

        /// <summary>
        /// Snapshot used by Cancel. It is replaced after every successful save.
        /// </summary>
        private HealthDiary OldDiary
        {
            get;
            set;
        }

        /// <summary>
        /// The Enabled check matters because OnKeyUp calls this handler directly for Alt+S, even
        /// when the Save button is hidden.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!((Control)sender).Enabled)
                return;

            // The mood is stored as "face tag|caption", for example
            // "Images\Face\Face_0.gif|tired". This is why '|' is kept out of txtMoodEdit. A null
            // Tag gives "|tired".
            Current.mood = string.Format("{0}|{1}", FacePic.Tag, txtMoodEdit.Text);
            Current.detail = txtDetail.RtfDoc.GetRtfText();
            // Removes any empty metafile picture group in exactly this form from the RTF before it
            // is stored.
            Current.detail = Current.detail.Replace("{\\pict\\wmetafile0 \r\n}", "");

            bool ret;
            // The list summary is at most the first 50 characters of the plain text. A
            // 120-character body keeps 50, a 30-character body keeps all 30, and an empty body
            // gives "".
            int max = 50;
            if (txtDetail.RtfDoc.Text.Length < max)
                max = txtDetail.RtfDoc.Text.Length;
            Current.fistline = txtDetail.RtfDoc.Text.Substring(0, max);

            if (IsNewItem)
            {
                ret = Fitness.BLL.HealthDiary.Add(Current);
                if (ret)
                {
                    // On success the new entry goes to the top of both DataSource and
                    // listBar1.Items, and the new row is bound to it.
                    DataSource.Insert(0, Current);
                    ListBarItem item = new ListBarItem(listBar1);
                    item.Data = Current;
                    listBar1.Items.Insert(0, item);
                    listBar1.DataBindingItem(item, Current);
                }

                // If the add fails the entry stays new, so a retry calls Add again rather than
                // Update.
                IsNewItem = !ret;
            }
            else
            {
                ret = Fitness.BLL.HealthDiary.Update(Current);
                // The row is redrawn from Current whether or not the update succeeded.
                listBar1.RefreshItem(Current);
            }

            // On failure the panel stays in edit mode, so the user's changes remain in the
            // controls.
            if (!ret)
            {
                MessageBox.Show("保存数据时出错", Common.MsgCaption);
                Trace.Write("Add health diary failed.");
                txtDetail.CanEdit = true;
                IsEdit = true;
                RefreshState();
                return;
            }
            OldDiary = Current.Clone();
            txtDetail.RtfDoc.Modified = false;
            txtDetail.CanEdit = false;
            IsEdit = false;
            // RefreshState must run before the return call, because the return button is disabled
            // while editing and returnButton_Click would otherwise do nothing.
            RefreshState();
            returnButton_Click(returnButton, e);
        }

        /// <summary>
        /// Turns on editing for whatever is currently loaded. RefreshState then swaps Edit/Return
        /// for Save/Cancel/Quote.
        /// </summary>
        private void editBtn_Click(object sender, EventArgs e)
        {
            if (!((Control)sender).Enabled)
                return;

            txtDetail.CanEdit = true;
            IsEdit = true;
            RefreshState();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            if (!((Control)sender).Enabled)
                return;

            // Re-running the Current setter with the snapshot refills every control. SetDiartData
            // then clones it again, so OldDiary becomes a new copy.
            Current = OldDiary;
            txtDetail.CanEdit = false;
            txtDetail.RtfDoc.Modified = false;
            // A new entry that is cancelled is dropped, and the panel goes back to the list.
            if (IsNewItem)
            {
                listBar1.Visible = true;
                IsView = false;
            }
            IsEdit = false;
            IsNewItem = false;
            RefreshState();
        }

        /// <summary>
        /// Returns to list mode. btnSave_Click also calls it after a successful save.
        /// </summary>
        private void returnButton_Click(object sender, EventArgs e)
        {
            if (!((Control)sender).Enabled)
                return;

            IsEdit = false;
            IsNewItem = false;
            listBar1.Visible = true;
            IsView = false;
            RefreshState();
        }

        /// <summary>
        /// IsEdit selects one of two button sets, Edit/Return or Save/Cancel/Quote. Visible and
        /// Enabled are set together because the keyboard handlers check Enabled. IsView controls
        /// the header and the Add button.
        /// </summary>
        private void RefreshState()
        {
            editBtn.Visible = !IsEdit;
            editBtn.Enabled = !IsEdit;
            QuoteBtn.Visible = IsEdit;
            QuoteBtn.Enabled = IsEdit;
            returnButton.Visible = !IsEdit;
            returnButton.Enabled = !IsEdit;
            btnSave.Visible = IsEdit;
            btnSave.Enabled = IsEdit;
            cancelBtn.Visible = IsEdit;
            cancelBtn.Enabled = IsEdit;


            AddItem.Visible = !IsView;
            AddItem.Enabled = !IsView;
            // The mood box is editable only while a single entry is shown in edit mode.
            txtMoodEdit.Visible = IsView && IsEdit;

            DateLabel.Visible = IsView;
            groupBox1.Visible = IsView;
            WeekLable.Visible = IsView;

            FacePic.Cursor = isEdit ? Cursors.Hand : Cursors.Default;

            picFrom.Visible = IsView;
            // Current is read only when IsView is true. Each path that sets IsView to true assigns
            // or checks Current first.
            picTo.Visible = IsView && Current.ImageTo != null;
        }
        #endregion

        /// <summary>
        /// Removes '|' because it is the separator in the saved mood string. KeyPress stops typed
        /// pipes, and this also catches pasted ones. The cleaned text is mirrored into the
        /// read-only label.
        /// </summary>
        private void txtMoodEdit_TextChanged(object sender, EventArgs e)
        {
            string text = txtMoodEdit.Text.Replace("|", "");
            txtMoodEdit.Text = text;
            txtMoodView.Text = text;
        }

        private void AddItem_Click(object sender, EventArgs e)
        {
            if (!((Control)sender).Enabled)
                return;

            // IsView is still false while the Current setter runs RefreshState, so that call does
            // not read the new item's images.
            IsEdit = true;
            IsNewItem = true;
            Current = plan.GetNewItem();
            try
            {
                // Loads the default face from the startup folder. The Tag stores only the relative
                // path, the same form the face picker produces. A missing or unreadable file is
                // ignored, and FacePic keeps what SetDiartData left there.
                FacePic.Image = Image.FromFile(Path.Combine(Application.StartupPath, @"Images\Face\Face_0.gif"));
                FacePic.Tag = "Images\\Face\\Face_0.gif";
            }
            catch { }
            listBar1.Visible = false;
            IsView = true;
            RefreshState();
        }

        private void QuoteBtn_Click(object sender, EventArgs e)
        {
            if (!((Control)sender).Enabled)
                return;
            DiaryInfo quote = new DiaryInfo();
            // Only inserts anything when GetQuoteInfo reports success.
            if (quote.GetQuoteInfo())
            {
                // The selection colour and font are saved here and restored at the end, so text
                // typed after the quote keeps the user's formatting.
                var color = this.txtDetail.RtfDoc.SelectionColor;

                var font = this.txtDetail.RtfDoc.SelectionFont;
                txtDetail.RtfDoc.BeginUpdate();
                this.txtDetail.RtfDoc.SelectionFont = new Font("微软雅黑", 12F);
                // Appends weight, FP, BMI and WHR in that order, each as an icon followed by its
                // value in its own style colour. A line image and a line break follow. Every image
                // needs a non-null Tag, because the Tag string is passed as the GIF name.
                this.txtDetail.RtfDoc.AppendText("  ");
                this.txtDetail.RtfDoc.InsertGIF(quote.WeightImage.Tag.ToString(), quote.WeightImage, false);
                this.txtDetail.RtfDoc.SelectionColor = CommonData.Style.GetStyleColor("RTFDoc.WeightForeColor");
                this.txtDetail.RtfDoc.AppendText(quote.Weight);
                this.txtDetail.RtfDoc.InsertGIF(quote.FPImage.Tag.ToString(), quote.FPImage, false);
                this.txtDetail.RtfDoc.SelectionColor = CommonData.Style.GetStyleColor("RTFDoc.FPForeColor");
                this.txtDetail.RtfDoc.AppendText(quote.FP);
                this.txtDetail.RtfDoc.InsertGIF(quote.BMIImage.Tag.ToString(), quote.BMIImage, false);
                this.txtDetail.RtfDoc.SelectionColor = CommonData.Style.GetStyleColor("RTFDoc.BMIForeColor");
                this.txtDetail.RtfDoc.AppendText(quote.BMI);
                this.txtDetail.RtfDoc.InsertGIF(quote.WHRImage.Tag.ToString(), quote.WHRImage, false);
                this.txtDetail.RtfDoc.SelectionColor = CommonData.Style.GetStyleColor("RTFDoc.WHRForeColor");
                this.txtDetail.RtfDoc.AppendText(quote.WHR + "\r\n");
                this.txtDetail.RtfDoc.InsertGIF(quote.Line.Tag.ToString(), quote.Line, false);
                this.txtDetail.RtfDoc.AppendText("\r\n");
                this.txtDetail.RtfDoc.SelectionColor = color;
                this.txtDetail.RtfDoc.SelectionFont = font;
                txtDetail.RtfDoc.EndUpdate();
            }
        }

        private void listBar1_ItemButtonClick(object sender, ItemButtonClickEventArgs e)
        {
            // Matches the designer button names DiaryView and DiaryDelete case-insensitively and
            // ignores any other cell. RefreshStyle also builds image keys from these names, so
            // renaming a button affects both places.
            switch (e.ClickItem.Name.ToLower())
            {
                case "diaryview":
                    ViewSub();
                    break;
                case "diarydelete":
                    DeleteSub();
                    break;
            }

        }

        private void DeleteSub()
        {
            // Nothing is deleted unless the user confirms with OK.
            if (MessageBox.Show("删除后无法恢复,确认删除当前日记吗?", Common.MsgCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            // ret starts true, so a selected row without a HealthDiary does nothing and logs
            // nothing.
            bool ret = true;
            HealthDiary diary = listBar1.SelectedItem.Data as HealthDiary;
            if (diary != null)
            {
                ret = Fitness.BLL.HealthDiary.Delete(diary.guid);
                if (ret)
                {
                    txtMoodEdit.Text = "";
                    txtDetail.RtfDoc.Clear();
                    if (listBar1.SelectedItem != null)
                    {
                        // Removes the entry from both DataSource and the list rows so the two stay
                        // in step.
                        DataSource.Remove(listBar1.SelectedItem.Data as HealthDiary);
                        listBar1.Items.Remove(listBar1.SelectedItem);
                    }
                    // Setting Current to null does not clear the header controls, which is why the
                    // mood box and editor were cleared just above.
                    Current = null;
                }
            }
            if (!ret)
            {
                Trace.Write("Delete health diary failed.");
            }
            RefreshState();

        }

        private void ViewSub()
        {
            // With no selection, the previous Current is shown again, if there is one.
            if (listBar1.SelectedItem != null)
            {
                Current = listBar1.SelectedItem.Data as HealthDiary;
            }
            if (Current == null)
                return;

            listBar1.Visible = false;
            IsView = true;
            RefreshState();
        }

        #region RefreshStyle
        static DiaryPanel()
        {
        }

        /// <summary>
        /// Does nothing until a style is loaded. Clearing IsDraw makes the next BackImage read
        /// rebuild the background from Diary_Back.
        /// </summary>
        public override void RefreshStyle()
        {
            if (CommonData.Style == null)
                return;
            IsDraw = false;
            this.BackImage = CommonData.Style.GetStyleImage("Diary_Back");
            txtMoodEdit.BackColor = CommonData.Style.GetStyleColor("CtlBackColor");
            DateLabel.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            WeekLable.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            label1.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            txtMoodEdit.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            txtMoodView.ForeColor = CommonData.Style.GetStyleColor("ForeColor");
            txtDetail.TitleImage = CommonData.Style.GetStyleImage("EditTitle");
            txtDetail.EditBackColor = CommonData.Style.GetStyleColor("RTFDoc.BackColor");
            txtDetail.ToolBarBackColor = CommonData.Style.GetStyleColor("ToolBar.BackColor");
            panel1.BackColor = CommonData.Style.GetStyleColor("RTFDoc.BackColor");
            listBar1.BackgroundImage = this.BackImage;
            listBar1.BackColor = CommonData.Style.GetStyleColor("BackColor");
            listBar1.ItemHoverDark = CommonData.Style.GetStyleColor("ListBar.ItemHoverDark");
            listBar1.ItemHoverLight = CommonData.Style.GetStyleColor("ListBar.ItemHoverLight");
            listBar1.ItemNormalOneDark = CommonData.Style.GetStyleColor("ListBar.ItemNormalOneDark");
            listBar1.ItemNormalOneLight = CommonData.Style.GetStyleColor("ListBar.ItemNormalOneLight");
            listBar1.ItemNormalTwoDark = CommonData.Style.GetStyleColor("ListBar.ItemNormalTwoDark");
            listBar1.ItemNormalTwoLight = CommonData.Style.GetStyleColor("ListBar.ItemNormalTwoLight");
            listBar1.ItemSelectedDark = CommonData.Style.GetStyleColor("ListBar.ItemSelectedDark");
            listBar1.ItemSelectedLight = CommonData.Style.GetStyleColor("ListBar.ItemSelectedLight");

            AddItem.Image = CommonData.Style.GetStyleImage("AddDefault");
            AddItem.HoverImage = CommonData.Style.GetStyleImage("AddHover");
            AddItem.DownImage = CommonData.Style.GetStyleImage("AddDown");
            AddItem.DisableImage = CommonData.Style.GetStyleImage("AddDisable");

            editBtn.Image = CommonData.Style.GetStyleImage("ModifyDefault");
            editBtn.HoverImage = CommonData.Style.GetStyleImage("ModifyHover");
            editBtn.DownImage = CommonData.Style.GetStyleImage("ModifyDown");
            editBtn.DisableImage = CommonData.Style.GetStyleImage("ModifyDisable");

            btnSave.Image = CommonData.Style.GetStyleImage("SaveDefault");
            btnSave.HoverImage = CommonData.Style.GetStyleImage("SaveHover");
            btnSave.DownImage = CommonData.Style.GetStyleImage("SaveDown");
            btnSave.DisableImage = CommonData.Style.GetStyleImage("SaveDisable");

            cancelBtn.Image = CommonData.Style.GetStyleImage("CancelDefault");
            cancelBtn.HoverImage = CommonData.Style.GetStyleImage("CancelHover");
            cancelBtn.DownImage = CommonData.Style.GetStyleImage("CancelDown");
            cancelBtn.DisableImage = CommonData.Style.GetStyleImage("CancelDisable");

            QuoteBtn.Image = CommonData.Style.GetStyleImage("QuoteDefault");
            QuoteBtn.HoverImage = CommonData.Style.GetStyleImage("QuoteHover");
            QuoteBtn.DownImage = CommonData.Style.GetStyleImage("QuoteDown");
            QuoteBtn.DisableImage = CommonData.Style.GetStyleImage("QuoteDisable");

            returnButton.Image = CommonData.Style.GetStyleImage("ReturnDefault");
            returnButton.HoverImage = CommonData.Style.GetStyleImage("ReturnHover");
            returnButton.DownImage = CommonData.Style.GetStyleImage("ReturnDown");
            returnButton.DisableImage = CommonData.Style.GetStyleImage("ReturnDisable");

            // Template cells get both colours and images. A button's image keys are built from its
            // name, for example "DiaryView" gives "DiaryViewDefault", "DiaryViewHover",
            // "DiaryViewDown" and "DiaryViewDisable". An image cell uses its name as the key, for
            // example "DiaryLine".
            foreach (ObjBase obj in listBar1.FieldItems)
            {
                switch (obj.ObjType)
                {
                    case ObjType.Button:
                        {
                            ButtonObj bObj = (ButtonObj)obj;
                            bObj.ForeColor = CommonData.Style.GetStyleColor("ListBar.ButtonForeColor");
                            bObj.BorderColor = CommonData.Style.GetStyleColor("ListBar.ButtonBorderColor");
                            bObj.ItemHoverDark = CommonData.Style.GetStyleColor("ListBar.ButtonItemHoverDark");
                            bObj.ItemHoverLight = CommonData.Style.GetStyleColor("ListBar.ButtonItemHoverLight");
                            bObj.ItemNormalDark = CommonData.Style.GetStyleColor("ListBar.ButtonItemNormalDark");
                            bObj.ItemNormalLight = CommonData.Style.GetStyleColor("ListBar.ButtonItemNormalDark");
                            bObj.ItemSelectedDark = CommonData.Style.GetStyleColor("ListBar.ButtonItemSelectedDark");
                            bObj.ItemSelectedLight = CommonData.Style.GetStyleColor("ListBar.ButtonItemSelectedLight");
                            bObj.DefaultImage = CommonData.Style.GetStyleImage(string.Format("{0}Default", bObj.Name));
                            bObj.HoverImage = CommonData.Style.GetStyleImage(string.Format("{0}Hover", bObj.Name));
                            bObj.DownImage = CommonData.Style.GetStyleImage(string.Format("{0}Down", bObj.Name));
                            bObj.DisableImage = CommonData.Style.GetStyleImage(string.Format("{0}Disable", bObj.Name));
                        }
                        break;
                    case ObjType.Label:
                        {
                            ImageObj bObj = (ImageObj)obj;
                            bObj.BorderColor = CommonData.Style.GetStyleColor("ListBar.ImageBorderColor");
                            bObj.Image = CommonData.Style.GetStyleImage(string.Format("{0}", bObj.Name));
                        }
                        break;
                    case ObjType.Text:
                        {
                            TextObj bObj = (TextObj)obj;
                            bObj.ForeColor = CommonData.Style.GetStyleColor("ListBar.TextForeColor");
                            bObj.BorderColor = CommonData.Style.GetStyleColor("ListBar.TextBorderColor");
                        }
                        break;
                }
            }
            // Rows that already exist only get colours; their images are left as they are.
            foreach (ListBarItem item in listBar1.Items)
            {
                foreach (ObjBase obj in item.Cells)
                {
                    switch (obj.ObjType)
                    {
                        case ObjType.Button:
                            {
                                ButtonObj bObj = (ButtonObj)obj;
                                bObj.ForeColor = CommonData.Style.GetStyleColor("ListBar.ButtonForeColor");
                                bObj.BorderColor = CommonData.Style.GetStyleColor("ListBar.ButtonBorderColor");
                            }
                            break;
                        case ObjType.Label:
                            {
                                ImageObj bObj = (ImageObj)obj;
                                bObj.BorderColor = CommonData.Style.GetStyleColor("ListBar.ImageBorderColor");
                            }
                            break;
                        case ObjType.Text:
                            {
                                TextObj bObj = (TextObj)obj;
                                bObj.ForeColor = CommonData.Style.GetStyleColor("ListBar.TextForeColor");
                                bObj.BorderColor = CommonData.Style.GetStyleColor("ListBar.TextBorderColor");
                            }
                            break;
                    }
                }
            }
            base.RefreshStyle();
        }

        #endregion

        /// <summary>
        /// Looks the form up on every access. It is null while the panel is not on a form.
        /// </summary>
        private Form frmParent
        {
            get { return this.FindForm(); }
        }

        /// <summary>
        /// Skips resizing when not hosted or when minimized. In those cases base.OnSizeChanged is
        /// not called either, so SizeChanged is not raised. Otherwise the background is rebuilt at
        /// the new size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (frmParent == null)
                return;
            if (frmParent.WindowState == FormWindowState.Minimized)
                return;
            IsDraw = false;
            listBar1.BackgroundImage = this.BackImage;
            base.OnSizeChanged(e);
        }

        private void listBar1_DoubleClick(object sender, EventArgs e)
        {

        }
        public Image BackImage
        {
            // Each read goes through CreateBackImage, which returns the cached bitmap while IsDraw
            // is set.
            get { return CreateBackImage(_backImage); }
            set
            {
                _backImage = value;
            }
        }

        /// <summary>
        /// Static, so the cache flag is shared by every DiaryPanel instance.
        /// </summary>
        protected static bool IsDraw = false;
        Color c;
        Image tempBackImage;
        /// <summary>
        /// Builds a bitmap the size of the control, fills it with the source pixel at (1,1) and
        /// draws the source at the bottom-right corner. For a 602x454 control and a 200x150 image,
        /// the image goes at (402,304). A zero size returns the old bitmap without setting IsDraw,
        /// so the next call tries again. The source must be a Bitmap.
        /// </summary>
        private Image CreateBackImage(Image img)
        {
            if (_backImage == null)
                return null;
            if (IsDraw)
                return tempBackImage;

            if (Width == 0 || Height == 0)
                return tempBackImage;
            IsDraw = true;
            Bitmap bImg = (Bitmap)_backImage;
            c = bImg.GetPixel(1, 1);
            tempBackImage = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Rectangle rect = new Rectangle(Width - img.Width, Height - img.Height, img.Width, img.Height);
            using (Graphics g = Graphics.FromImage(tempBackImage))
            {
                g.Clear(c);
                g.Clip = new Region(rect);
                g.DrawImage(img, rect);
            }
            return tempBackImage;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Shortcuts apply only while this panel is the host's current plugin, matched by Name.
            if (PluginsParent == null || PluginsParent.Current == null)
                return;
            if (!PluginsParent.Current.Name.Equals(this.Name))
                return;

            if (!e.Alt)
            {
                base.OnKeyUp(e);
                return;
            }

            // Alt plus the mnemonic from each button text, A, S, M, C or R, calls the matching
            // handler. That handler's Enabled check blocks actions that are not available in the
            // current mode.
            switch (e.KeyCode)
            {
                case Keys.A:
                    AddItem_Click(AddItem, EventArgs.Empty);
                    break;
                case Keys.S:
                    btnSave_Click(btnSave, EventArgs.Empty);
                    break;
                case Keys.M:
                    editBtn_Click(editBtn, EventArgs.Empty);
                    break;
                case Keys.C:
                    cancelBtn_Click(cancelBtn, EventArgs.Empty);
                    break;
                case Keys.R:
                    returnButton_Click(returnButton, EventArgs.Empty);
                    break;
                case Keys.B:
                    break;
                default:
                    break;
            }
            base.OnKeyUp(e);
        }

        #region FaceForm
        public ImagePopup _faceForm;

        /// <summary>
        /// The popup is created once, so the Selected handler is attached only once. Images come
        /// from the face folder and its custom subfolder, relative to the application.
        /// </summary>
        public ImagePopup FaceForm
        {
            get
            {
                if (_faceForm == null)
                {
                    _faceForm = new ImagePopup() { ImagePath = @"Images\Face\", CustomImagePath = @"Images\Face\Custom\" };
                    _faceForm.CanManage = true;
                    _faceForm.Init(24, 24, 8, 8, 12, 8);
                    _faceForm.Selected += new SelectFaceHnadler(_faceForm_Selected);
                }
                return _faceForm;
            }
        }

        private void _faceForm_Selected(object sender, SelectFaceArgs e)
        {
            SetMode(e.Img.Image);
            FacePic.Image = e.Img.Image;
            // The Tag is "RelativePath\FileName". For example, "Images\Face" and "Face_3.gif" give
            // "Images\Face\Face_3.gif", the same form AddItem uses.
            FacePic.Tag = string.Format(@"{0}\{1}", e.Img.RelativePath, e.Img.FileName);
        }

        /// <summary>
        /// Zooms when the image is larger than the box in either dimension, for example 32x24 in
        /// the 28x28 box. An image of 24x24 or smaller is centred.
        /// </summary>
        private void SetMode(Image img)
        {
            if (img.Width > FacePic.Width || img.Height > FacePic.Height)
            {
                FacePic.SizeMode = PictureBoxSizeMode.Zoom;
                return;
            }
            FacePic.SizeMode = PictureBoxSizeMode.CenterImage;
        }
        #endregion

        private void FacePic_Click(object sender, EventArgs e)
        {
            // The face can only be changed while editing. A Click raised without mouse data, such
            // as from the keyboard, is ignored.
            if (!IsEdit)
                return;
            MouseEventArgs me = e as MouseEventArgs;
            if (me == null || me.Button != MouseButtons.Left) return;

            Point pt = PointToScreen(FacePic.Location);

            // Opens the picker just past the bottom-right corner of the face picture.
            FaceForm.Show(pt.X + FacePic.Width, pt.Y + FacePic.Height, FacePic, 2);
        }

        private void txtMoodEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Replacing the character with '\0' stops a typed '|' from reaching the text.
            if (e.KeyChar == '|')
                e.KeyChar = '\0';
        }

        private void listBar1_ItemDoubleClick(object sender, ItemDoubleClickArgs e)
        {
            // Works like ViewSub, but returns at once when the list has no entries.
            if (DataSource.Count == 0)
                return;

            if (listBar1.SelectedItem != null)
            {
                Current = listBar1.SelectedItem.Data as HealthDiary;
            }
            if (Current == null)
                return;

            listBar1.Visible = false;
            IsView = true;
            RefreshState();

        }
    }
}
