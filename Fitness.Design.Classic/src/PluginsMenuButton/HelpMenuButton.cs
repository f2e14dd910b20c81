/*
 * Adds a help button to the main menu. It is styled from the current style on construction. A
 * click tries to open the local help file through the shell, logs any launch failure to Trace, and
 * then runs the normal click handling.
 */
using System;
using System.Diagnostics;
using Fitness.IDesign;
using Fitness.Module;
using Fitness.Utility;

namespace Fitness.Design.Classic.PluginsMenuButton
{
    public class HelpMenuButton : MenuButtonBase
    {
        public HelpMenuButton()
        {
            Name = "HelpMenuButton";
            AddContainer = true;
            AutoLoad = true;
            ToolTip = "帮助";

            //根据当前的样式初始化，图片文字等显示
            RefreshStyle();
        }

        /// <summary>
        /// 获取按钮的类型
        /// </summary>
        public override MenuButtonType MenuButtonType
        {
            get { return MenuButtonType.HelpMenu; }
        }

        public override string Text
        {
            get { return "帮助信息"; }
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
            Image = CommonData.Style.GetStyleImage("Help");

            base.RefreshStyle();
        }

        protected override void OnClick(EventArgs e)
        {
            try
            {
                // Process.Start with a bare file name goes through the shell, so the .chm opens in
                // its associated viewer. The relative path resolves against the process's current
                // directory.
                Process.Start("help.chm");
            }
            catch (Exception exception)
            {
                // A missing file or viewer is only traced. The user sees no message, and base
                // click handling still runs below.
                Trace.WriteLine(exception);
            }
            base.OnClick(e);
        }
    }
}
