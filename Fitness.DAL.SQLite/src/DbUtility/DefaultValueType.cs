/*
 * Enumerates two kinds of default value: a string or zero.
 */
namespace Fitness.DAL.SQLite.DbUtility
{
    public enum DefaultValueType
    {
        String = 0,
        Zero = 1
    }
}
