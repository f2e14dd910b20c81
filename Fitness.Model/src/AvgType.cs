/*
 * Lists the day, week and month periods, numbered from zero upward.
 */
namespace Fitness.Model
{
    public enum AvgType
    {
        Day = 0,
        Week,
        Month
    }
}
