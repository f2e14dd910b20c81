/*
 * Contract for finding text forward or backward, optionally by whole word and case, reporting the
 * outcome as a bool.
 */
namespace Fitness.Design.Classic.Controls
{
    using CFT=Framework.UI.WinForm.Controls;
    using CFU = Framework.Utility;

    public interface ISearchableBrowser
    {
        bool Search(string text, bool forward, bool matchWholeWord, bool matchCase);
    }
}
