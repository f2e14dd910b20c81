/*
 * Menu button that lets a signed-in user view or edit their own details. Clicks do nothing for
 * guests and only show a notice while a measurement runs. Otherwise FormUserInfoEditor opens
 * modally over the main window with the current user. On OK, when the editor reports RequireStyle,
 * the main window restyles and the default plugin's associated panel is initialized again; the
 * panel is looked up as MeasurePanel in the left container if not yet set. Common.RefreshUserInfo
 * is raised on every OK.
 */
using System;
using System.Windows.Forms;
using Fitness.Utility;
using Fitness.Model;
using Fitness.Design.Classic.Editor;
using Fitness.Design.Classic.Controls;
using Framework.Core;
using System.Drawing;


namespace Fitness.Design.Classic.PluginsMenuButton
{
    public class UserInfoMenuButton : MenuButtonBase
    {
        public UserInfoMenuButton()
            : base()
        {
            this.Name = "UserRegMenuButton";
            this.AddContainer = true;
            this.AutoLoad = true;
            this.ToolTip = "查看或修改用户信息";
            this.RefreshStyle();
        }

        public override string Text
        {
            get
            {
                return "用户信息";
            }
        }

        public override Fitness.IDesign.MenuButtonType MenuButtonType
        {
            get { return Fitness.IDesign.MenuButtonType.Info; }
        }

        public override void RefreshStyle()
        {
            if (Module.CommonData.Style == null)
                return;

            this.Image = Module.CommonData.Style.GetStyleImage("UserInfo");
            base.RefreshStyle();
        }

        protected override void OnClick(EventArgs e)
        {
            // The guest check and the measurement check both return before base.OnClick, so
            // neither case reaches the base click handling.
            if (Module.CommonData.UserInfo.isguest)
                return;

            if (Common.Measureing)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("正在测量,请稍后执行此功能!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FormUserInfoEditor frm = new FormUserInfoEditor(Module.CommonData.UserInfo);
            DialogResult res = frm.ShowDialog(MainContainer.Instance);

            if (res == DialogResult.OK)
            {
                if (frm.RequireStyle)
                {
                    MainContainer.Instance.RefreshStyle();
                    // The lookup runs only once; after the Associate has been stored, later clicks
                    // reuse it.
                    if (Module.CommonData.DefaultPlugins.Associate == null)
                    {
                        Module.CommonData.DefaultPlugins.Associate = MainContainer.GetContainer(Fitness.IDesign.ContainerStyle.Left)["MeasurePanel"];
                    }
                    if (Module.CommonData.DefaultPlugins.Associate != null)
                    {
                        Module.CommonData.DefaultPlugins.Associate.Initialize(Module.CommonData.DefaultPlugins);
                    }
                }
                Common.RefreshUserInfo = true;
            }

            base.OnClick(e);
        }
    }
}
