/*
 * Holds one plugin entry read from PluginsList.xml: its title, description, assembly path relative
 * to the startup folder, and version.
 */
namespace Fitness.Design
{
    public class PluginsInfo
    {
        public string Title
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string Assembly
        {
            get;
            set;
        }

        public string Version
        {
            get;
            set;
        }
    }
}
