/*
 * Holds the dashboard period a user has chosen to view.
 */
namespace ixtaTra.Core.Models
{
    public class UserDashboard
    {
        public DashboardPeriod Period { get; set; }
    }
}
