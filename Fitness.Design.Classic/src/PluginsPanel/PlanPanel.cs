/*
 * Shows one user's health plans in a list, draws the selected plan as a milestone chart under a
 * tiled title band, and lets the user add, edit, save, cancel, delete and enable plans. Current
 * holds the plan on screen, and its setter pushes the plan into the editors. IsView switches
 * between view mode and edit mode. RefreshState and RefreshGridSize then show the buttons and
 * panels for that mode. Plans are read from and written to storage through PlanModule, and
 * DataSource and the ListBar rows are kept in step by hand. The milestone image and three image
 * popups are created on first use: clicks on the chart open a popup, and a pick there writes an
 * image path into Current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using Fitness.Design;
using Framework.UI.WinForm.Controls;
using Framework.UI.WinForm.Controls.RTF;
using Fitness.Module;
using Fitness.Module.Plan;
using Fitness.Model;
using System.Diagnostics;
using Fitness.Design.Classic;
using Fitness.Utility;
using ListBarControl;

namespace Fitness.Design.Classic.PluginsPanel
{
    /// <summary>
    /// One panel with two modes. In view mode, ViewInfoPanel covers the editors. In edit mode it is
    /// hidden, and the editors write into Current until Save persists the plan or Cancel rolls it
    /// back.
    /// </summary>
    public class PlanPanel : ContentBase
    {
        /// <summary>
        /// Backing field for Plan. It is created on first read.
        /// </summary>
        private PlanModule _Plan;
        /// <summary>
        /// Cache for LastPlan. Initialize and addBtn_Click set it back to null, so the next read
        /// asks the store again.
        /// </summary>
        private HealthPlan _lastPlan;
        /// <summary>
        /// Set by the mode-changing handlers. RefreshGridSize only clears it.
        /// </summary>
        private bool SetHeight;
        /// <summary>
        /// Backing field for Current. Always write through the property, so that the editors are
        /// refreshed.
        /// </summary>
        private HealthPlan _current;
        /// <summary>
        /// True only while addBtn_Click builds and loads a new plan. beginWeight_ValueChanged
        /// checks it so it does not write into that plan.
        /// </summary>
        private bool IsAdding;
        /// <summary>
        /// While RefreshEntity copies a plan into the editors, this flag keeps
        /// beginWeight_ValueChanged from writing the same values back into Current.
        /// </summary>
        private bool isRefresh;//当用于界面刷新显示时 在修改后一刷新
        /// <summary>
        /// The three title rectangles are cached here and recomputed only while IsResize is true.
        /// </summary>
        private Rectangle _nearRect;
        private Rectangle _centerRect;
        private Rectangle _farRect;
        /// <summary>
        /// Set by OnResize and cleared at the end of OnPaintBackground. The rectangles are
        /// therefore rebuilt during the first background paint after each resize, then reused.
        /// </summary>
        private bool IsResize = true;

        /// <summary>
        /// The panel starts in view mode, so a first Initialize has no edit to cancel.
        /// </summary>
        public PlanPanel()
        {
            InitializeComponent();

            AddContainer = true;
            IsView = true;
        }

        /// <summary>
        /// Used when the panel is entered. If it was left in edit mode, the pending edit is thrown
        /// away first. The LastPlan cache is cleared so that add defaults come from fresh data.
        /// </summary>
        public override void Initialize(Object sender)
        {
            if (!IsView)
            {
                CancelPlan();
            }
            SetHeight = false;
            _lastPlan = null;
            IsView = true;
            LoadData();

            base.Initialize(sender);
        }

        /// <summary>
        /// Used when the panel is left. CancelPlan does nothing in view mode, so an unsaved add or
        /// edit is rolled back only when one is pending.
        /// </summary>
        public override void Terminate()
        {
            CancelPlan();
            SetHeight = false;
            base.Terminate();
        }


        /// <summary>
        /// The list of plans that the ListBar is bound to. addBtn_Click adds to it without adding a
        /// row. Save adds the row, and Cancel removes the unsaved plan.
        /// </summary>
        public List<HealthPlan> DataSource { get; set; }

        /// <summary>
        /// Builds the screen for the current user: it loads the plans, selects the first one, and
        /// puts the panel into view mode.
        /// </summary>
        private void LoadData()
        {
            // Closing the main form closes the three image popups through Instance_FormClosing.
            MainContainer.Instance.FormClosing += new FormClosingEventHandler(Instance_FormClosing);
            // Runs before the load, so the list read next reflects any state changes the module
            // makes here.
            Plan.UpdatePlanState();
            // Clearing Current first blanks the editors through RefreshEntity. An empty list then
            // leaves empty fields instead of the previous plan.
            Current = null;
            // RefreshData also replaces DataSource, so RefreshState below counts the new list.
            RefreshData();
            if (DataSource.Count > 0)
            {
                Current = DataSource[0];
                ListBar.SelectedIndex = 0;
            }
            IsView = true;
            RefreshGridSize();
            RefreshState();
        }

        /// <summary>
        /// Replaces DataSource with a fresh list from the store for the logged-in user and rebinds
        /// the ListBar. A plan that was added but not saved is dropped here.
        /// </summary>
        private void RefreshData()
        {
            DataSource = Plan.Load(CommonData.UserInfo.guid);
            ListBar.DataSource = DataSource;
        }

        /// <summary>
        /// Pulls every colour and image from the active style by key, then repaints. Without a
        /// style it returns before anything changes.
        /// </summary>
        public override void RefreshStyle()
        {
            if (CommonData.Style == null)
                return;
            ImageDemo.BackColor = CommonData.Style.GetStyleColor("BackColor");
            ImageDemo1.BackColor = CommonData.Style.GetStyleColor("BackColor");
            PlanBeginPic.Image= CommonData.Style.GetStyleImage("PlanBegin");
            PlanBegin1Pic.Image = CommonData.Style.GetStyleImage("PlanBegin");
            PlanEndPic.Image = CommonData.Style.GetStyleImage("PlanEnd");
            PlanEnd1Pic.Image = CommonData.Style.GetStyleImage("PlanEnd");
            label8.BackColor= CommonData.Style.GetStyleColor("CtlBackColor");
            planName.BackColor= CommonData.Style.GetStyleColor("CtlBackColor");
            // Setting this colour raises ViewInfoPanel_BackColorChanged, which copies it to
            // label8. The assignment on the next line runs after that, so label8 ends with the
            // planNameLback colour.
            ViewInfoPanel.BackColor = CommonData.Style.GetStyleColor("BackColor");
            label8.BackColor = CommonData.Style.GetStyleColor("planNameLback");

            // These three images are the left, middle and right tiles that DrawTitleBack paints
            // behind the title.
            NearImage = CommonData.Style.GetStyleImage("PlanTtitleLeft");
            CenterImage = CommonData.Style.GetStyleImage("PlanTitleCenter");
            FarImage = CommonData.Style.GetStyleImage("PlanTitleRight");
            ListBarBorder.BackColor= CommonData.Style.GetStyleColor("PlanListBar.ListBarBorderColor");
            ListBar.BackColor = CommonData.Style.GetStyleColor("PlanListBar.BackColor");
            ListBar.ItemHoverDark = CommonData.Style.GetStyleColor("PlanListBar.ItemHoverDark");
            ListBar.ItemHoverLight = CommonData.Style.GetStyleColor("PlanListBar.ItemHoverLight");
            ListBar.ItemNormalOneDark = CommonData.Style.GetStyleColor("PlanListBar.ItemNormalOneDark");
            ListBar.ItemNormalOneLight = CommonData.Style.GetStyleColor("PlanListBar.ItemNormalOneLight");
            ListBar.ItemNormalTwoDark = CommonData.Style.GetStyleColor("PlanListBar.ItemNormalTwoDark");
            ListBar.ItemNormalTwoLight = CommonData.Style.GetStyleColor("PlanListBar.ItemNormalTwoLight");
            ListBar.ItemSelectedDark = CommonData.Style.GetStyleColor("PlanListBar.ItemSelectedDark");
            ListBar.ItemSelectedLight = CommonData.Style.GetStyleColor("PlanListBar.ItemSelectedLight");

            // Restyles the template cells held in FieldItems, by kind of cell. Button cells also
            // get the hover, normal and selected gradient colours.
            foreach (ObjBase obj in ListBar.FieldItems)
            {
                switch (obj.ObjType)
                {
                    case ObjType.Button:
                        ButtonObj buttonObjtemp = obj as ButtonObj;
                        buttonObjtemp.ForeColor = CommonData.Style.GetStyleColor("PlanListBar.ButtonForeColor");
                        buttonObjtemp.BorderColor = CommonData.Style.GetStyleColor("PlanListBar.ButtonBorderColor");
                        buttonObjtemp.ItemHoverDark = CommonData.Style.GetStyleColor("PlanListBar.ButtonItemHoverDark");
                        buttonObjtemp.ItemHoverLight = CommonData.Style.GetStyleColor("PlanListBar.ButtonItemHoverLight");
                        buttonObjtemp.ItemNormalDark = CommonData.Style.GetStyleColor("PlanListBar.ButtonItemNormalDark");
                        buttonObjtemp.ItemNormalLight = CommonData.Style.GetStyleColor("PlanListBar.ButtonItemNormalDark");
                        buttonObjtemp.ItemSelectedDark = CommonData.Style.GetStyleColor("PlanListBar.ButtonItemSelectedDark");
                        buttonObjtemp.ItemSelectedLight = CommonData.Style.GetStyleColor("PlanListBar.ButtonItemSelectedLight");
                        break;
                    case ObjType.Image:
                        ImageObj ImageObjtemp = obj as ImageObj;
                        ImageObjtemp.BorderColor = CommonData.Style.GetStyleColor("PlanListBar.ImageBorderColor");
                        break;
                    case ObjType.Text:
                        TextObj textObjtemp = obj as TextObj;
                        textObjtemp.ForeColor = CommonData.Style.GetStyleColor("PlanListBar.TextForeColor");
                        textObjtemp.BorderColor = CommonData.Style.GetStyleColor("PlanListBar.TextBorderColor");
                        break;
                    default:
                        break;
                }
            }

            // Restyles the cells of rows that already exist. Button cells here get only their fore
            // and border colours.
            foreach (ListBarItem item in ListBar.Items)
            {
                foreach (ObjBase obj in item.Cells)
                {
                    switch (obj.ObjType)
                    {
                        case ObjType.Button:
                            ButtonObj buttonObjtemp = obj as ButtonObj;
                            buttonObjtemp.ForeColor = CommonData.Style.GetStyleColor("PlanListBar.ButtonForeColor");
                            buttonObjtemp.BorderColor = CommonData.Style.GetStyleColor("PlanListBar.ButtonBorderColor");
                            break;
                        case ObjType.Image:
                            ImageObj ImageObjtemp = obj as ImageObj;
                            ImageObjtemp.BorderColor = CommonData.Style.GetStyleColor("PlanListBar.ImageBorderColor");
                            break;
                        case ObjType.Text:
                            TextObj textObjtemp = obj as TextObj;
                            textObjtemp.ForeColor = CommonData.Style.GetStyleColor("PlanListBar.TextForeColor");
                            textObjtemp.BorderColor = CommonData.Style.GetStyleColor("PlanListBar.TextBorderColor");
                            break;
                        default:
                            break;
                    }
                }
            }


            // Each button gets one image per state: normal, hover, pressed and disabled.
            UsingBtn.Image = CommonData.Style.GetStyleImage("UsedDefault");


            UsingBtn.HoverImage = CommonData.Style.GetStyleImage("UsedHover");
            UsingBtn.DownImage = CommonData.Style.GetStyleImage("UsedDown");
            UsingBtn.DisableImage = CommonData.Style.GetStyleImage("UsedDisable");

            addBtn.Image = CommonData.Style.GetStyleImage("AddDefault");

            addBtn.HoverImage = CommonData.Style.GetStyleImage("AddHover");
            addBtn.DownImage = CommonData.Style.GetStyleImage("AddDown");
            addBtn.DisableImage = CommonData.Style.GetStyleImage("AddDisable");

            editBtn.Image = CommonData.Style.GetStyleImage("ModifyDefault");
            editBtn.HoverImage = CommonData.Style.GetStyleImage("ModifyHover");
            editBtn.DownImage = CommonData.Style.GetStyleImage("ModifyDown");
            editBtn.DisableImage = CommonData.Style.GetStyleImage("ModifyDisable");

            SaveBtn.Image = CommonData.Style.GetStyleImage("SaveDefault");
            SaveBtn.HoverImage = CommonData.Style.GetStyleImage("SaveHover");
            SaveBtn.DownImage = CommonData.Style.GetStyleImage("SaveDown");
            SaveBtn.DisableImage = CommonData.Style.GetStyleImage("SaveDisable");


            CancelBtn.Image = CommonData.Style.GetStyleImage("CancelDefault");
            CancelBtn.HoverImage = CommonData.Style.GetStyleImage("CancelHover");
            CancelBtn.DownImage = CommonData.Style.GetStyleImage("CancelDown");
            CancelBtn.DisableImage = CommonData.Style.GetStyleImage("CancelDisable");

            DelBtn.Image = CommonData.Style.GetStyleImage("DeleteDefault");
            DelBtn.HoverImage = CommonData.Style.GetStyleImage("DeleteHover");
            DelBtn.DownImage = CommonData.Style.GetStyleImage("DeleteDown");
            DelBtn.DisableImage = CommonData.Style.GetStyleImage("DeleteDisable");

            PlanEmptyPic.BackgroundImage = CommonData.Style.GetStyleImage("PlanEmpty");
            PlanListPic.Image = CommonData.Style.GetStyleImage("PlanList");

            // Repaints the title band with the new tiles.
            ViewInfoPanel.Invalidate();

            base.RefreshStyle();
        }

        /// <summary>
        /// The one PlanModule used for loading, adding, updating, deleting and state updates. It is
        /// created lazily.
        /// </summary>
        private PlanModule Plan
        {
            get
            {
                if (_Plan == null)
                {
                    _Plan = new PlanModule();
                }
                return _Plan;
            }
        }

        /// <summary>
        /// The user's last plan, used to seed new plans. A null result is not cached, so each read
        /// queries again until the user has a plan.
        /// </summary>
        private HealthPlan LastPlan
        {
            get
            {
                if (_lastPlan == null)
                {
                    _lastPlan = Plan.GetLastPlan(CommonData.UserInfo.guid);
                }
                return _lastPlan;
            }
        }

        #region 刷新界面
        /// <summary>
        /// Sets the buttons for the current mode. View mode shows Enable, Add, Edit and Delete.
        /// Edit mode shows only Save and Cancel. Enable and Edit need a plan with state 0, so after
        /// a plan is enabled (state 1) both turn off for it. Delete needs at least one plan.
        /// </summary>
        private void RefreshState()
        {
            if (Current == null)
            {
                UsingBtn.Enabled = false;
            }
            else
            {
                UsingBtn.Enabled = IsView && Current.state == 0;
            }
            UsingBtn.Visible = IsView;

            addBtn.Enabled = IsView;
            addBtn.Visible = IsView;
            if (Current == null)
            {
                editBtn.Enabled = false;
            }
            else
            {
                editBtn.Enabled = IsView && Current.state == 0;
            }
            editBtn.Visible = IsView;

            DelBtn.Enabled = IsView && DataSource.Count > 0;
            DelBtn.Visible = IsView;

            SaveBtn.Enabled = !IsView;
            SaveBtn.Visible = !IsView;

            CancelBtn.Enabled = !IsView;
            CancelBtn.Visible = !IsView;

            // With no plans, the empty-state picture and the list placeholder picture are shown.
            PlanEmptyPic.Visible = DataSource.Count <= 0;
            PlanListPic.Visible = (DataSource.Count <= 0);
            this.Invalidate();
            ViewInfoPanel.Invalidate();
            // Rebuilds both chart images from Current.
            SetImageDemo();
        }

        /// <summary>
        /// Hides both weight editors. It also shows the view panel and enables the list only in
        /// view mode, so the selection cannot move while an edit is pending.
        /// </summary>
        private void RefreshGridSize()
        {
            beginWeight.Visible = false;
            endWeight.Visible = false;
            // ViewInfoPanel sits above the editors in z-order and covers the same area. Hiding it
            // in edit mode is what brings planName, the dates and the chart editor into view.
            ViewInfoPanel.Visible = IsView;
            ListBar.Enabled = IsView;
            if (SetHeight)
            {
                SetHeight = false;
            }
        }
        #endregion

        /// <summary>
        /// True when editing an existing plan, false when adding one. Save, Cancel and Verification
        /// each branch on it.
        /// </summary>
        private bool IsUpdate { get; set; }
        /// <summary>
        /// True in view mode, false while a plan is being added or edited.
        /// </summary>
        private bool IsView { get; set; }
        /// <summary>
        /// The plan on screen. Every assignment runs RefreshEntity, even when the same plan is
        /// assigned again.
        /// </summary>
        public HealthPlan Current
        {
            get
            {
                return _current;
            }
            set
            {
                _current = value;
                RefreshEntity();
            }
        }

        /// <summary>
        /// A clone of Current taken when editing starts. CancelPlan restores from it.
        /// </summary>
        public HealthPlan OldPlan { get; set; }

        /// <summary>
        /// Handles ValueChanged for both beginWeight and endWeight. Both weights are copied into
        /// Current together, only during a user edit: in edit mode, not while adding, and not while
        /// RefreshEntity is loading values. The chart is redrawn in every case.
        /// </summary>
        private void beginWeight_ValueChanged(object sender, EventArgs e)
        {
            if (!IsView && !IsAdding && !isRefresh)
            {
                Current.beginweight = (double)beginWeight.Value;
                Current.endweight = (double)endWeight.Value;
            }
            SetImageDemo();
        }

        /// <summary>
        /// Regenerates both chart images. A plan whose current weight is 0 gets its begin weight
        /// stored as the current weight first, so the chart has a value to plot. ImageDemo1 also
        /// gets the edit flag !IsView.
        /// </summary>
        private void SetImageDemo()
        {
            if (Current != null)
            {
                if (Current.currentweight == 0)
                {
                    Current.currentweight = Current.beginweight;
                }
                ImageDemo.Image = Milestone.GetMilestoneDemo(Current, CommonData.Style.GetStyleColor("BackColor"));
                ImageDemo1.Image = Milestone.GetMilestoneDemo(Current, !IsView,CommonData.Style.GetStyleColor("BackColor"));
            }
        }

        /// <summary>
        /// Starts adding a plan that continues from the user's last plan. Begin weight is the last
        /// end weight, and the target moves one more unit in the same direction. Example: last
        /// 70→65 gives 65→64, and last 60→65 gives 65→66. With no last plan, the plan runs from the
        /// profile weight to that weight minus 1, from now to one month later. Image paths default
        /// to the first entry of each popup, which creates the popups.
        /// </summary>
        private void addBtn_Click(object sender, EventArgs e)
        {
            if (!this.addBtn.Enabled)
                return;

            IsUpdate = false;
            IsView = false;
            SetHeight = true;
            IsAdding = true;
            planName.Focus();
            // The first row is selected before Current is replaced below, so the new plan is what
            // ends up on screen.
            ListBar.SelectedIndex = 0;
            HealthPlan plan = new HealthPlan
            {
                userguid = CommonData.UserInfo.guid,
                beginweight = LastPlan == null ? CommonData.UserInfo.Weight : LastPlan.endweight,
                name = LastPlan == null ? "" : LastPlan.name,
                endweight = LastPlan == null ? CommonData.UserInfo.Weight - 1.0 : (LastPlan.beginweight > LastPlan.endweight ? LastPlan.endweight - 1.0 : LastPlan.endweight + 1.0),
                currentweight = CommonData.UserInfo.Weight,
                begindate = LastPlan == null ? DateTime.Now : LastPlan.enddate,
                enddate = LastPlan == null ? DateTime.Now.AddMonths(1) : LastPlan.enddate.AddMonths(1),
                createdate = DateTime.Now,
                backimage = LastPlan != null ? LastPlan.backimage : string.Format("{0}\\{1}", RulerForm.Images[0].RelativePath, RulerForm.Images[0].FileName),
                image = LastPlan != null ? LastPlan.image : string.Format("{0}\\{1}", ValueForm.Images[0].RelativePath, ValueForm.Images[0].FileName),
                tipimage = LastPlan != null ? LastPlan.tipimage : string.Format("{0}\\{1}", ValueTipForm.Images[0].RelativePath, ValueTipForm.Images[0].FileName),
                state = 0,
                guid = Guid.NewGuid(),
                iscomplete = false,
                isdelete = false,
                memo = "",
            };
            // A profile weight under 1 would give a negative target. For example, 0.5 gives −0.5,
            // which is clamped to 0.
            if (plan.endweight < 0)
            {
                plan.endweight = 0;
            }
            // The flags above are set before this assignment, so the value changes raised while
            // the editors load see edit mode and IsAdding.
            Current = plan;
            // Only DataSource gets the plan here. CancelPlan removes it again if the add is
            // abandoned.
            DataSource.Add(plan);
            RefreshState();
            RefreshGridSize();
            // Forces the next add to read the last plan from the store again.
            _lastPlan = null;
            IsAdding = false;
        }

        /// <summary>
        /// Starts editing the selected plan in place. Weight editors and popup picks write straight
        /// into Current, so the clone in OldPlan is the only copy Cancel can restore.
        /// </summary>
        private void editBtn_Click(object sender, EventArgs e)
        {
            if (!this.editBtn.Enabled)
                return;

            IsUpdate = true;
            IsView = false;
            SetHeight = true;
            OldPlan = Current.Clone();
            RefreshEntity();
            RefreshState();
            RefreshGridSize();
        }

        /// <summary>
        /// Deletes the selected plan after the user confirms. A failed store delete leaves both the
        /// list and the row as they were.
        /// </summary>
        private void DelBtn_Click(object sender, EventArgs e)
        {
            if (!this.DelBtn.Enabled)
            {
                return;
            }

            if (!VerificationDelete())
                return;

            // The row is removed only after the store deletes the plan. Current's row is the
            // selected one: a click selects it, and so does saving a new plan.
            if (Current != null && Plan.DeletePlan(Current.guid))
            {
                DataSource.Remove(Current);
                ListBar.Items.RemoveAt(ListBar.SelectedIndex);
            }

            // Once the last row is gone, Current and both lists are cleared, so the empty-state
            // pictures and disabled buttons follow in RefreshState.
            if (ListBar.Items.Count==0)
            {               
                Current = null;
                DataSource.Clear();
                ListBar.Items.Clear();
            }
            RefreshState();
        }

        /// <summary>
        /// Copies every editor into Current, validates it, then adds or updates it in the store. A
        /// validation or store failure leaves the panel in edit mode, so the user can correct the
        /// plan and save again.
        /// </summary>
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            if (!this.SaveBtn.Enabled)
                return;
            beginDate.Focus();
            planName.Focus();
            // The current weight always comes from the user profile at save time. Verification
            // compares the target against it.
            Current.currentweight = CommonData.UserInfo.Weight;
            Current.begindate = beginDate.Value;
            Current.enddate = endDate.Value;
            Current.name = planName.Text.Trim();
            Current.beginweight = (double)beginWeight.Value;
            Current.endweight = (double)endWeight.Value;
            // Failed validation has already shown its message. The panel stays in edit mode with
            // the user's values kept in Current.
            if (!Verification(Current))
                return;
            try
            {
                if (IsUpdate)
                {
                    // If the update fails, the mode flags are reasserted and the panel stays in
                    // edit mode.
                    if (!Plan.UpdatePlan(Current))
                    {
                        Fitness.Design.Classic.Controls.MessageBox.Show("保存失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        IsUpdate = true;
                        IsView = false;
                        SetHeight = true;
                        return;
                    }
                    // Redraws the existing row from the edited plan.
                    ListBar.RefreshItem(Current);
                }
                else
                {
                    // If the add fails, the panel stays in edit mode and the plan still has no
                    // row.
                    if (!Plan.AddPlan(Current))
                    {
                        Fitness.Design.Classic.Controls.MessageBox.Show("保存失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        IsUpdate = false;
                        IsView = false;
                        SetHeight = true;
                        return;
                    }
                    // A new plan gets its list row only now, after the store has accepted it,
                    // and that row becomes the selected one.
                    ListBarItem item = new ListBarItem(ListBar);
                    item.Data = Current;
                    ListBar.Items.Add(item);
                    ListBar.DataBindingItem(item, Current);
                    ListBar.SelectedItem = item;
                }
                // Back to view mode with the saved plan loaded.
                RefreshEntity();
                IsView = true;
                SetHeight = true;
                RefreshState();
                RefreshGridSize();
            }
            catch (Exception ex)
            {
                // Exceptions are only traced. The panel keeps whatever mode it had reached when
                // the exception was thrown.
                Trace.WriteLine(ex);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            if (!this.CancelBtn.Enabled)
                return;

            CancelPlan();
        }

        /// <summary>
        /// Leaves edit mode without saving. An abandoned add removes the new plan and shows the
        /// plan at the selected index, or nothing. An abandoned edit puts a fresh clone of OldPlan
        /// back as Current and as the selected row's data.
        /// </summary>
        private void CancelPlan()
        {
            if (IsView)
                return;

            IsView = true;
            SetHeight = true;
            if (!IsUpdate)
            {
                DataSource.Remove(Current);

                // SelectedIndex is −1 when no row is selected. In that case, and when the list is
                // empty, Current becomes null.
                if (DataSource.Count > 0 && ListBar.SelectedIndex > -1)
                {
                    Current = DataSource[ListBar.SelectedIndex];
                }
                else
                {
                    Current = null;
                }
            }
            else
            {
                Current = OldPlan.Clone();
                if (ListBar.SelectedItem != null)
                {
                    ListBar.SelectedItem.Data = Current;
                }
            }
            RefreshState();
            RefreshGridSize();
        }

        /// <summary>
        /// Keeps the title label on the same background as the view panel.
        /// </summary>
        private void ViewInfoPanel_BackColorChanged(object sender, EventArgs e)
        {
            label8.BackColor = ViewInfoPanel.BackColor;
        }

        /// <summary>
        /// Enables the selected plan after confirmation. Only one plan may have state 1, so an
        /// existing enabled plan blocks this. On success the row is redrawn and the milestone is
        /// created with the style background colour.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (!this.UsingBtn.Enabled)
                return;

            if (DataSource.Find(item => item.state == 1) != null)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("己存在启用的计划,不能同时启用多个计划!", Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Fitness.Design.Classic.Controls.MessageBox.Show("启用后不能修改,确认启用本计划吗?", Common.MsgCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                Current.state = 1;
                if (!Plan.UpdatePlan(Current))
                {
                    Fitness.Design.Classic.Controls.MessageBox.Show("启用失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ListBar.RefreshItem(Current);
                Milestone.CreateMilestone(CommonData.Style.GetStyleColor("BackColor"));
            }
            // Reloads the whole list from the store and reloads the editors from Current. This
            // runs whether or not the dialog was confirmed.
            RefreshData();
            RefreshEntity();
            RefreshState();
        }

        /// <summary>
        /// Caps the name at 24 bytes in the system default encoding, not at 24 characters. Once the
        /// bytes reach 24, MaxLength is frozen at the current character count. Example: with a code
        /// page that uses two bytes per character, 12 such characters give 24 bytes and MaxLength
        /// becomes 12.
        /// </summary>
        private void planName_TextChanged(object sender, EventArgs e)
        {
            if (Encoding.Default.GetBytes(planName.Text).Length >= 24)
            {
                planName.MaxLength = planName.Text.Length;
                return;
            }
            planName.MaxLength = 24;
        }

        /// <summary>
        /// Alt+U, A, S, M, C and D run the Enable, Add, Save, Edit, Cancel and Delete handlers.
        /// This happens only when the parent container's current page is this panel. Each handler
        /// checks its own button's Enabled, so a shortcut cannot do what the hidden or disabled
        /// button could not.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (PluginsParent == null || ((Fitness.IDesign.IContainerBase)PluginsParent).Current == null)
                return;
            if (!((Fitness.IDesign.IContainerBase)PluginsParent).Current.Name.Equals(this.Name))
                return;
            if (!e.Alt)
            {
                base.OnKeyUp(e);
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.U:
                    button1_Click_1(UsingBtn, EventArgs.Empty);
                    break;
                case Keys.A:
                    addBtn_Click(addBtn, EventArgs.Empty);
                    break;
                case Keys.S:
                    SaveBtn_Click(SaveBtn, EventArgs.Empty);
                    break;
                case Keys.M:
                    editBtn_Click(editBtn, EventArgs.Empty);
                    break;
                case Keys.C:
                    Cancel_Click(CancelBtn, EventArgs.Empty);
                    break;
                case Keys.D:
                    DelBtn_Click(DelBtn, EventArgs.Empty);
                    break;
            }
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Copies Current, or blank values when there is none, into the labels and editors.
        /// isRefresh is set throughout so that the value-change handler only redraws.
        /// </summary>
        private void RefreshEntity()
        {
            isRefresh = true;
            if (Current != null)
            {
                label8.Text = Current.name;
                // Dates are shown as year, month and day with Chinese unit characters, the same
                // format the list rows use.
                label14.Text = Current.begindate.ToString("yyyy年MM月dd日");
                label13.Text = Current.enddate.ToString("yyyy年MM月dd日");
                planName.Text = Current.name;
                beginDate.Value = Current.begindate;
                endDate.Value = Current.enddate;
                // Setting the Maximum first and then the target makes sure the value really
                // changes, so ValueChanged fires and the chart is redrawn even if the plan's
                // weight equals the old value. Each weight must lie within the editor's Minimum
                // and Maximum, or NumericUpDown throws.
                beginWeight.Value = beginWeight.Maximum;
                endWeight.Value = endWeight.Maximum;
                beginWeight.Value = (decimal)Current.beginweight;
                endWeight.Value = (decimal)Current.endweight;
            }
            else
            {
                label8.Text = "";
                label14.Text = "";
                label13.Text = "";
                planName.Text = "";
                beginWeight.Value = beginWeight.Maximum;
                endWeight.Value = endWeight.Maximum;
                beginWeight.Value = 0;
                endWeight.Value = 0;
            }
            isRefresh = false;
        }

        /// <summary>
        /// A row with no plan attached leaves Current unchanged. The editors are reloaded either
        /// way, and the buttons are updated only when there is a plan.
        /// </summary>
        private void ListBar_SelectionChanged(object sender, SelectionChangedArgs e)
        {
            if (e.NewItem != null && e.NewItem.Data != null)
            {
                Current = e.NewItem.Data as HealthPlan;
            }
            RefreshEntity();
            if (Current == null)
                return;
            RefreshState();
        }

        #region 标题绘制
        /// <summary>
        /// Marks the title rectangles as stale and moves the weight editors back under the ruler
        /// ends, hidden. Then it repaints the panel and the view panel.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            IsResize = true;
            SetVisible();
            this.Invalidate();
            ViewInfoPanel.Invalidate();
            base.OnResize(e);
        }

        /// <summary>
        /// The title band is drawn over the normal background. IsResize is cleared only after the
        /// rectangles have been rebuilt inside DrawTitleBack.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            DrawTitleBack(e.Graphics);
            IsResize = false;
        }

        /// <summary>
        /// Writes the plan's state caption centred in the right title piece, on top of the band.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Current != null)
            {
                using (Brush brush = new SolidBrush(CommonData.Style.GetStyleColor("PlanPanel.StateCaptionForeColor")))
                {
                    e.Graphics.DrawString(Current.StateCaption, this.Font, brush, farRect, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.Word });
                }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// The left title piece: 119 by 33, its x offset 5 from Left, starting 6 px above planName.
        /// With Left 0 it spans 5 to 124, where centerRect begins.
        /// </summary>
        private Rectangle nearRect
        {
            get
            {
                if (IsResize)
                {
                    _nearRect = new Rectangle(this.Left + 5, planName.Top - 6, 119, 33);
                }
                return _nearRect;
            }
        }

        /// <summary>
        /// The middle piece starts at x 124 and is Width − 221 wide, so it always ends at Width −
        /// 97. Example: Width 589 gives width 368, ending at 492.
        /// </summary>
        private Rectangle centerRect
        {
            get
            {
                if (IsResize)
                {
                    _centerRect = new Rectangle(124, planName.Top - 6, this.Width - 221, 33);
                }
                return _centerRect;
            }
        }

        /// <summary>
        /// The right piece is 92 wide and ends 5 px short of the right edge. It starts at Width −
        /// 97, exactly where centerRect ends: 492 for Width 589.
        /// </summary>
        private Rectangle farRect
        {
            get
            {
                if (IsResize)
                {
                    _farRect = new Rectangle(this.Width - 92 - 5, planName.Top - 6, 92, 33);
                }
                return _farRect;
            }
        }

        /// <summary>
        /// When this image is null, DrawTitleBack fills the left piece with the panel's back
        /// colour.
        /// </summary>
        [DefaultValue((string)null)]
        [Browsable(true)]
        [Category("绘制属性")]
        [Description("获取或设置NearImage,绘制在左面并可以根据高度平铺")]
        public Image NearImage { get; set; }

        /// <summary>
        /// When this image is null, the middle piece is filled with the back colour instead.
        /// </summary>
        [Category("绘制属性")]
        [DefaultValue((string)null)]
        [Description("获取或设置CenterImage,此图绘制在中间并可以根据高度或宽度平铺")]
        [Browsable(true)]
        public Image CenterImage { get; set; }

        /// <summary>
        /// When this image is null, the right piece is filled with the back colour instead.
        /// </summary>
        [Description("获取或设置FarImage,绘制在右面并可以根据高度平铺")]
        [Browsable(true)]
        [DefaultValue((string)null)]
        [Category("绘制属性")]
        public Image FarImage { get; set; }

        /// <summary>
        /// Fills the three title pieces. Each one is tiled from its image or filled with the back
        /// colour. Each texture brush is translated to its rectangle's corner, so the tiles start
        /// at the piece's top left and not at the surface origin.
        /// </summary>
        private void DrawTitleBack(Graphics g)
        {
            if (NearImage != null)
            {
                using (TextureBrush brush = new TextureBrush(NearImage, WrapMode.Tile))
                {
                    brush.TranslateTransform(nearRect.X, nearRect.Y);
                    g.FillRectangle(brush, nearRect);
                    brush.ResetTransform();
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(this.BackColor))
                {
                    g.FillRectangle(brush, nearRect);
                }
            }

            if (CenterImage != null)
            {
                using (TextureBrush brush = new TextureBrush(CenterImage, WrapMode.Tile))
                {
                    brush.TranslateTransform(centerRect.X, centerRect.Y);
                    g.FillRectangle(brush, centerRect);
                    brush.ResetTransform();
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(this.BackColor))
                {
                    g.FillRectangle(brush, centerRect);
                }
            }

            if (FarImage != null)
            {
                using (TextureBrush brush = new TextureBrush(FarImage, WrapMode.Tile))
                {
                    brush.TranslateTransform(farRect.X, farRect.Y);
                    g.FillRectangle(brush, farRect);
                    brush.ResetTransform();
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(this.BackColor))
                {
                    g.FillRectangle(brush, farRect);
                }
            }
        }

        /// <summary>
        /// The view panel covers the top of the control, so it paints the same band and state
        /// caption itself.
        /// </summary>
        private void ViewInfoPanel_Paint(object sender, PaintEventArgs e)
        {
            DrawTitleBack(e.Graphics);
            if (Current != null)
            {
                using (Brush brush = new SolidBrush(CommonData.Style.GetStyleColor("PlanPanel.StateCaptionForeColor")))
                {
                    e.Graphics.DrawString(Current.StateCaption, this.Font, brush, farRect, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.Word });
                }
            }
        }
        #endregion

        /// <summary>
        /// The chart image is centred in its box, so clicks are shifted left by half the spare
        /// width before MilestoneImage hit-tests them. Example: box 580 wide and chart 500 wide
        /// gives 40 subtracted from X.
        /// </summary>
        private void ImageDemo_MouseClick(object sender, MouseEventArgs e)
        {
            Milestone.OnMouseClick(new MouseEventArgs(e.Button, e.Clicks, e.X - (ImageDemo1.Width - Milestone.ChartRect.Width) / 2, e.Y, e.Delta));
        }

        /// <summary>
        /// Moves are shifted the same way, so hover detection matches the drawn chart.
        /// </summary>
        private void ImageDemo_MouseMove(object sender, MouseEventArgs e)
        {
            Milestone.OnMouseMove(new MouseEventArgs(e.Button, e.Clicks, e.X - (ImageDemo1.Width - Milestone.ChartRect.Width) / 2, e.Y, e.Delta));
        }

        #region 窗口对象
        #region 值
        /// <summary>
        /// 值窗口
        /// </summary>
        public ImagePopup _valueForm;
        /// <summary>
        /// 值窗口
        /// </summary>
        public Framework.UI.WinForm.Controls.RTF.ImagePopup ValueForm
        {
            // Popup for the current-value image. It is created on first use from the Current image
            // folder and its Custom subfolder, and each pick is written into Current.image.
            get
            {
                if (_valueForm == null)
                {
                    _valueForm = new ImagePopup();
                    _valueForm.ImagePath = @"Images\Current\";
                    _valueForm.CustomImagePath = @"Images\Current\Custom\";
                    _valueForm.Init(40, 50, 6, 6, 5, 3);
                    _valueForm.Selected+=new SelectFaceHnadler(_valueForm_Selected);
                }
                return _valueForm;
            }
        }
        #endregion
        #region 提示信息
        /// <summary>
        /// 提示信息窗口
        /// </summary>
        public ImagePopup _valueTipForm;
        /// <summary>
        /// 提示信息窗口
        /// </summary>
        public Framework.UI.WinForm.Controls.RTF.ImagePopup ValueTipForm
        {
            // Popup for the tip image, built the same way from the Tip folders. Each pick goes
            // into Current.tipimage.
            get
            {
                if (_valueTipForm == null)
                {
                    _valueTipForm = new ImagePopup();
                    _valueTipForm.ImagePath = @"Images\Tip\";
                    _valueTipForm.CustomImagePath = @"Images\Tip\Custom\";
                    _valueTipForm.Init(40, 30, 6, 6, 6, 5);
                    _valueTipForm.Selected+=new SelectFaceHnadler(_valueTipForm_Selected);
                }
                return _valueTipForm;
            }
        }
        #endregion
        #region 刻度尺
        /// <summary>
        /// 刻度尺窗口
        /// </summary>
        public ImagePopup _rulerForm;
        /// <summary>
        /// 刻度尺窗口
        /// </summary>
        public Framework.UI.WinForm.Controls.RTF.ImagePopup RulerForm
        {
            // Popup for the ruler background, built from the Back folders with its demo turned
            // off. Each pick goes into Current.backimage.
            get
            {
                if (_rulerForm == null)
                {
                    _rulerForm = new ImagePopup();
                    _rulerForm.ShowDemo = false;
                    _rulerForm.ImagePath = @"Images\Back\";
                    _rulerForm.CustomImagePath = @"Images\Back\Custom\";
                    _rulerForm.Init(500, 50, 6,6,1,5);
                    _rulerForm.Selected+=new SelectFaceHnadler(_rulerForm_Selected);
                }
                return _rulerForm;
            }
        }

        #endregion

        /// <summary>
        /// Reading these properties creates any popup that was never opened, just so it can be
        /// closed.
        /// </summary>
        private void Instance_FormClosing(object sender, FormClosingEventArgs e)
        {
            RulerForm.Close();
            ValueForm.Close();
            ValueTipForm.Close();
        }

        /// <summary>
        /// Stores the pick as "relative path\file name", the same form addBtn_Click uses for the
        /// defaults, then redraws. Current must be set when a pick arrives.
        /// </summary>
        void _valueForm_Selected(object sender, SelectFaceArgs e)
        {
            Current.image = string.Format(@"{0}\{1}", e.Img.RelativePath, e.Img.FileName);
            this.SetImageDemo();
        }
        void _valueTipForm_Selected(object sender, SelectFaceArgs e)
        {
            Current.tipimage = string.Format(@"{0}\{1}", e.Img.RelativePath, e.Img.FileName);
            this.SetImageDemo();
        }
        void _rulerForm_Selected(object sender, SelectFaceArgs e)
        {
            Current.backimage = string.Format(@"{0}\{1}", e.Img.RelativePath, e.Img.FileName);
            this.SetImageDemo();
        }
        #endregion
        #region 映射类对象
        /// <summary>
        /// Backing field for Milestone, created and wired on first read.
        /// </summary>
        MilestoneImage _milestone;
        /// <summary>
        /// 映射类对象
        /// </summary>
        public MilestoneImage Milestone
        {
            // The object that draws the milestone chart and raises click and hover events for its
            // ruler, value, tip and the two foot areas. All of them are routed to the handlers
            // below.
            get
            {
                if (_milestone == null)
                {
                    _milestone = new MilestoneImage();
                    _milestone.RulerClick += new EventHandler(_milestone_RulerClick);
                    _milestone.ValueTipClick += new EventHandler(_milestone_ValueTipClick);
                    _milestone.ValueClick += new EventHandler(_milestone_ValueClick);
                    _milestone.FootRightClick += new EventHandler(_milestone_FootRightClick);
                    _milestone.FootLeftClick += new EventHandler(_milestone_FootLeftClick);
                    _milestone.FootLeftMouseEnter += new EventHandler(_milestone_FootLeftMouseEnter);
                    _milestone.FootLeftMouseLeave += new EventHandler(_milestone_FootLeftMouseLeave);
                    _milestone.FootRightMouseEnter+=new EventHandler(_milestone_FootRightMouseEnter);
                    _milestone.FootRightMouseLeave += new EventHandler(_milestone_FootRightMouseLeave);
                    _milestone.RulerMouseEnter += new EventHandler(_milestone_RulerMouseEnter);
                    _milestone.RulerMouseLeave += new EventHandler(_milestone_RulerMouseLeave);
                    _milestone.ValueMouseEnter += new EventHandler(_milestone_ValueMouseEnter);
                    _milestone.ValueMouseLeave += new EventHandler(_milestone_ValueMouseLeave);
                    _milestone.ValueTipMouseEnter += new EventHandler(_milestone_ValueTipMouseEnter);
                    _milestone.ValueTipMouseLeave += new EventHandler(_milestone_ValueTipMouseLeave);
                }
                return _milestone;
            }
        }

        /// <summary>
        /// Each hover handler pair shows the hand cursor on enter and restores the default cursor
        /// on leave, logging the event name to the console.
        /// </summary>
        void _milestone_ValueTipMouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            Console.WriteLine("ValueTipMouseEnter");
        }

        void _milestone_ValueTipMouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            Console.WriteLine("ValueTipMouseLeave");

        }

        void _milestone_ValueMouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            Console.WriteLine("ValueMouseEnter");

        }

        void _milestone_ValueMouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            Console.WriteLine("ValueMouseLeave");
        }

        void _milestone_RulerMouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            Console.WriteLine("RulerMouseEnter");
        }

        void _milestone_RulerMouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            Console.WriteLine("RulerMouseLeave");
        }

        void _milestone_FootRightMouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            Console.WriteLine("FootRightMouseEnter");
        }

        void _milestone_FootRightMouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            Console.WriteLine("FootRightMouseLeave");
        }

        void _milestone_FootLeftMouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;           
            Console.WriteLine("FootLeftMouseEnter");
        }

        void _milestone_FootLeftMouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            Console.WriteLine("FootLeftMouseLeave");
        }

        /// <summary>
        /// A click on the left foot shows only the begin-weight editor, placed under the ruler's
        /// left end.
        /// </summary>
        void _milestone_FootLeftClick(object sender, EventArgs e)
        {
            Console.WriteLine("FootLeftClick");
            SetVisible(true,false);
        }

        /// <summary>
        /// A click on the right foot shows only the end-weight editor, placed under the ruler's
        /// right end.
        /// </summary>
        void _milestone_FootRightClick(object sender, EventArgs e)
        {
            Console.WriteLine("FootLeftClick");
            SetVisible(false,true);
        }

        /// <summary>
        /// Hides both weight editors. A left click then opens the value popup 2 px below
        /// ImageDemo1. Its x is the box's screen left plus the centring offset plus ValueRect.Left,
        /// so it lines up with the value area.
        /// </summary>
        void _milestone_ValueClick(object sender, EventArgs e)
        {
            SetVisible();
            Console.WriteLine("ValueClick");
            if (e is MouseEventArgs)
            {
                MouseEventArgs me = e as MouseEventArgs;
                if (me.Button != MouseButtons.Left)
                {
                    return;
                }
                Point p = PointToScreen(new Point(ImageDemo1.Left, ImageDemo1.Top + ImageDemo1.Height + 2));
                ValueForm.Show(p.X + (int)((ImageDemo1.Width - Milestone.ChartRect.Width) / 2 + Milestone.ValueRect.Left), p.Y, ImageDemo1, 2);
            }
        }

        /// <summary>
        /// Same placement as the value popup, but opens the tip image popup.
        /// </summary>
        void _milestone_ValueTipClick(object sender, EventArgs e)
        {
            SetVisible();
            Console.WriteLine("ValueTipClick");
            if (e is MouseEventArgs)
            {
                MouseEventArgs me = e as MouseEventArgs;
                if (me.Button != MouseButtons.Left)
                {
                    return;
                }
                Point p = PointToScreen(new Point(ImageDemo1.Left, ImageDemo1.Top + ImageDemo1.Height + 2));
                ValueTipForm.Show(p.X + (int)((ImageDemo1.Width - Milestone.ChartRect.Width) / 2 + Milestone.ValueRect.Left), p.Y, ImageDemo1, 2);
            }
        }

        /// <summary>
        /// Same placement rule, but opens the ruler background popup, offset by ValueRect.Width.
        /// </summary>
        void _milestone_RulerClick(object sender, EventArgs e)
        {
            SetVisible();
            Console.WriteLine("RulerClick");
            if (e is MouseEventArgs)
            {
                MouseEventArgs me = e as MouseEventArgs;
                if (me.Button != MouseButtons.Left)
                {
                    return;
                }
                Point p = PointToScreen(new Point(ImageDemo1.Left, ImageDemo1.Top + ImageDemo1.Height + 2));
                RulerForm.Show(p.X + (int)((ImageDemo1.Width - Milestone.ChartRect.Width) / 2 + Milestone.ValueRect.Width), p.Y, ImageDemo1, 2);
            }
        }

        /// <summary>
        /// Restores the cursor when the mouse leaves the chart without a leave event from the
        /// chart.
        /// </summary>
        private void ImageDemo_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Repositions both weight editors and hides them.
        /// </summary>
        private void SetVisible()
        {
            this.SetVisible(false, false);
        }

        /// <summary>
        /// Places beginWeight at the ruler's left edge and right-aligns endWeight to the ruler's
        /// right edge. Both get the chart's centring offset plus 4. Example: ruler left 20, width
        /// 400 and offset 40 give beginWeight.Left 64. With width 61, endWeight.Left is 464 − 61 =
        /// 403.
        /// </summary>
        private void SetVisible(bool begin,bool end)
        {
            beginWeight.Left = (int)Milestone.RulerRect.Left + ((ImageDemo1.Width - Milestone.ChartRect.Width) / 2) + 4;
            endWeight.Left = (int)(Milestone.RulerRect.Left + Milestone.RulerRect.Width + ((ImageDemo1.Width - Milestone.ChartRect.Width) / 2)) + 4 - endWeight.Width;
            beginWeight.Visible =begin;
            endWeight.Visible = end;
        }
        #endregion

        /// <summary>
        /// True only when the user confirms with OK. Any other result cancels the delete.
        /// </summary>
        private Boolean VerificationDelete()
        {
            DialogResult dr = Fitness.Design.Classic.Controls.MessageBox.Show(string.Format(Common.MsgDeleteFormat, "健康计划"), Common.MsgCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (dr != DialogResult.OK)
            { return false; }
            return true;
        }

        /// <summary>
        /// Checks run in order, and the first failure shows its message and returns false. The
        /// weight checks depend on direction. A losing plan (begin &gt; end) needs target ≤ current
        /// weight, and a gaining plan needs target ≥ current. Example: 70→65 with current 64 fails,
        /// because the target is above the current weight.
        /// </summary>
        public Boolean Verification(HealthPlan entity)
        {
            if (string.IsNullOrEmpty(entity.name))
            {
                Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgNotEmptyFormat, "计划名称"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // On update, a plan of the user's found by the same name blocks saving only if it has a
            // different guid, so a plan may keep its own name. On add, the check is by user and name.
            if (IsUpdate)
            {
                HealthPlan modelPlanName = Fitness.BLL.HealthPlan.GetList(entity.userguid).Find(p => p.name == entity.name);
                if (modelPlanName != null)
                {
                    if (!(entity.guid.Equals(modelPlanName.guid)))
                    {
                        Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgExistenceFormat, "计划名称"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
            else
            {
                if (Fitness.BLL.HealthPlan.Exists(entity.userguid, entity.name))
                {
                    Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgExistenceFormat, "计划名称"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            // A plan must move the weight. Equal begin and target weights are rejected before the
            // direction checks.
            if (entity.beginweight == entity.endweight)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("开始体重和目标体重不能相等,请重新输入!", Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (entity.currentweight == entity.endweight)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("目标体重不能等于当前体重,请重新输入!", Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (entity.beginweight > entity.endweight)
            {
                if (entity.endweight > entity.currentweight)
                {
                    Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgValueGreaterFormat, "目标体重", "当前体重"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else if (entity.beginweight < entity.endweight)
            {
                if (entity.endweight < entity.currentweight)
                {
                    Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgValueLessFormat, "目标体重", "当前体重"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // Only dates are compared, so any time today passes, but yesterday fails.
            if (entity.begindate.Date < DateTime.Now.Date)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgValueLessFormat, "开始时间", "当前时间"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (entity.begindate > DateTime.MaxValue)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgErrorValueFormat, "开始时间"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (entity.enddate > DateTime.MaxValue)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgErrorValueFormat, "结束时间"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Together with the next check, this means the end date must fall on a later day than
            // the begin date.
            if (entity.begindate.Date > entity.enddate.Date)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgValueLessFormat, "结束时间", "开始时间"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (entity.begindate.Date == entity.enddate.Date)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("结束时间不能等于开始时间,请重新输入", Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // All three image paths must be set. addBtn_Click fills them with defaults, so they
            // are empty only if cleared.
            if (string.IsNullOrEmpty(entity.image))
            {
                Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgNotEmptyFormat, "里程碑当前值图片"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (string.IsNullOrEmpty(entity.tipimage))
            {
                Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgNotEmptyFormat, "里程碑提示信息图片"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (string.IsNullOrEmpty(entity.backimage))
            {
                Fitness.Design.Classic.Controls.MessageBox.Show(String.Format(Common.MsgNotEmptyFormat, "里程碑背景图片"), Common.MsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true ;
        }

        /// <summary>
        /// Disposes the designer container, which owns toolTip1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds the list's field template cells and sample rows. Both weight
        /// editors get the shared ValueChanged handler. PlanEmptyPic is added first and so sits on
        /// top in z-order, and ViewInfoPanel is added before the editors and so covers them in view
        /// mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ListBarControl.TextObj textObj1 = new ListBarControl.TextObj();
            ListBarControl.ListBarItem listBarItem1 = new ListBarControl.ListBarItem();
            ListBarControl.TextObj textObj2 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj3 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj4 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj5 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj6 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj7 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj8 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj9 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj10 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj11 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj12 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj13 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj14 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj15 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj16 = new ListBarControl.TextObj();
            ListBarControl.ListBarItem listBarItem2 = new ListBarControl.ListBarItem();
            ListBarControl.TextObj textObj17 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj18 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj19 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj20 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj21 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj22 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj23 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj24 = new ListBarControl.TextObj();
            ListBarControl.ListBarItem listBarItem3 = new ListBarControl.ListBarItem();
            ListBarControl.TextObj textObj25 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj26 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj27 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj28 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj29 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj30 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj31 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj32 = new ListBarControl.TextObj();
            ListBarControl.ListBarItem listBarItem4 = new ListBarControl.ListBarItem();
            ListBarControl.TextObj textObj33 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj34 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj35 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj36 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj37 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj38 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj39 = new ListBarControl.TextObj();
            ListBarControl.TextObj textObj40 = new ListBarControl.TextObj();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlanPanel));
            this.ListBar = new ListBarControl.ListBar();
            this.beginDate = new System.Windows.Forms.DateTimePicker();
            this.endDate = new System.Windows.Forms.DateTimePicker();
            this.beginWeight = new System.Windows.Forms.NumericUpDown();
            this.endWeight = new System.Windows.Forms.NumericUpDown();
            this.ViewInfoPanel = new System.Windows.Forms.Panel();
            this.PlanEndPic = new System.Windows.Forms.PictureBox();
            this.PlanBeginPic = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ImageDemo1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.addBtn = new Framework.UI.WinForm.Controls.StaticButton();
            this.UsingBtn = new Framework.UI.WinForm.Controls.StaticButton();
            this.editBtn = new Framework.UI.WinForm.Controls.StaticButton();
            this.SaveBtn = new Framework.UI.WinForm.Controls.StaticButton();
            this.DelBtn = new Framework.UI.WinForm.Controls.StaticButton();
            this.CancelBtn = new Framework.UI.WinForm.Controls.StaticButton();
            this.planName = new Framework.UI.WinForm.Controls.PromptedTextBox();
            this.ListBarBorder = new System.Windows.Forms.Panel();
            this.PlanListPic = new System.Windows.Forms.PictureBox();
            this.PlanEmptyPic = new System.Windows.Forms.PictureBox();
            this.ImageDemo = new System.Windows.Forms.PictureBox();
            this.PlanEnd1Pic = new System.Windows.Forms.PictureBox();
            this.PlanBegin1Pic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ListBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endWeight)).BeginInit();
            this.ViewInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlanEndPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanBeginPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageDemo1)).BeginInit();
            this.ListBarBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlanListPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageDemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanEnd1Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanBegin1Pic)).BeginInit();
            this.SuspendLayout();
            // 
            // ListBar
            // 
            this.ListBar.AutoScroll = true;
            this.ListBar.AutoScrollMinSize = new System.Drawing.Size(0, 172);
            this.ListBar.BackColor = System.Drawing.Color.White;
            this.ListBar.BorderColor = System.Drawing.Color.Empty;
            this.ListBar.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListBar.DataSource = null;
            this.ListBar.Dock = System.Windows.Forms.DockStyle.Fill;
            textObj1.Alignment = System.Drawing.ContentAlignment.TopLeft;
            textObj1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj1.AutoSize = false;
            textObj1.BorderWidth = 1F;
            textObj1.FieldFormat = null;
            textObj1.FieldName = "StateCaption";
            textObj1.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj1.Height = 64;
            textObj1.Key = new System.Guid("1e043297-d2fc-46f7-9319-0318bd6c3612");
            textObj1.Left = 10;
            textObj1.Location = new System.Drawing.Point(10, 20);
            textObj1.Name = "state";
            textObj2.Alignment = System.Drawing.ContentAlignment.TopLeft;
            textObj2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj2.AutoSize = false;
            textObj2.BorderWidth = 1F;
            textObj2.FieldFormat = null;
            textObj2.FieldName = "StateCaption";
            textObj2.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj2.Height = 64;
            textObj2.Key = new System.Guid("1e043297-d2fc-46f7-9319-0318bd6c3612");
            textObj2.Left = 10;
            textObj2.Location = new System.Drawing.Point(10, 20);
            textObj2.Name = "state";
            textObj2.Parent = listBarItem1;
            textObj2.Size = new System.Drawing.Size(51, 64);
            textObj2.Text = "TextObj";
            textObj2.Top = 20;
            textObj2.Width = 51;
            textObj3.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj3.AutoSize = false;
            textObj3.BorderWidth = 1F;
            textObj3.FieldFormat = null;
            textObj3.FieldName = "name";
            textObj3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            textObj3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj3.Height = 50;
            textObj3.Key = new System.Guid("610a5446-59d8-4c35-9324-5e12d1bf7d33");
            textObj3.Left = 60;
            textObj3.Location = new System.Drawing.Point(60, 3);
            textObj3.Name = "name";
            textObj3.Parent = listBarItem1;
            textObj3.Size = new System.Drawing.Size(200, 50);
            textObj3.Text = "计划名称";
            textObj3.Top = 3;
            textObj3.Width = 200;
            textObj4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj4.BorderWidth = 1F;
            textObj4.FieldFormat = null;
            textObj4.FieldName = null;
            textObj4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            textObj4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj4.Height = 21;
            textObj4.Key = new System.Guid("177da6e9-1d24-4c8d-abe7-1ca759774cef");
            textObj4.Left = 280;
            textObj4.Location = new System.Drawing.Point(280, 1);
            textObj4.Name = "begin";
            textObj4.Parent = listBarItem1;
            textObj4.Size = new System.Drawing.Size(34, 21);
            textObj4.Text = "起始";
            textObj4.Top = 1;
            textObj4.Width = 34;
            textObj5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj5.BorderWidth = 1F;
            textObj5.FieldFormat = "yyyy年MM月dd日";
            textObj5.FieldName = "begindate";
            textObj5.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj5.Height = 21;
            textObj5.Key = new System.Guid("8b824d13-957b-42f4-917e-770b80208711");
            textObj5.Left = 280;
            textObj5.Location = new System.Drawing.Point(280, 18);
            textObj5.Name = "begindate";
            textObj5.Parent = listBarItem1;
            textObj5.Size = new System.Drawing.Size(58, 21);
            textObj5.Text = "开始时间";
            textObj5.Top = 18;
            textObj5.Width = 58;
            textObj6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj6.BorderWidth = 1F;
            textObj6.FieldFormat = "{0}Kg";
            textObj6.FieldName = "beginweight";
            textObj6.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj6.Height = 21;
            textObj6.Key = new System.Guid("ea8165c2-2f7d-4256-a371-54ec42adc1d7");
            textObj6.Left = 280;
            textObj6.Location = new System.Drawing.Point(280, 36);
            textObj6.Name = "beginWeight";
            textObj6.Parent = listBarItem1;
            textObj6.Size = new System.Drawing.Size(58, 21);
            textObj6.Text = "开始体重";
            textObj6.Top = 36;
            textObj6.Width = 58;
            textObj7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj7.BorderWidth = 1F;
            textObj7.FieldFormat = null;
            textObj7.FieldName = null;
            textObj7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            textObj7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj7.Height = 21;
            textObj7.Key = new System.Guid("03d59b13-e002-4d80-a511-b150eba1a8b1");
            textObj7.Left = 420;
            textObj7.Location = new System.Drawing.Point(420, 1);
            textObj7.Name = "end";
            textObj7.Parent = listBarItem1;
            textObj7.Size = new System.Drawing.Size(34, 21);
            textObj7.Text = "目标";
            textObj7.Top = 1;
            textObj7.Width = 34;
            textObj8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj8.BorderWidth = 1F;
            textObj8.FieldFormat = "yyyy年MM月dd日";
            textObj8.FieldName = "enddate";
            textObj8.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj8.Height = 21;
            textObj8.Key = new System.Guid("344a583c-ced2-4bbc-b9d7-0ffbbf81fcf7");
            textObj8.Left = 420;
            textObj8.Location = new System.Drawing.Point(420, 18);
            textObj8.Name = "enddate";
            textObj8.Parent = listBarItem1;
            textObj8.Size = new System.Drawing.Size(58, 21);
            textObj8.Text = "结束时间";
            textObj8.Top = 18;
            textObj8.Width = 58;
            textObj9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj9.BorderWidth = 1F;
            textObj9.FieldFormat = "{0}Kg";
            textObj9.FieldName = "endweight";
            textObj9.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj9.Height = 21;
            textObj9.Key = new System.Guid("2c16ddd8-cd50-4880-aa27-b4ea5cd8d2e8");
            textObj9.Left = 420;
            textObj9.Location = new System.Drawing.Point(420, 36);
            textObj9.Name = "endWeight";
            textObj9.Parent = listBarItem1;
            textObj9.Size = new System.Drawing.Size(58, 21);
            textObj9.Text = "结束体重";
            textObj9.Top = 36;
            textObj9.Width = 58;
            listBarItem1.Cells.Add(textObj2);
            listBarItem1.Cells.Add(textObj3);
            listBarItem1.Cells.Add(textObj4);
            listBarItem1.Cells.Add(textObj5);
            listBarItem1.Cells.Add(textObj6);
            listBarItem1.Cells.Add(textObj7);
            listBarItem1.Cells.Add(textObj8);
            listBarItem1.Cells.Add(textObj9);
            listBarItem1.Data = null;
            listBarItem1.IsOneColor = true;
            listBarItem1.IsSelected = true;
            listBarItem1.Name = "ListBarItem";
            listBarItem1.Parent = this.ListBar;
            listBarItem1.Tag = null;
            textObj1.Parent = listBarItem1;
            textObj1.Size = new System.Drawing.Size(51, 64);
            textObj1.Text = "TextObj";
            textObj1.Top = 20;
            textObj1.Width = 51;
            textObj10.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj10.AutoSize = false;
            textObj10.BorderWidth = 1F;
            textObj10.FieldFormat = null;
            textObj10.FieldName = "name";
            textObj10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            textObj10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj10.Height = 50;
            textObj10.Key = new System.Guid("610a5446-59d8-4c35-9324-5e12d1bf7d33");
            textObj10.Left = 60;
            textObj10.Location = new System.Drawing.Point(60, 3);
            textObj10.Name = "name";
            textObj10.Parent = listBarItem1;
            textObj10.Size = new System.Drawing.Size(200, 50);
            textObj10.Text = "计划名称";
            textObj10.Top = 3;
            textObj10.Width = 200;
            textObj11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj11.BorderWidth = 1F;
            textObj11.FieldFormat = null;
            textObj11.FieldName = null;
            textObj11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            textObj11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj11.Height = 21;
            textObj11.Key = new System.Guid("177da6e9-1d24-4c8d-abe7-1ca759774cef");
            textObj11.Left = 280;
            textObj11.Location = new System.Drawing.Point(280, 1);
            textObj11.Name = "begin";
            textObj11.Parent = listBarItem1;
            textObj11.Size = new System.Drawing.Size(34, 21);
            textObj11.Text = "起始";
            textObj11.Top = 1;
            textObj11.Width = 34;
            textObj12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj12.BorderWidth = 1F;
            textObj12.FieldFormat = "yyyy年MM月dd日";
            textObj12.FieldName = "begindate";
            textObj12.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj12.Height = 21;
            textObj12.Key = new System.Guid("8b824d13-957b-42f4-917e-770b80208711");
            textObj12.Left = 280;
            textObj12.Location = new System.Drawing.Point(280, 18);
            textObj12.Name = "begindate";
            textObj12.Parent = listBarItem1;
            textObj12.Size = new System.Drawing.Size(58, 21);
            textObj12.Text = "开始时间";
            textObj12.Top = 18;
            textObj12.Width = 58;
            textObj13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj13.BorderWidth = 1F;
            textObj13.FieldFormat = "{0}Kg";
            textObj13.FieldName = "beginweight";
            textObj13.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj13.Height = 21;
            textObj13.Key = new System.Guid("ea8165c2-2f7d-4256-a371-54ec42adc1d7");
            textObj13.Left = 280;
            textObj13.Location = new System.Drawing.Point(280, 36);
            textObj13.Name = "beginWeight";
            textObj13.Parent = listBarItem1;
            textObj13.Size = new System.Drawing.Size(58, 21);
            textObj13.Text = "开始体重";
            textObj13.Top = 36;
            textObj13.Width = 58;
            textObj14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj14.BorderWidth = 1F;
            textObj14.FieldFormat = null;
            textObj14.FieldName = null;
            textObj14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            textObj14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj14.Height = 21;
            textObj14.Key = new System.Guid("03d59b13-e002-4d80-a511-b150eba1a8b1");
            textObj14.Left = 420;
            textObj14.Location = new System.Drawing.Point(420, 1);
            textObj14.Name = "end";
            textObj14.Parent = listBarItem1;
            textObj14.Size = new System.Drawing.Size(34, 21);
            textObj14.Text = "目标";
            textObj14.Top = 1;
            textObj14.Width = 34;
            textObj15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj15.BorderWidth = 1F;
            textObj15.FieldFormat = "yyyy年MM月dd日";
            textObj15.FieldName = "enddate";
            textObj15.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj15.Height = 21;
            textObj15.Key = new System.Guid("344a583c-ced2-4bbc-b9d7-0ffbbf81fcf7");
            textObj15.Left = 420;
            textObj15.Location = new System.Drawing.Point(420, 18);
            textObj15.Name = "enddate";
            textObj15.Parent = listBarItem1;
            textObj15.Size = new System.Drawing.Size(58, 21);
            textObj15.Text = "结束时间";
            textObj15.Top = 18;
            textObj15.Width = 58;
            textObj16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj16.BorderWidth = 1F;
            textObj16.FieldFormat = "{0}Kg";
            textObj16.FieldName = "endweight";
            textObj16.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj16.Height = 21;
            textObj16.Key = new System.Guid("2c16ddd8-cd50-4880-aa27-b4ea5cd8d2e8");
            textObj16.Left = 420;
            textObj16.Location = new System.Drawing.Point(420, 36);
            textObj16.Name = "endWeight";
            textObj16.Parent = listBarItem1;
            textObj16.Size = new System.Drawing.Size(58, 21);
            textObj16.Text = "结束体重";
            textObj16.Top = 36;
            textObj16.Width = 58;
            this.ListBar.FieldItems.Add(textObj1);
            this.ListBar.FieldItems.Add(textObj10);
            this.ListBar.FieldItems.Add(textObj11);
            this.ListBar.FieldItems.Add(textObj12);
            this.ListBar.FieldItems.Add(textObj13);
            this.ListBar.FieldItems.Add(textObj14);
            this.ListBar.FieldItems.Add(textObj15);
            this.ListBar.FieldItems.Add(textObj16);
            this.ListBar.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ListBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(108)))), ((int)(((byte)(114)))));
            this.ListBar.IsAlternating = false;
            this.ListBar.ItemHeight = 56;
            this.ListBar.ItemHoverDark = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(232)))), ((int)(((byte)(239)))));
            this.ListBar.ItemHoverLight = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(232)))), ((int)(((byte)(239)))));
            this.ListBar.ItemNormalOneDark = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(221)))), ((int)(((byte)(243)))));
            this.ListBar.ItemNormalOneLight = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(221)))), ((int)(((byte)(243)))));
            this.ListBar.ItemNormalTwoDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.ListBar.ItemNormalTwoLight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            textObj17.Alignment = System.Drawing.ContentAlignment.TopLeft;
            textObj17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj17.AutoSize = false;
            textObj17.BorderWidth = 1F;
            textObj17.FieldFormat = null;
            textObj17.FieldName = "StateCaption";
            textObj17.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj17.Height = 64;
            textObj17.Key = new System.Guid("1e043297-d2fc-46f7-9319-0318bd6c3612");
            textObj17.Left = 10;
            textObj17.Location = new System.Drawing.Point(10, 20);
            textObj17.Name = "state";
            textObj17.Parent = listBarItem2;
            textObj17.Size = new System.Drawing.Size(51, 64);
            textObj17.Text = "TextObj";
            textObj17.Top = 20;
            textObj17.Width = 51;
            textObj18.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj18.AutoSize = false;
            textObj18.BorderWidth = 1F;
            textObj18.FieldFormat = null;
            textObj18.FieldName = "name";
            textObj18.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            textObj18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj18.Height = 50;
            textObj18.Key = new System.Guid("610a5446-59d8-4c35-9324-5e12d1bf7d33");
            textObj18.Left = 60;
            textObj18.Location = new System.Drawing.Point(60, 3);
            textObj18.Name = "name";
            textObj18.Parent = listBarItem2;
            textObj18.Size = new System.Drawing.Size(200, 50);
            textObj18.Text = "计划名称";
            textObj18.Top = 3;
            textObj18.Width = 200;
            textObj19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj19.BorderWidth = 1F;
            textObj19.FieldFormat = null;
            textObj19.FieldName = null;
            textObj19.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            textObj19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj19.Height = 21;
            textObj19.Key = new System.Guid("177da6e9-1d24-4c8d-abe7-1ca759774cef");
            textObj19.Left = 280;
            textObj19.Location = new System.Drawing.Point(280, 1);
            textObj19.Name = "begin";
            textObj19.Parent = listBarItem2;
            textObj19.Size = new System.Drawing.Size(34, 21);
            textObj19.Text = "起始";
            textObj19.Top = 1;
            textObj19.Width = 34;
            textObj20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj20.BorderWidth = 1F;
            textObj20.FieldFormat = "yyyy年MM月dd日";
            textObj20.FieldName = "begindate";
            textObj20.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj20.Height = 21;
            textObj20.Key = new System.Guid("8b824d13-957b-42f4-917e-770b80208711");
            textObj20.Left = 280;
            textObj20.Location = new System.Drawing.Point(280, 18);
            textObj20.Name = "begindate";
            textObj20.Parent = listBarItem2;
            textObj20.Size = new System.Drawing.Size(58, 21);
            textObj20.Text = "开始时间";
            textObj20.Top = 18;
            textObj20.Width = 58;
            textObj21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj21.BorderWidth = 1F;
            textObj21.FieldFormat = "{0}Kg";
            textObj21.FieldName = "beginweight";
            textObj21.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj21.Height = 21;
            textObj21.Key = new System.Guid("ea8165c2-2f7d-4256-a371-54ec42adc1d7");
            textObj21.Left = 280;
            textObj21.Location = new System.Drawing.Point(280, 36);
            textObj21.Name = "beginWeight";
            textObj21.Parent = listBarItem2;
            textObj21.Size = new System.Drawing.Size(58, 21);
            textObj21.Text = "开始体重";
            textObj21.Top = 36;
            textObj21.Width = 58;
            textObj22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj22.BorderWidth = 1F;
            textObj22.FieldFormat = null;
            textObj22.FieldName = null;
            textObj22.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            textObj22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj22.Height = 21;
            textObj22.Key = new System.Guid("03d59b13-e002-4d80-a511-b150eba1a8b1");
            textObj22.Left = 420;
            textObj22.Location = new System.Drawing.Point(420, 1);
            textObj22.Name = "end";
            textObj22.Parent = listBarItem2;
            textObj22.Size = new System.Drawing.Size(34, 21);
            textObj22.Text = "目标";
            textObj22.Top = 1;
            textObj22.Width = 34;
            textObj23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj23.BorderWidth = 1F;
            textObj23.FieldFormat = "yyyy年MM月dd日";
            textObj23.FieldName = "enddate";
            textObj23.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj23.Height = 21;
            textObj23.Key = new System.Guid("344a583c-ced2-4bbc-b9d7-0ffbbf81fcf7");
            textObj23.Left = 420;
            textObj23.Location = new System.Drawing.Point(420, 18);
            textObj23.Name = "enddate";
            textObj23.Parent = listBarItem2;
            textObj23.Size = new System.Drawing.Size(58, 21);
            textObj23.Text = "结束时间";
            textObj23.Top = 18;
            textObj23.Width = 58;
            textObj24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj24.BorderWidth = 1F;
            textObj24.FieldFormat = "{0}Kg";
            textObj24.FieldName = "endweight";
            textObj24.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj24.Height = 21;
            textObj24.Key = new System.Guid("2c16ddd8-cd50-4880-aa27-b4ea5cd8d2e8");
            textObj24.Left = 420;
            textObj24.Location = new System.Drawing.Point(420, 36);
            textObj24.Name = "endWeight";
            textObj24.Parent = listBarItem2;
            textObj24.Size = new System.Drawing.Size(58, 21);
            textObj24.Text = "结束体重";
            textObj24.Top = 36;
            textObj24.Width = 58;
            listBarItem2.Cells.Add(textObj17);
            listBarItem2.Cells.Add(textObj18);
            listBarItem2.Cells.Add(textObj19);
            listBarItem2.Cells.Add(textObj20);
            listBarItem2.Cells.Add(textObj21);
            listBarItem2.Cells.Add(textObj22);
            listBarItem2.Cells.Add(textObj23);
            listBarItem2.Cells.Add(textObj24);
            listBarItem2.Data = null;
            listBarItem2.IsOneColor = true;
            listBarItem2.Name = "ListBarItem";
            listBarItem2.Parent = this.ListBar;
            listBarItem2.Tag = null;
            textObj25.Alignment = System.Drawing.ContentAlignment.TopLeft;
            textObj25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj25.AutoSize = false;
            textObj25.BorderWidth = 1F;
            textObj25.FieldFormat = null;
            textObj25.FieldName = "StateCaption";
            textObj25.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj25.Height = 64;
            textObj25.Key = new System.Guid("1e043297-d2fc-46f7-9319-0318bd6c3612");
            textObj25.Left = 10;
            textObj25.Location = new System.Drawing.Point(10, 20);
            textObj25.Name = "state";
            textObj25.Parent = listBarItem3;
            textObj25.Size = new System.Drawing.Size(51, 64);
            textObj25.Text = "TextObj";
            textObj25.Top = 20;
            textObj25.Width = 51;
            textObj26.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj26.AutoSize = false;
            textObj26.BorderWidth = 1F;
            textObj26.FieldFormat = null;
            textObj26.FieldName = "name";
            textObj26.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            textObj26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj26.Height = 50;
            textObj26.Key = new System.Guid("610a5446-59d8-4c35-9324-5e12d1bf7d33");
            textObj26.Left = 60;
            textObj26.Location = new System.Drawing.Point(60, 3);
            textObj26.Name = "name";
            textObj26.Parent = listBarItem3;
            textObj26.Size = new System.Drawing.Size(200, 50);
            textObj26.Text = "计划名称";
            textObj26.Top = 3;
            textObj26.Width = 200;
            textObj27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj27.BorderWidth = 1F;
            textObj27.FieldFormat = null;
            textObj27.FieldName = null;
            textObj27.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            textObj27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj27.Height = 21;
            textObj27.Key = new System.Guid("177da6e9-1d24-4c8d-abe7-1ca759774cef");
            textObj27.Left = 280;
            textObj27.Location = new System.Drawing.Point(280, 1);
            textObj27.Name = "begin";
            textObj27.Parent = listBarItem3;
            textObj27.Size = new System.Drawing.Size(34, 21);
            textObj27.Text = "起始";
            textObj27.Top = 1;
            textObj27.Width = 34;
            textObj28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj28.BorderWidth = 1F;
            textObj28.FieldFormat = "yyyy年MM月dd日";
            textObj28.FieldName = "begindate";
            textObj28.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj28.Height = 21;
            textObj28.Key = new System.Guid("8b824d13-957b-42f4-917e-770b80208711");
            textObj28.Left = 280;
            textObj28.Location = new System.Drawing.Point(280, 18);
            textObj28.Name = "begindate";
            textObj28.Parent = listBarItem3;
            textObj28.Size = new System.Drawing.Size(58, 21);
            textObj28.Text = "开始时间";
            textObj28.Top = 18;
            textObj28.Width = 58;
            textObj29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj29.BorderWidth = 1F;
            textObj29.FieldFormat = "{0}Kg";
            textObj29.FieldName = "beginweight";
            textObj29.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj29.Height = 21;
            textObj29.Key = new System.Guid("ea8165c2-2f7d-4256-a371-54ec42adc1d7");
            textObj29.Left = 280;
            textObj29.Location = new System.Drawing.Point(280, 36);
            textObj29.Name = "beginWeight";
            textObj29.Parent = listBarItem3;
            textObj29.Size = new System.Drawing.Size(58, 21);
            textObj29.Text = "开始体重";
            textObj29.Top = 36;
            textObj29.Width = 58;
            textObj30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj30.BorderWidth = 1F;
            textObj30.FieldFormat = null;
            textObj30.FieldName = null;
            textObj30.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            textObj30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj30.Height = 21;
            textObj30.Key = new System.Guid("03d59b13-e002-4d80-a511-b150eba1a8b1");
            textObj30.Left = 420;
            textObj30.Location = new System.Drawing.Point(420, 1);
            textObj30.Name = "end";
            textObj30.Parent = listBarItem3;
            textObj30.Size = new System.Drawing.Size(34, 21);
            textObj30.Text = "目标";
            textObj30.Top = 1;
            textObj30.Width = 34;
            textObj31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj31.BorderWidth = 1F;
            textObj31.FieldFormat = "yyyy年MM月dd日";
            textObj31.FieldName = "enddate";
            textObj31.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj31.Height = 21;
            textObj31.Key = new System.Guid("344a583c-ced2-4bbc-b9d7-0ffbbf81fcf7");
            textObj31.Left = 420;
            textObj31.Location = new System.Drawing.Point(420, 18);
            textObj31.Name = "enddate";
            textObj31.Parent = listBarItem3;
            textObj31.Size = new System.Drawing.Size(58, 21);
            textObj31.Text = "结束时间";
            textObj31.Top = 18;
            textObj31.Width = 58;
            textObj32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj32.BorderWidth = 1F;
            textObj32.FieldFormat = "{0}Kg";
            textObj32.FieldName = "endweight";
            textObj32.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            textObj32.Height = 21;
            textObj32.Key = new System.Guid("2c16ddd8-cd50-4880-aa27-b4ea5cd8d2e8");
            textObj32.Left = 420;
            textObj32.Location = new System.Drawing.Point(420, 36);
            textObj32.Name = "endWeight";
            textObj32.Parent = listBarItem3;
            textObj32.Size = new System.Drawing.Size(58, 21);
            textObj32.Text = "结束体重";
            textObj32.Top = 36;
            textObj32.Width = 58;
            listBarItem3.Cells.Add(textObj25);
            listBarItem3.Cells.Add(textObj26);
            listBarItem3.Cells.Add(textObj27);
            listBarItem3.Cells.Add(textObj28);
            listBarItem3.Cells.Add(textObj29);
            listBarItem3.Cells.Add(textObj30);
            listBarItem3.Cells.Add(textObj31);
            listBarItem3.Cells.Add(textObj32);
            listBarItem3.Data = null;
            listBarItem3.IsOneColor = true;
            listBarItem3.Name = "ListBarItem";
            listBarItem3.Parent = this.ListBar;
            listBarItem3.Tag = null;
            this.ListBar.Items.Add(listBarItem2);
            this.ListBar.Items.Add(listBarItem3);
            this.ListBar.Items.Add(listBarItem1);
            this.ListBar.ItemSelectedDark = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(248)))));
            this.ListBar.ItemSelectedLight = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            this.ListBar.Location = new System.Drawing.Point(1, 1);
            this.ListBar.Name = "ListBar";
            this.ListBar.Padding = new System.Windows.Forms.Padding(1);
            this.ListBar.SelectedIndex = -1;
            textObj33.Alignment = System.Drawing.ContentAlignment.TopLeft;
            textObj33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj33.AutoSize = false;
            textObj33.BorderWidth = 1F;
            textObj33.FieldFormat = null;
            textObj33.FieldName = "StateCaption";
            textObj33.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj33.Height = 64;
            textObj33.Key = new System.Guid("1e043297-d2fc-46f7-9319-0318bd6c3612");
            textObj33.Left = 10;
            textObj33.Location = new System.Drawing.Point(10, 20);
            textObj33.Name = "state";
            textObj33.Parent = listBarItem4;
            textObj33.Size = new System.Drawing.Size(51, 64);
            textObj33.Text = "TextObj";
            textObj33.Top = 20;
            textObj33.Width = 51;
            textObj34.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            textObj34.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj34.BorderWidth = 1F;
            textObj34.FieldFormat = null;
            textObj34.FieldName = "name";
            textObj34.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            textObj34.Height = 30;
            textObj34.Key = new System.Guid("610a5446-59d8-4c35-9324-5e12d1bf7d33");
            textObj34.Left = 60;
            textObj34.Location = new System.Drawing.Point(60, 3);
            textObj34.Name = "name";
            textObj34.Parent = listBarItem4;
            textObj34.ShowBorder = true;
            textObj34.Size = new System.Drawing.Size(200, 30);
            textObj34.Text = "计划名称";
            textObj34.Top = 3;
            textObj34.Width = 200;
            textObj35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj35.BorderWidth = 1F;
            textObj35.FieldFormat = null;
            textObj35.FieldName = null;
            textObj35.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj35.Height = 21;
            textObj35.Key = new System.Guid("177da6e9-1d24-4c8d-abe7-1ca759774cef");
            textObj35.Left = 280;
            textObj35.Location = new System.Drawing.Point(280, 3);
            textObj35.Name = "begin";
            textObj35.Parent = listBarItem4;
            textObj35.Size = new System.Drawing.Size(34, 21);
            textObj35.Text = "起始";
            textObj35.Top = 3;
            textObj35.Width = 34;
            textObj36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj36.BorderWidth = 1F;
            textObj36.FieldFormat = null;
            textObj36.FieldName = "begindate";
            textObj36.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj36.Height = 21;
            textObj36.Key = new System.Guid("8b824d13-957b-42f4-917e-770b80208711");
            textObj36.Left = 280;
            textObj36.Location = new System.Drawing.Point(280, 20);
            textObj36.Name = "begindate";
            textObj36.Parent = listBarItem4;
            textObj36.Size = new System.Drawing.Size(58, 21);
            textObj36.Text = "开始时间";
            textObj36.Top = 20;
            textObj36.Width = 58;
            textObj37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj37.BorderWidth = 1F;
            textObj37.FieldFormat = null;
            textObj37.FieldName = "beginweight";
            textObj37.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj37.Height = 21;
            textObj37.Key = new System.Guid("ea8165c2-2f7d-4256-a371-54ec42adc1d7");
            textObj37.Left = 280;
            textObj37.Location = new System.Drawing.Point(280, 38);
            textObj37.Name = "beginWeight";
            textObj37.Parent = listBarItem4;
            textObj37.Size = new System.Drawing.Size(58, 21);
            textObj37.Text = "开始体重";
            textObj37.Top = 38;
            textObj37.Width = 58;
            textObj38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj38.BorderWidth = 1F;
            textObj38.FieldFormat = null;
            textObj38.FieldName = null;
            textObj38.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj38.Height = 21;
            textObj38.Key = new System.Guid("03d59b13-e002-4d80-a511-b150eba1a8b1");
            textObj38.Left = 420;
            textObj38.Location = new System.Drawing.Point(420, 3);
            textObj38.Name = "end";
            textObj38.Parent = listBarItem4;
            textObj38.Size = new System.Drawing.Size(34, 21);
            textObj38.Text = "目标";
            textObj38.Top = 3;
            textObj38.Width = 34;
            textObj39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj39.BorderWidth = 1F;
            textObj39.FieldFormat = null;
            textObj39.FieldName = "enddate";
            textObj39.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj39.Height = 21;
            textObj39.Key = new System.Guid("344a583c-ced2-4bbc-b9d7-0ffbbf81fcf7");
            textObj39.Left = 420;
            textObj39.Location = new System.Drawing.Point(420, 20);
            textObj39.Name = "enddate";
            textObj39.Parent = listBarItem4;
            textObj39.Size = new System.Drawing.Size(58, 21);
            textObj39.Text = "结束时间";
            textObj39.Top = 20;
            textObj39.Width = 58;
            textObj40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            textObj40.BorderWidth = 1F;
            textObj40.FieldFormat = null;
            textObj40.FieldName = "endweight";
            textObj40.Font = new System.Drawing.Font("微软雅黑", 9F);
            textObj40.Height = 21;
            textObj40.Key = new System.Guid("2c16ddd8-cd50-4880-aa27-b4ea5cd8d2e8");
            textObj40.Left = 420;
            textObj40.Location = new System.Drawing.Point(420, 38);
            textObj40.Name = "endWeight";
            textObj40.Parent = listBarItem4;
            textObj40.Size = new System.Drawing.Size(58, 21);
            textObj40.Text = "结束体重";
            textObj40.Top = 38;
            textObj40.Width = 58;
            listBarItem4.Cells.Add(textObj33);
            listBarItem4.Cells.Add(textObj34);
            listBarItem4.Cells.Add(textObj35);
            listBarItem4.Cells.Add(textObj36);
            listBarItem4.Cells.Add(textObj37);
            listBarItem4.Cells.Add(textObj38);
            listBarItem4.Cells.Add(textObj39);
            listBarItem4.Cells.Add(textObj40);
            listBarItem4.Data = null;
            listBarItem4.IsOneColor = true;
            listBarItem4.IsSelected = true;
            listBarItem4.Name = "ListBarItem";
            listBarItem4.Parent = this.ListBar;
            listBarItem4.Tag = null;
            this.ListBar.SelectedItem = listBarItem4;
            this.ListBar.ShowSelectedItem = true;
            this.ListBar.Size = new System.Drawing.Size(586, 252);
            this.ListBar.TabIndex = 51;
            this.ListBar.Text = "listBar1";
            this.ListBar.SelectionChanged += new ListBarControl.SelectionChangedEventHandler(this.ListBar_SelectionChanged);
            // 
            // beginDate
            // 
            this.beginDate.Location = new System.Drawing.Point(70, 59);
            this.beginDate.Name = "beginDate";
            this.beginDate.Size = new System.Drawing.Size(118, 23);
            this.beginDate.TabIndex = 1;
            // 
            // endDate
            // 
            this.endDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.endDate.Location = new System.Drawing.Point(401, 59);
            this.endDate.Name = "endDate";
            this.endDate.Size = new System.Drawing.Size(118, 23);
            this.endDate.TabIndex = 2;
            this.endDate.Value = new System.DateTime(2009, 5, 26, 0, 0, 0, 0);
            // 
            // beginWeight
            // 
            this.beginWeight.DecimalPlaces = 1;
            this.beginWeight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.beginWeight.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.beginWeight.Location = new System.Drawing.Point(61, 171);
            this.beginWeight.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.beginWeight.Name = "beginWeight";
            this.beginWeight.Size = new System.Drawing.Size(61, 21);
            this.beginWeight.TabIndex = 3;
            this.beginWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.beginWeight.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.beginWeight.ValueChanged += new System.EventHandler(this.beginWeight_ValueChanged);
            // 
            // endWeight
            // 
            this.endWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.endWeight.DecimalPlaces = 1;
            this.endWeight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endWeight.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.endWeight.Location = new System.Drawing.Point(467, 170);
            this.endWeight.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.endWeight.Name = "endWeight";
            this.endWeight.Size = new System.Drawing.Size(61, 21);
            this.endWeight.TabIndex = 4;
            this.endWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.endWeight.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.endWeight.ValueChanged += new System.EventHandler(this.beginWeight_ValueChanged);
            // 
            // ViewInfoPanel
            // 
            this.ViewInfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewInfoPanel.Controls.Add(this.PlanEndPic);
            this.ViewInfoPanel.Controls.Add(this.PlanBeginPic);
            this.ViewInfoPanel.Controls.Add(this.label13);
            this.ViewInfoPanel.Controls.Add(this.label14);
            this.ViewInfoPanel.Controls.Add(this.label8);
            this.ViewInfoPanel.Controls.Add(this.ImageDemo1);
            this.ViewInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.ViewInfoPanel.Name = "ViewInfoPanel";
            this.ViewInfoPanel.Size = new System.Drawing.Size(589, 194);
            this.ViewInfoPanel.TabIndex = 29;
            this.ViewInfoPanel.BackColorChanged += new System.EventHandler(this.ViewInfoPanel_BackColorChanged);
            this.ViewInfoPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewInfoPanel_Paint);
            // 
            // PlanEndPic
            // 
            this.PlanEndPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PlanEndPic.BackColor = System.Drawing.Color.Transparent;
            this.PlanEndPic.Location = new System.Drawing.Point(519, 57);
            this.PlanEndPic.Name = "PlanEndPic";
            this.PlanEndPic.Size = new System.Drawing.Size(65, 27);
            this.PlanEndPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PlanEndPic.TabIndex = 35;
            this.PlanEndPic.TabStop = false;
            // 
            // PlanBeginPic
            // 
            this.PlanBeginPic.BackColor = System.Drawing.Color.Transparent;
            this.PlanBeginPic.Location = new System.Drawing.Point(4, 57);
            this.PlanBeginPic.Name = "PlanBeginPic";
            this.PlanBeginPic.Size = new System.Drawing.Size(65, 27);
            this.PlanBeginPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PlanBeginPic.TabIndex = 35;
            this.PlanBeginPic.TabStop = false;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(401, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 17);
            this.label13.TabIndex = 40;
            this.label13.Text = "结束日期值";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(70, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 17);
            this.label14.TabIndex = 29;
            this.label14.Text = "开始日期值";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.label8.Location = new System.Drawing.Point(129, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(340, 22);
            this.label8.TabIndex = 44;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ImageDemo1
            // 
            this.ImageDemo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ImageDemo1.BackColor = System.Drawing.Color.White;
            this.ImageDemo1.Location = new System.Drawing.Point(4, 90);
            this.ImageDemo1.Name = "ImageDemo1";
            this.ImageDemo1.Size = new System.Drawing.Size(580, 102);
            this.ImageDemo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImageDemo1.TabIndex = 35;
            this.ImageDemo1.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(63, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 21);
            this.label4.TabIndex = 46;
            this.label4.Text = "Kg";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(533, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 21);
            this.label7.TabIndex = 47;
            this.label7.Text = "Kg";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addBtn
            // 
            this.addBtn.AllowDrop = true;
            this.addBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addBtn.BackColor = System.Drawing.Color.Transparent;
            this.addBtn.DisableImage = global::Fitness.Design.Classic.Properties.Resources.AddDisable;
            this.addBtn.DownImage = ((System.Drawing.Image)(resources.GetObject("addBtn.DownImage")));
            this.addBtn.DrawFrontImage = false;
            this.addBtn.FrontImage = null;
            this.addBtn.HoverImage = ((System.Drawing.Image)(resources.GetObject("addBtn.HoverImage")));
            this.addBtn.Image = ((System.Drawing.Image)(resources.GetObject("addBtn.Image")));
            this.addBtn.Location = new System.Drawing.Point(331, 452);
            this.addBtn.Name = "addBtn";
            this.addBtn.Size = new System.Drawing.Size(84, 33);
            this.addBtn.TabIndex = 45;
            this.addBtn.Tag = "";
            this.addBtn.Text = "增加(&A)";
            this.toolTip1.SetToolTip(this.addBtn, "增加(&A)");
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // UsingBtn
            // 
            this.UsingBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UsingBtn.BackColor = System.Drawing.Color.Transparent;
            this.UsingBtn.DisableImage = global::Fitness.Design.Classic.Properties.Resources.UsedDisable;
            this.UsingBtn.DownImage = ((System.Drawing.Image)(resources.GetObject("UsingBtn.DownImage")));
            this.UsingBtn.DrawFrontImage = false;
            this.UsingBtn.Enabled = false;
            this.UsingBtn.FrontImage = null;
            this.UsingBtn.HoverImage = ((System.Drawing.Image)(resources.GetObject("UsingBtn.HoverImage")));
            this.UsingBtn.Image = ((System.Drawing.Image)(resources.GetObject("UsingBtn.Image")));
            this.UsingBtn.Location = new System.Drawing.Point(247, 452);
            this.UsingBtn.Name = "UsingBtn";
            this.UsingBtn.Size = new System.Drawing.Size(84, 33);
            this.UsingBtn.TabIndex = 45;
            this.UsingBtn.Tag = "";
            this.UsingBtn.Text = "启用(&U)";
            this.toolTip1.SetToolTip(this.UsingBtn, "启用(&U)");
            this.UsingBtn.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // editBtn
            // 
            this.editBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.editBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.editBtn.BackColor = System.Drawing.Color.Transparent;
            this.editBtn.DisableImage = global::Fitness.Design.Classic.Properties.Resources.ModifyDisable;
            this.editBtn.DownImage = ((System.Drawing.Image)(resources.GetObject("editBtn.DownImage")));
            this.editBtn.DrawFrontImage = false;
            this.editBtn.FrontImage = null;
            this.editBtn.HoverImage = ((System.Drawing.Image)(resources.GetObject("editBtn.HoverImage")));
            this.editBtn.Image = ((System.Drawing.Image)(resources.GetObject("editBtn.Image")));
            this.editBtn.Location = new System.Drawing.Point(415, 452);
            this.editBtn.Name = "editBtn";
            this.editBtn.Size = new System.Drawing.Size(84, 33);
            this.editBtn.TabIndex = 46;
            this.editBtn.Tag = "";
            this.editBtn.Text = "修改(&M)";
            this.toolTip1.SetToolTip(this.editBtn, "修改(&M)");
            this.editBtn.Click += new System.EventHandler(this.editBtn_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.AllowDrop = true;
            this.SaveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveBtn.BackColor = System.Drawing.Color.Transparent;
            this.SaveBtn.DisableImage = global::Fitness.Design.Classic.Properties.Resources.SaveDisable;
            this.SaveBtn.DownImage = ((System.Drawing.Image)(resources.GetObject("SaveBtn.DownImage")));
            this.SaveBtn.DrawFrontImage = false;
            this.SaveBtn.FrontImage = null;
            this.SaveBtn.HoverImage = ((System.Drawing.Image)(resources.GetObject("SaveBtn.HoverImage")));
            this.SaveBtn.Image = ((System.Drawing.Image)(resources.GetObject("SaveBtn.Image")));
            this.SaveBtn.Location = new System.Drawing.Point(415, 452);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(84, 33);
            this.SaveBtn.TabIndex = 48;
            this.SaveBtn.Tag = "";
            this.SaveBtn.Text = "保存(&S)";
            this.toolTip1.SetToolTip(this.SaveBtn, "保存(&S)");
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // DelBtn
            // 
            this.DelBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.DelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DelBtn.BackColor = System.Drawing.Color.Transparent;
            this.DelBtn.DisableImage = global::Fitness.Design.Classic.Properties.Resources.DeleteDisable;
            this.DelBtn.DownImage = ((System.Drawing.Image)(resources.GetObject("DelBtn.DownImage")));
            this.DelBtn.DrawFrontImage = false;
            this.DelBtn.FrontImage = null;
            this.DelBtn.HoverImage = ((System.Drawing.Image)(resources.GetObject("DelBtn.HoverImage")));
            this.DelBtn.Image = ((System.Drawing.Image)(resources.GetObject("DelBtn.Image")));
            this.DelBtn.Location = new System.Drawing.Point(499, 452);
            this.DelBtn.Name = "DelBtn";
            this.DelBtn.Size = new System.Drawing.Size(84, 33);
            this.DelBtn.TabIndex = 45;
            this.DelBtn.Tag = "";
            this.DelBtn.Text = "删除(&D)";
            this.toolTip1.SetToolTip(this.DelBtn, "删除(&D)");
            this.DelBtn.Click += new System.EventHandler(this.DelBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.CancelBtn.DisableImage = global::Fitness.Design.Classic.Properties.Resources.CancelDisable;
            this.CancelBtn.DownImage = ((System.Drawing.Image)(resources.GetObject("CancelBtn.DownImage")));
            this.CancelBtn.DrawFrontImage = false;
            this.CancelBtn.FrontImage = null;
            this.CancelBtn.HoverImage = ((System.Drawing.Image)(resources.GetObject("CancelBtn.HoverImage")));
            this.CancelBtn.Image = ((System.Drawing.Image)(resources.GetObject("CancelBtn.Image")));
            this.CancelBtn.Location = new System.Drawing.Point(499, 452);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(84, 33);
            this.CancelBtn.TabIndex = 49;
            this.CancelBtn.Tag = "";
            this.CancelBtn.Text = "取消(&C)";
            this.toolTip1.SetToolTip(this.CancelBtn, "取消(&C)");
            this.CancelBtn.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // planName
            // 
            this.planName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.planName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.planName.FocusSelect = true;
            this.planName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.planName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.planName.Location = new System.Drawing.Point(129, 10);
            this.planName.Margin = new System.Windows.Forms.Padding(0);
            this.planName.MaxLength = 24;
            this.planName.Name = "planName";
            this.planName.PromptFont = new System.Drawing.Font("微软雅黑", 12F);
            this.planName.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.planName.PromptText = "请输入计划名称";
            this.planName.Size = new System.Drawing.Size(340, 22);
            this.planName.TabIndex = 0;
            this.planName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.planName.TextChanged += new System.EventHandler(this.planName_TextChanged);
            // 
            // ListBarBorder
            // 
            this.ListBarBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListBarBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(10)))), ((int)(((byte)(94)))));
            this.ListBarBorder.Controls.Add(this.PlanListPic);
            this.ListBarBorder.Controls.Add(this.ListBar);
            this.ListBarBorder.Location = new System.Drawing.Point(0, 196);
            this.ListBarBorder.Margin = new System.Windows.Forms.Padding(1);
            this.ListBarBorder.Name = "ListBarBorder";
            this.ListBarBorder.Padding = new System.Windows.Forms.Padding(1);
            this.ListBarBorder.Size = new System.Drawing.Size(588, 254);
            this.ListBarBorder.TabIndex = 52;
            // 
            // PlanListPic
            // 
            this.PlanListPic.BackColor = System.Drawing.Color.White;
            this.PlanListPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PlanListPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PlanListPic.Image = global::Fitness.Design.Classic.Properties.Resources.PlanList;
            this.PlanListPic.Location = new System.Drawing.Point(1, 1);
            this.PlanListPic.Name = "PlanListPic";
            this.PlanListPic.Size = new System.Drawing.Size(586, 252);
            this.PlanListPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PlanListPic.TabIndex = 0;
            this.PlanListPic.TabStop = false;
            // 
            // PlanEmptyPic
            // 
            this.PlanEmptyPic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PlanEmptyPic.BackgroundImage = global::Fitness.Design.Classic.Properties.Resources.PlanEmpty;
            this.PlanEmptyPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PlanEmptyPic.Location = new System.Drawing.Point(0, 0);
            this.PlanEmptyPic.Name = "PlanEmptyPanel";
            this.PlanEmptyPic.Size = new System.Drawing.Size(589, 194);
            this.PlanEmptyPic.TabIndex = 50;
            // 
            // ImageDemo
            // 
            this.ImageDemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ImageDemo.BackColor = System.Drawing.Color.White;
            this.ImageDemo.Location = new System.Drawing.Point(4, 90);
            this.ImageDemo.Name = "ImageDemo";
            this.ImageDemo.Size = new System.Drawing.Size(580, 102);
            this.ImageDemo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImageDemo.TabIndex = 20;
            this.ImageDemo.TabStop = false;
            this.ImageDemo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ImageDemo_MouseClick);
            this.ImageDemo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImageDemo_MouseMove);
            this.ImageDemo.MouseLeave += new System.EventHandler(this.ImageDemo_MouseLeave);
            // 
            // PlanEnd1Pic
            // 
            this.PlanEnd1Pic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PlanEnd1Pic.BackColor = System.Drawing.Color.Transparent;
            this.PlanEnd1Pic.Location = new System.Drawing.Point(519, 57);
            this.PlanEnd1Pic.Name = "PlanEnd1Pic";
            this.PlanEnd1Pic.Size = new System.Drawing.Size(65, 27);
            this.PlanEnd1Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PlanEnd1Pic.TabIndex = 35;
            this.PlanEnd1Pic.TabStop = false;
            // 
            // PlanBegin1Pic
            // 
            this.PlanBegin1Pic.BackColor = System.Drawing.Color.Transparent;
            this.PlanBegin1Pic.Location = new System.Drawing.Point(4, 57);
            this.PlanBegin1Pic.Name = "PlanBegin1Pic";
            this.PlanBegin1Pic.Size = new System.Drawing.Size(65, 27);
            this.PlanBegin1Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PlanBegin1Pic.TabIndex = 35;
            this.PlanBegin1Pic.TabStop = false;
            // 
            // PlanPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PlanEmptyPic);
            this.Controls.Add(this.ListBarBorder);
            this.Controls.Add(this.ViewInfoPanel);
            this.Controls.Add(this.beginWeight);
            this.Controls.Add(this.endWeight);
            this.Controls.Add(this.ImageDemo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.planName);
            this.Controls.Add(this.beginDate);
            this.Controls.Add(this.addBtn);
            this.Controls.Add(this.UsingBtn);
            this.Controls.Add(this.editBtn);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.DelBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.PlanEnd1Pic);
            this.Controls.Add(this.PlanBegin1Pic);
            this.Controls.Add(this.endDate);
            this.Name = "PlanPanel";
            this.Size = new System.Drawing.Size(589, 483);
            ((System.ComponentModel.ISupportInitialize)(this.ListBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endWeight)).EndInit();
            this.ViewInfoPanel.ResumeLayout(false);
            this.ViewInfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlanEndPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanBeginPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageDemo1)).EndInit();
            this.ListBarBorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PlanListPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageDemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanEnd1Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlanBegin1Pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Holds the components created with a container, here toolTip1, and is disposed with the
        /// panel.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker beginDate;
        private System.Windows.Forms.DateTimePicker endDate;
        /// <summary>
        /// beginWeight and endWeight are normally hidden. A foot click shows one of them over the
        /// chart.
        /// </summary>
        private System.Windows.Forms.NumericUpDown beginWeight;
        private System.Windows.Forms.NumericUpDown endWeight;
        /// <summary>
        /// The chart box that receives mouse events and is forwarded to MilestoneImage. It is drawn
        /// without the edit flag.
        /// </summary>
        private System.Windows.Forms.PictureBox ImageDemo;
        private Framework.UI.WinForm.Controls.PromptedTextBox planName;
        private System.Windows.Forms.Panel ViewInfoPanel;
        /// <summary>
        /// The chart box inside the view panel. It gets the image with the edit flag and supplies
        /// the width used for the centring offset.
        /// </summary>
        private System.Windows.Forms.PictureBox ImageDemo1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Title label shown in view mode. planName sits at the same place and size for editing the
        /// name.
        /// </summary>
        private System.Windows.Forms.Label label8;
        private Framework.UI.WinForm.Controls.StaticButton addBtn;
        private Framework.UI.WinForm.Controls.StaticButton editBtn;
        private Framework.UI.WinForm.Controls.StaticButton SaveBtn;
        private Framework.UI.WinForm.Controls.StaticButton CancelBtn;
        private Framework.UI.WinForm.Controls.StaticButton UsingBtn;
        private Framework.UI.WinForm.Controls.StaticButton DelBtn;
        /// <summary>
        /// Shown over the top area only when there are no plans.
        /// </summary>
        private System.Windows.Forms.PictureBox PlanEmptyPic;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// The plan list. Its SelectionChanged drives Current in view mode, and it is disabled in
        /// edit mode.
        /// </summary>
        private ListBarControl.ListBar ListBar;
        private System.Windows.Forms.Panel ListBarBorder;
        private System.Windows.Forms.PictureBox PlanEndPic;
        private System.Windows.Forms.PictureBox PlanBeginPic;
        private System.Windows.Forms.PictureBox PlanBegin1Pic;
        private System.Windows.Forms.PictureBox PlanEnd1Pic;
        private System.Windows.Forms.PictureBox PlanListPic;
    }
}
