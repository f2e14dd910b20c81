/*
 * Shows user accounts in a list bar, lets the user filter them by number or name, delete the
 * clicked account, or open the admin password editor. The constructor applies the shared style
 * from CommonData and loads accounts from the business layer through the DataSource setter, which
 * builds the displayed list `data`. Searches filter `data` in memory and never query again.
 * Clicking an item stores it in SelectUser, which DeleteUser acts on; a successful delete can
 * raise RequireSwitch and RequireUpdate.
 */
using Fitness.Module;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Fitness.Model;
using Fitness.BLL;
using Fitness.Utility;
using Fitness.Design.Classic.Controls;
using Users = Fitness.Model.Users;

namespace Fitness.Design.Classic
{
    public partial class FormUserManage : Form
    {
        public FormUserManage()
        {
            InitializeComponent();

            // When DesignMode is true, this returns before CommonData is read or any user is
            // loaded.
            if (DesignMode)
                return;

            IsUpdateStyle = false;
            RequireUpdate = false;
            RefreshStyle();
            RefreshUserItems();
        }

        /// <summary>
        /// Set to false in the constructor and not read anywhere in this form.
        /// </summary>
        public bool IsUpdateStyle { get; set; }
        // 是否需要重新加载主界面
        public bool RequireUpdate { get; private set; }
        /// <summary>
        ///  是否重新切换用户
        /// </summary>
        public bool RequireSwitch { get; private set; }


        /// <summary>
        /// Copies colours and button images from the shared style by key. When no style is loaded,
        /// the images assigned in InitializeComponent stay in place.
        /// </summary>
        private void RefreshStyle()
        {
            if (CommonData.Style == null)
                return;

            BackColor = CommonData.Style.GetStyleColor("EditorBackColor");
            listBar1.BackColor = CommonData.Style.GetStyleColor("EditorBackColor");

            TitleBar.BackgroundImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.BackImage = CommonData.Style.GetStyleImage("Title");
            TitleBar.ForeColor = CommonData.Style.GetStyleColor("TitleForeColor");

            btnModify.Image = CommonData.Style.GetStyleImage("ModifyDefault");
            btnModify.HoverImage = CommonData.Style.GetStyleImage("ModifyHover");
            btnModify.DownImage = CommonData.Style.GetStyleImage("ModifyDown");
            btnModify.DisableImage = CommonData.Style.GetStyleImage("ModifyDisable");

            btnClose.Image = CommonData.Style.GetStyleImage("CloseDefault");
            btnClose.HoverImage = CommonData.Style.GetStyleImage("CloseHover");
            btnClose.DownImage = CommonData.Style.GetStyleImage("CloseDown");
            btnClose.DisableImage = CommonData.Style.GetStyleImage("CloseDisable");

            btnDelete.Image = CommonData.Style.GetStyleImage("DeleteDefault");
            btnDelete.HoverImage = CommonData.Style.GetStyleImage("DeleteHover");
            btnDelete.DownImage = CommonData.Style.GetStyleImage("DeleteDown");
            btnDelete.DisableImage = CommonData.Style.GetStyleImage("CloseDisable");


        }

        /// <summary>
        /// The form has no border style, so adding WS_BORDER to the window style draws a thin
        /// window border around it at run time.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                if (!this.DesignMode)
                {
                    const int WS_BORDER = 0x800000;
                    CreateParams parms = base.CreateParams;
                    parms.Style |= WS_BORDER;
                    return parms;
                }
                else
                {
                    return base.CreateParams;
                }
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            ModifyUser();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteUser();
        }

        // 当前选项
        public Users SelectUser { get; set; }

        private List<Users> _dataSource;
        List<Users> data = new List<Users>();
        /// <summary>
        /// The getter returns the full list as loaded, and `data` holds the filtered copy that is
        /// shown. Each set clears `data` and rebinds the list bar to it.
        /// </summary>
        private List<Users> DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
                data.Clear();
                foreach (var item in value)
                {
                    // The account whose code is "melrozo" in any letter case stays in _dataSource
                    // but is left out of the displayed list.
                    if (item.code.ToLower().Equals("melrozo"))
                        continue;
                    data.Add(item);
                }
                listBar1.DataSource = data;
            }
        }

        /// <summary>
        /// The DataSource setter already binds `data`. The call after it binds `data` again and
        /// also selects the current user and refreshes the buttons.
        /// </summary>
        private void RefreshUserItems()
        {
            DataSource = Fitness.BLL.Users.GetList();

            SetListBarDataSource(data);
        }

        private void SetListBarDataSource(List<Users> d)
        {
            listBar1.DataSource = d;

            // FindIndex returns -1 when the current user is not shown, for example after a search
            // leaves them out. The list then has no selection.
            listBar1.SelectedIndex = d.FindIndex(u => u.guid == CommonData.UserInfo.guid);

            RefreshBtnState();
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        private void DeleteUser()
        {
            if (SelectUser == null)
                return;

            if (SelectUser.isguest)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("该用户为系统用户，不可以删除。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (Fitness.Design.Classic.Controls.MessageBox.Show(string.Format("警告：此操作会删除用户【{0}】所有信息和测量数据，确认是否删除？", SelectUser.name), "系统信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The list is reloaded before the check, so DataSource.Count is the number of accounts
            // left, hidden ones included. If two remain, both flags are raised even when someone
            // else was deleted. SelectUser still holds the deleted account during the check.
            if (Fitness.BLL.Users.Delete(SelectUser.guid))
            {
                RefreshUserItems();
                if (SelectUser.guid.Equals(CommonData.UserInfo.guid) || DataSource.Count == 2)
                {
                    RequireSwitch = true;
                    RequireUpdate = true;
                }
                SelectUser = null;
            }
            else
                Trace.WriteLine("Delete user is failed.");
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        private void ModifyUser()
        {
            // This edits the admin account, whatever user is selected, and the list is not
            // reloaded afterwards.
            if (CommonData.AdminInfo == null)
                return;
            FormEditPasswordBox f = new FormEditPasswordBox(CommonData.AdminInfo);
            f.ShowDialog(this);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        // 捕获Esc键
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Character code 27 is Esc. KeyPreview is on, so the form sees the key before its
            // child controls do.
            if (e.KeyChar == 27)
            {
                Close();
            }
            base.OnKeyPress(e);
        }

        private void RefreshBtnState()
        {
        }


        private void FormUserManage_Load(object sender, EventArgs e)
        {
            RefreshBtnState();
        }

        private void listBar1_ItemClick(object sender, ListBarControl.ItemClickEventArgs e)
        {
            // The `as` cast yields null when the item data is not a Users, and DeleteUser then
            // does nothing.
            SelectUser = e.SelectedItem.Data as Users;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // A user matches if their Number as text equals the search text exactly, or if their
            // name contains it. For example, "12" matches number 12 but not 120. Empty text gives
            // IndexOf 0 for every name, so the full displayed list comes back.
            SetListBarDataSource(data.FindAll(item => (item.Number.ToString() == txtSearch.Text || !(item.name.IndexOf(txtSearch.Text) == -1))));
        }

    }
}
