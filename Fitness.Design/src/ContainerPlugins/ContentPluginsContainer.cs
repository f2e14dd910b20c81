/*
 * Content panel: it registers under the Content style and sets HideOther, so switching plug-ins
 * hides the others.
 */
using Fitness.IDesign;
using Fitness.Design.ContainerBase;
namespace Fitness.Design.ContainerPlugins
{
    /// <summary>
    /// 内容面板
    /// </summary>
    public class ContentPluginsContainer : PanelContainer
    {
        public ContentPluginsContainer()
        {
            this.HideOther = true;
        }
        public override ContainerStyle Style
        {
            get
            {
                return ContainerStyle.Content;
            }
        }
    }
}
