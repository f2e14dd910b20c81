/*
 * Right content container with ContainerStyle.RightContent as its style and HideOther turned on.
 */
using Fitness.Design.ContainerBase;
using Fitness.IDesign;
namespace Fitness.Design.ContainerPlugins
{
    public class RightContentContainer : PanelContainer
    {
        public RightContentContainer()
        {
            HideOther = true;
        }
        public override ContainerStyle Style
        {
            get { return ContainerStyle.RightContent; }
        }
    }
}
