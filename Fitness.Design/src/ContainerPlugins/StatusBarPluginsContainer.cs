/*
 * Status bar container registered under ContainerStyle.StatusBar, with HideOther off so switching
 * leaves its other plugins visible.
 */
using Fitness.IDesign;
using Fitness.Design.ContainerBase;

namespace Fitness.Design.ContainerPlugins
{
    public class StatusBarPluginsContainer : FlowLayoutContainer
    {
        public StatusBarPluginsContainer()
        {
            HideOther = false;
        }
        public override ContainerStyle Style
        {
            get { return ContainerStyle.StatusBar; }
        }
    }
}
