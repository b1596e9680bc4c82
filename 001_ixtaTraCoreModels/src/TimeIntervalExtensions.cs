/*
 * Computes the last day of a period starting on a date, counting the start day itself.
 */
using System;

namespace ixtaTra.Core.Models
{
    public static class TimeIntervalExtensions
    {
        /// <summary>
        /// Months and years are added and then one day is removed, so the 15th plus one month ends
        /// on the 14th of the next month. Two weeks end 13 days on, and one day ends on the start
        /// date. Unknown period types throw ArgumentException.
        /// </summary>
        public static DateTime AddPeriod(this DateTime startDate, short periodSize, TimeInterval periodType)
        {
            switch (periodType)
            {
                case TimeInterval.Days:
                    return startDate.AddDays(periodSize - 1);

                case TimeInterval.Weeks:
                    return startDate.AddDays(periodSize * 7 - 1);

                case TimeInterval.Months:
                    return startDate.AddMonths(periodSize).AddDays(-1);
                    
                case TimeInterval.Years:
                    return startDate.AddYears(periodSize).AddDays(-1);

                default:
                    throw new ArgumentException($"Invalid value for {nameof(periodType)}: {periodType.ToString()}");
            }
        }
    }
}
