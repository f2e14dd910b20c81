/*
 * Loads embedded PNG images by name from this assembly's manifest resources.
 */
using System.Drawing;

namespace Fitness.Design.Classic.Controls.Properties
{
    /// <summary>
    /// 嵌入的图片资源（Resources\*.png）
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Del
        {
            get { return Get("Del"); }
        }

        internal static Bitmap Attachment
        {
            get { return Get("Attachment"); }
        }

        private static Bitmap Get(string name)
        {
            // Builds the resource name from the given name, e.g. "Del" gives
            // "Fitness.Design.Classic.Controls.Resources.Del.png"; each property access creates a
            // new Bitmap.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Fitness.Design.Classic.Controls.Resources." + name + ".png"));
        }
    }
}
