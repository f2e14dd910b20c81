/*
 * Adds a home-page button to the main menu. It is styled from the current style on construction. A
 * click opens the address stored under the HomeUrl app setting and then raises the normal click
 * handling.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using Fitness.IDesign;
using Fitness.Module;
using Fitness.Utility;

namespace Fitness.Design.Classic.PluginsMenuButton
{
    public class HomeMenuButton : MenuButtonBase
    {
        public HomeMenuButton()
        {
            Name = "HomeMenuButton";
            AddContainer = true;
            AutoLoad = true;
            ToolTip = "访问首页";

            //根据当前的样式初始化，图片文字等显示
            RefreshStyle();
        }

        /// <summary>
        /// 获取按钮的类型
        /// </summary>
        public override MenuButtonType MenuButtonType
        {
            get { return MenuButtonType.HomeMenu; }
        }

        public override string Text
        {
            get { return "访问首页"; }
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
            // The image key here is "HomePage", not the button name, so the style must provide
            // that entry.
            Image = CommonData.Style.GetStyleImage("HomePage");

            base.RefreshStyle();
        }

        protected override void OnClick(EventArgs e)
        {
            // The setting value goes straight to the shell to open with its default handler. There
            // is no try/catch, unlike the help button, so a launch failure escapes from the click
            // handler and base.OnClick is not reached.
            Process.Start(ConfigurationManager.AppSettings["HomeUrl"]);
            base.OnClick(e);
        }
    }
}
