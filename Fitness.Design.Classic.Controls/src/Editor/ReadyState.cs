/*
 * Lists five loading stages, numbered zero to four, ending at Complete.
 */
namespace Fitness.Design.Classic.Controls.Editor
{
    public enum ReadyState
    {
        Uninitialized = 0,
        Loading = 1,
        Loaded = 2,
        Interactive = 3,
        Complete = 4,
    }
}
