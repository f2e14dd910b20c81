/*
 * Lists the seven HTML font sizes; HtmlEditor uses each value as an index into its table of CSS
 * size names.
 */
namespace Fitness.Design.Classic.Controls.Editor
{
    /// <summary>
    /// HTML 字号 1-7
    /// </summary>
    public enum FontSize
    {
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7
    }
}
