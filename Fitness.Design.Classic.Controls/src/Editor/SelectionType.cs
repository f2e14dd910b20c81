/*
 * Tells whether a selection holds text, a control, or nothing.
 */
namespace Fitness.Design.Classic.Controls.Editor
{
    public enum SelectionType
    {
        Text = 0,
        Control = 1,
        None = 2
    }
}
