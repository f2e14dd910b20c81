/*
 * Title tool button that registers a new user and makes them the current one. Clicking is refused
 * while a measurement runs. Otherwise the user editor opens with no user, and on OK its
 * CurrentUser replaces Module.CommonData.UserInfo. The main window then restyles and the default
 * plugin's associated panel is initialized again; the panel is looked up as MeasurePanel in the
 * left container if not yet set. Whatever the dialog result, the LastLoginUser setting is then
 * pointed at the current user, unless that user's lowercased code equals the admin code.
 */
using System;
using System.Windows.Forms;
using Fitness.Utility;
using Fitness.Model;
using Fitness.Design.Classic.Editor;
using Fitness.Design.Classic.Controls;
using Framework.Core;
using System.Drawing;
using Framework.UI.WinForm.Controls.RibbonButton;
using Fitness.IDesign;

namespace Fitness.Design.Classic.PluginsToolButton
{
    public class UserRegToolButton : ToolButtonBase
    {
        public UserRegToolButton()
            : base()
        {
            this.Name = "UserRegMenuButton";
            this.AddContainer = true;
            this.AutoLoad = true;
            this.ToolTip = "注册新用户";
            this.RefreshStyle();
        }

        public override string Text
        {
            get
            {
                return "注册";
            }
        }

        public override void RefreshStyle()
        {
            if (Module.CommonData.Style == null)
                return;

            this.Image = Module.CommonData.Style.GetStyleImage("RegUser");
            base.RefreshStyle();
        }

        protected override void OnClick(EventArgs e)
        {
            if (Common.Measureing)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("正在测量,请稍后执行此功能!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Null is passed where UserInfoMenuButton passes the current user.
            FormUserInfoEditor frm = new FormUserInfoEditor(null);
            DialogResult res = frm.ShowDialog(MainContainer.Instance);
            if (res == DialogResult.OK)
            {
                // Everything that reads Module.CommonData.UserInfo from here on, including the
                // LastLoginUser update below, sees the newly returned user.
                Module.CommonData.UserInfo = frm.CurrentUser;

                MainContainer.Instance.RefreshStyle();
                if (Module.CommonData.DefaultPlugins.Associate == null)
                {
                    Module.CommonData.DefaultPlugins.Associate = MainContainer.GetContainer(Fitness.IDesign.ContainerStyle.Left)["MeasurePanel"];
                }
                if (Module.CommonData.DefaultPlugins.Associate != null)
                {
                    Module.CommonData.DefaultPlugins.Associate.Initialize(Module.CommonData.DefaultPlugins);
                }
            }

            // This runs even when the dialog was cancelled, so the setting is rewritten with
            // whichever user is current. A failed update is only traced and the click continues.
            SystemConfig model = Fitness.BLL.SystemConfig.GetModel("LastLoginUser");

            if (model != null && !Module.CommonData.UserInfo.code.ToLower().Equals(Module.CommonData.AdminInfo.code))
            {
                model.value = Module.CommonData.UserInfo.guid.ToString();
                bool ret = Fitness.BLL.SystemConfig.Update(model);

                if (!ret)
                    System.Diagnostics.Trace.WriteLine("Update last login user config is failed.");

            }
            base.OnClick(e);
        }
    }


}
