/*
 * Shows the logged-in user's health measurements in a list with checkboxes, lets the user narrow
 * them by an optional date range, and deletes the checked rows in one transaction. Initialize
 * resets the date pickers and loads every record. The find button, Alt+F and the refresh after a
 * delete all go through QueryData, which builds a filter string from the pickers and hands it to
 * LoadData. Each row keeps its HealthData record in Tag, and DeleteSub reads the records back from
 * there. While this panel is shown, closing the main form is cancelled and turned into a return to
 * the health guidance panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fitness.Design.Classic.PluginsPanel {

    /// <summary>
    /// 数据管理
    /// </summary>
    public partial class DataManager : ContentBase {

        /// <summary>
        /// 用户
        /// </summary>
        private readonly Model.Users CurrentUser = new Model.Users();

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataManager() {
            InitializeComponent();
            AddContainer = true;
            Load += DataManager_Load;
        }

        /// <summary>
        /// 页面加载事件
        /// </summary>
        private void DataManager_Load(object sender, EventArgs e) {
            ((System.Windows.Forms.Form)MainContainer.Instance).FormClosing += Instance_FormClosing;
        }

        /// <summary>
        /// 关闭事件
        /// </summary>
        private void Instance_FormClosing(object sender, FormClosingEventArgs e) {
            // Cancelling the close and setting the shared MainFormClose flag to false keep the
            // application open; only the panel switch happens.
            if (IsShow) {
                ReturnParent();
                e.Cancel = true;
                Module.CommonData.MainFormClose = false;
            }
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        public override void Initialize(Object sender) {
            // The pickers are reset before loading. LoadData with no filter loads all records
            // whatever the pickers show, and the base Initialize runs last.
            InitControls();
            LoadData();
            base.Initialize(sender);
        }

        /// <summary>
        /// 初始化控件事件
        /// </summary>
        public void InitControls() {
            // Both pickers start at today but unchecked, so QueryData adds no date condition until
            // the user ticks one.
            dtpFrom.Value = DateTime.Now;
            dtpTo.Value   = DateTime.Now;
            dtpFrom.Checked = false;
            dtpTo.Checked   = false;
        }

        private void LoadData() {
            LoadData(string.Empty);
        }

        /// <summary>
        /// Clears and refills the list between BeginUpdate and EndUpdate. Every early return calls
        /// EndUpdate first so the view is not left suspended.
        /// </summary>
        private void LoadData(string where) {
            lvData.BeginUpdate();            
            lvData.Items.Clear();
            // 得到当前用户        
            if (Module.CommonData.UserInfo == null) {
                lvData.EndUpdate();
                return;
            }
            try {        
                List<Model.HealthData> list = BLL.HealthData.GetList(where);
                if (list == null) {
                    lvData.EndUpdate();
                    return;
                }
                // The user filter is applied here in memory, so the where string only has to
                // narrow by date.
                list = list.FindAll(item => item.userguid.Equals(Module.CommonData.UserInfo.guid));
                // Records are sorted oldest first, and the row numbers follow that order starting
                // at 1.
                list.Sort((left, right) => left.createdate.CompareTo(right.createdate));
            
                List<ListViewItem> levlist = new List<ListViewItem>();
                Int32 rowNum = 0;
                foreach (Model.HealthData item in list) {
                    rowNum++;
                    // The values must follow the order of the thirteen designer columns. BMR has
                    // no decimals, area has two, and the rest have one. For example, fp 23.456
                    // becomes "23.5%".
                    ListViewItem lvi = new ListViewItem(new string[] { 
                        rowNum.ToString(),
                        item.createdate.ToString("yyyy-MM-dd HH:mm:ss"),
                        item.age.ToString(),
                        item.height.ToString(),
                        item.weight.ToString(),
                        item.bmr.ToString("N0"),
                        item.area.ToString("N2"),
                        item.water.ToString("N1"),
                        item.bmi.ToString("N1"),
                        item.fp.ToString("N1") + "%",
                        item.waist.ToString("N1"),
                        item.hip.ToString("N1"),
                        item.whr.ToString("N1")
                    });
                    // DeleteSub depends on this Tag to find the record behind each checked row.
                    lvi.Tag = item;
                    levlist.Add(lvi);
                }
                lvData.Items.AddRange(levlist.ToArray());
            }
            catch (Exception ex) {
                // Rows are added only after all of them are built, so after an exception the list
                // stays empty and the error is only traced.
                System.Diagnostics.Trace.Write(ex);
            }
            lvData.EndUpdate();
        }

        /// <summary>
        /// The start date is fixed at 00:00:00 and the end date at 23:59:59 so that whole days are
        /// included. Both checked gives a between clause, one checked gives a one-sided bound, and
        /// neither leaves the string empty so that every record loads.
        /// </summary>
        private void QueryData() {
            string where = string.Empty;
            string from, to;
            DateTime v = dtpFrom.Value;
            from = v.ToString("yyyy-MM-dd 00:00:00");
            to = dtpTo.Value.ToString("yyyy-MM-dd 23:59:59");
            if (dtpFrom.Checked && dtpTo.Checked) {
                where = string.Format("createdate between '{0}' and '{1}'", from, to);
            } else if (dtpFrom.Checked) {
                where = string.Format("createdate >= '{0}'", from);
            } else if (dtpTo.Checked) {
                where = string.Format("createdate <= '{0}'", to);
            }
            LoadData(where);
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            DeleteSub();
        }

        private void DeleteSub() {
            // Nothing happens unless at least one row is checked and the user answers Yes.
            if (lvData.CheckedItems.Count == 0) {
                return;
            }
            DialogResult reslut = Classic.Controls.MessageBox.Show("确定要删除选中的数据吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (reslut != DialogResult.Yes)
            {
                return;
            }
            lvData.BeginUpdate();
            try {
                // All deletes share one transaction. A Delete that returns false is only traced
                // and does not stop the commit, while an exception rolls back every delete.
                BLL.HealthData.BeginTransaction();
                foreach (ListViewItem item in lvData.CheckedItems) {
                    Model.HealthData data = item.Tag as Model.HealthData;
                    if (data != null) {
                        if (!BLL.HealthData.Delete(data.guid)) {
                            System.Diagnostics.Trace.Write("Delete health data failed.");
                        }
                    }
                }
                BLL.HealthData.Commit();
            }
            catch (Exception) {
                BLL.HealthData.Rollback();
            }
            // Clearing chkAll and re-running the current date query make the deleted rows
            // disappear from the list.
            chkAll.Checked = false;
            QueryData();
            lvData.EndUpdate();
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e) {
            // Sets every row's checkbox to match the select-all box.
            foreach (ListViewItem item in lvData.Items) {
                item.Checked = chkAll.Checked;
            }
        }

        private void btnView_Click(object sender, EventArgs e) {
            QueryData();
        }

        protected override void OnKeyUp(KeyEventArgs e) {
            // Shortcuts act only when this panel is the current one of its plugin parent, and
            // those early returns skip base.OnKeyUp. Keys pressed without Alt go straight to the
            // base handler.
            if (PluginsParent == null || PluginsParent.Current == null) {
                return;
            }
            if (PluginsParent.Current.Name.Equals(Name) == false) {
                return;
            }
            if (e.Alt == false) {
                base.OnKeyUp(e);
                return;
            }
            switch (e.KeyCode) {
                case Keys.D:
                    DeleteSub();
                    break;
                case Keys.F:
                    QueryData();
                    break;
                default:
                    break;
            }
            base.OnKeyUp(e);
        }

        private void lvData_SelectedIndexChanged(object sender, EventArgs e) {
            
        }

        public override void RefreshStyle() {
            // With no style set, the buttons keep their designer images. Otherwise all four state
            // images of each button come from the style.
            if (Module.CommonData.Style == null) {
                return;
            }
            btnDelete.Image = Module.CommonData.Style.GetStyleImage("DeleteDefault");
            btnDelete.HoverImage = Module.CommonData.Style.GetStyleImage("DeleteHover");
            btnDelete.DownImage = Module.CommonData.Style.GetStyleImage("DeleteDown");
            btnDelete.DisableImage = Module.CommonData.Style.GetStyleImage("DeleteDisable");
            btnView.Image = Module.CommonData.Style.GetStyleImage("FindDefault");
            btnView.HoverImage = Module.CommonData.Style.GetStyleImage("FindHover");
            btnView.DownImage = Module.CommonData.Style.GetStyleImage("FindDown");
            btnView.DisableImage = Module.CommonData.Style.GetStyleImage("FindDisable");
            btnReturn.Image = Module.CommonData.Style.GetStyleImage("ReturnDefault");
            btnReturn.HoverImage = Module.CommonData.Style.GetStyleImage("ReturnHover");
            btnReturn.DownImage = Module.CommonData.Style.GetStyleImage("ReturnDown");
            btnReturn.DisableImage = Module.CommonData.Style.GetStyleImage("ReturnDisable");
            base.RefreshStyle();
        }

        /// <summary>
        /// Finds the main-menu tab button by key. If it has no associated panel yet, it is bound to
        /// the plugins panel. That panel is then initialized and the button is selected.
        /// </summary>
        private void ReturnParent() {
            // 返回健康指导界面
            PluginsTabButton.TabButtonBase btn = (PluginsTabButton.TabButtonBase)MainContainer.GetContainer(IDesign.ContainerStyle.MainMenu)["HealthHelputton"];
            if (btn.Associate == null)
            {
                btn.Associate = MainContainer.GetContainer(IDesign.ContainerStyle.Plugins)["HealthHelp"];
            }
            btn.Associate.Initialize(btn);
            btn.Selected = true;
        }

        private void btnReturn_Click(object sender, EventArgs e) {
            ReturnParent();
        }
    }
}
