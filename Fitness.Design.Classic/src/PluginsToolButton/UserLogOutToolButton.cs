/*
 * Adds a toolbar button that switches the logged-in user. A click is refused while a measurement
 * is running. Otherwise it shows the switch-user dialog, and on OK it restyles the main container.
 * It then ensures the default plugins have an associated panel, falling back to the Base
 * container's MeasurePanel, and reinitializes that panel with them.
 */
using System.Windows.Forms;
using Fitness.Design.Classic.Controls;
using Fitness.IDevice;
using Fitness.IDesign;
using Fitness.Model;
using Fitness.Module;
using Fitness.Utility;

namespace Fitness.Design.Classic.PluginsToolButton
{
    public class UserLogOutToolButton : ToolButtonBase
    {
        public UserLogOutToolButton()
        {
            Name = "UserLogOutMenuButton";
            AddContainer = true;
            AutoLoad = true;
            ToolTip = "注销用户";

            //根据当前的样式初始化，图片文字等显示
            RefreshStyle();
        }

        public override string Text
        {
            get { return "注销"; }
        }

        /// <summary>
        /// 根据当前样式，重新设置图片等
        /// </summary>
        public override void RefreshStyle()
        {
            if (CommonData.Style == null)
            {
                return;
            }
            Image = CommonData.Style.GetStyleImage("Logout");

            base.RefreshStyle();
        }

        protected override void OnClick(System.EventArgs e)
        {
            // While a measurement is in progress, the switch is refused with an information
            // message and the method returns before base.OnClick, so no Click event is raised.
            if (Common.Measureing)
            {
                Fitness.Design.Classic.Controls.MessageBox.Show("正在测量,请稍后执行此功能!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FormSwitchUser frm = new FormSwitchUser();
            // Only a confirmed switch (OK) triggers the refresh work. A cancelled dialog goes
            // straight to base click handling.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                MainContainer.Instance.RefreshStyle();
                // If no panel is associated yet, the MeasurePanel entry of the Base container is
                // stored. Later switches then reuse it instead of looking it up again.
                if (CommonData.DefaultPlugins.Associate == null)
                {
                    CommonData.DefaultPlugins.Associate = MainContainer.GetContainer(ContainerStyle.Base)["MeasurePanel"];
                }
                // This is checked again because the lookup above may leave Associate unset.
                // Initialization is handed the same DefaultPlugins object that holds the
                // association.
                if (CommonData.DefaultPlugins.Associate != null)
                    CommonData.DefaultPlugins.Associate.Initialize(CommonData.DefaultPlugins);
            }
            base.OnClick(e);
        }
    }
}
