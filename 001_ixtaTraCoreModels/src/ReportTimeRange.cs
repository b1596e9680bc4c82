/*
 * Report periods coded as two digits. The tens digit picks the span: 1 years, 2 months, 3 weeks, 4
 * days.
 */
namespace ixtaTra.Core.Models
{
    public enum ReportTimeRange : byte
    {
        Custom = 0,

        AllYears = 10,
        ThisYear = 11,
        PastYear = 12,
        ThisYearVsPastYear = 13,
        LastXYears = 14,

        ThisMonth = 21,
        PastMonth = 22,
        ThisMonthVsPastMonth = 23,
        LastXMonths = 24,

        ThisWeek = 31,
        PastWeek = 32,
        ThisWeekVsPastWeek = 33,
        LastXWeeks = 34,

        Today = 41,
        Yesterday = 42,
        TodayVsYesterday = 43,
        LastXDays = 44,
    }
}
