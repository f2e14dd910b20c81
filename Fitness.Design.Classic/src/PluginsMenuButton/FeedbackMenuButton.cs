/*
 * Adds a user-feedback button to the main menu. It is set up like the other menu buttons: identity
 * and flags first, then the current style. Each click shows a newly created feedback form as a
 * modal dialog.
 */
using System;
using Fitness.IDesign;
using Fitness.Module;
using Fitness.Utility;

namespace Fitness.Design.Classic.PluginsMenuButton
{
    public class FeedbackMenuButton : MenuButtonBase
    {
        public FeedbackMenuButton()
        {
            Name = "FeedbackMenuButton";
            AddContainer = true;
            AutoLoad = true;
            ToolTip = "用户反馈";

            //根据当前的样式初始化，图片文字等显示
            RefreshStyle();
        }

        /// <summary>
        /// 获取按钮的类型
        /// </summary>
        public override MenuButtonType MenuButtonType
        {
            get { return MenuButtonType.FeedbackMenu; }
        }

        public override string Text
        {
            get { return "用户反馈"; }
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
            // The image comes from the active style, so changing the style and calling this again
            // swaps the icon.
            Image = CommonData.Style.GetStyleImage("Feedback");

            base.RefreshStyle();
        }

        /// <summary>
        /// Every read builds a new FormFeedback, so each click gets a fresh dialog rather than a
        /// reused one.
        /// </summary>
        private FormFeedback TrendAnalysisManager
        {
            get { return new FormFeedback(); }
        }

        protected override void OnClick(EventArgs e)
        {
            // base.OnClick is not called here, so the Click event is not raised for this button.
            TrendAnalysisManager.ShowDialog();
        }
    }
}
