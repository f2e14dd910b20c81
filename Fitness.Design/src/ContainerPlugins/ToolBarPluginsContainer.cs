/*
 * Toolbar container keyed by ContainerStyle.ToolBar. HideOther is off so its plugins stay visible
 * together, and WrapContents is off so they stay on one line.
 */
using System.Windows.Forms;
using Fitness.IDesign;
using Fitness.Design.ContainerBase;
namespace Fitness.Design.ContainerPlugins
{
    public class ToolBarPluginsContainer : FlowLayoutContainer
    {
        public ToolBarPluginsContainer()
        {
            HideOther = false;
            WrapContents = false;
        }

        public override ContainerStyle Style
        {
            get { return ContainerStyle.ToolBar; }
        }
    }
}
