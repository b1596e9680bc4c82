/*
 * Signed day offsets: negative values look ahead, positive ones look back, and Today is 0.
 */
namespace ixtaTra.Core.Models
{
    public enum DashboardPeriod : short
    {
        Next30Days = -30,
        Next7Days = -7,

        Tomorrow = -1,
        Today = 0,
        Yesterday = 1,

        Last7Days = 7,
        Last30Days = 30
    }
}
