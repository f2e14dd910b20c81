/*
 * Tests whether the value contains a match for the pattern anywhere in it, returning true on the
 * first match found.
 */
using System.Text.RegularExpressions;

namespace Fitness.Design.Classic.Editor
{
    public static class CheckValues
    {
        public static bool Check(string Key, string Value)
        {
            Regex regex = new Regex(Key);
            Match match = regex.Match(Value);
            return match.Success;
        }
    }
}
