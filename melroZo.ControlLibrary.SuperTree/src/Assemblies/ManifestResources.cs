/*
 * Loads icons embedded in an assembly, where the constructor's name is both the assembly name and
 * the prefix of every resource name. A missing resource throws FileNotFoundException, which
 * carries the full resource name.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace melroZo.ControlLibrary.SuperTree.Assemblies
{
    /// <summary>
    /// 读取程序集中嵌入的资源，资源名为 "程序集名.相对名"
    /// </summary>
    public class ManifestResources
    {
        private readonly string baseName;

        public ManifestResources(string baseName)
        {
            this.baseName = baseName;
        }

        /// <summary>
        /// 读取图标，如 GetIcon("Resources.FeedTreeItem16.ico")
        /// </summary>
        public Icon GetIcon(string name)
        {
            // The assembly is loaded by name on each call. For example, base name X and
            // GetIcon("Resources.FeedTreeItem16.ico") read the resource
            // "X.Resources.FeedTreeItem16.ico".
            using (Stream stream = Assembly.Load(baseName).GetManifestResourceStream(baseName + "." + name))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException("没有找到嵌入的资源", baseName + "." + name);
                }
                return new Icon(stream);
            }
        }
    }
}
