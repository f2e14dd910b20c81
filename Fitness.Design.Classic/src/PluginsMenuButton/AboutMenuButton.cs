/*
 * Adds an About button to the main menu. The constructor sets its name, container flags and
 * tooltip, then applies the current style. A click opens the about box as a modal dialog and then
 * runs the normal click handling.
 */
using System;
using Fitness.IDesign;
using Fitness.Module;
using Fitness.Utility;

namespace Fitness.Design.Classic.PluginsMenuButton
{
    public class AboutMenuButton : MenuButtonBase
    {
        public AboutMenuButton()
        {
            Name = "AboutMenuButton";
            AddContainer = true;
            AutoLoad = true;
            ToolTip = "关于";

            //根据当前的样式初始化，图片文字等显示
            RefreshStyle();
        }

        /// <summary>
        /// 获取按钮的类型
        /// </summary>
        public override MenuButtonType MenuButtonType
        {
            get { return MenuButtonType.AboutMenu; }
        }

        public override string Text
        {
            get { return "关于"; }
        }

        /// <summary>
        /// 根据当前样式，重新设置图片等
        /// </summary>
        public override void RefreshStyle()
        {
            // With no style set, this returns early, so both the image and the base styling are
            // skipped.
            if (CommonData.Style == null)
            {
                return;
            }
            Image = CommonData.Style.GetStyleImage("About");

            base.RefreshStyle();
        }

        protected override void OnClick(EventArgs e)
        {
            // ShowDialog blocks until the about box closes, so the base click handling and the
            // Click event run only after that.
            new FormAboutBox().ShowDialog();
            base.OnClick(e);
        }
    }
}
