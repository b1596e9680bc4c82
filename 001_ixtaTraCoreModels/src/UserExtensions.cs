/*
 * Extension helpers: one checks a user's activation key, and the other turns a DashboardPeriod
 * into a pair of UTC midnight boundaries.
 */
using System;

namespace ixtaTra.Core.Models
{
    public static class UserExtensions
    {
        /// <summary>
        /// True only when a key is present and its expiry is strictly after the current UTC time.
        /// </summary>
        public static bool HasValidActivationKey(this User user)
        {
            return user.ActivationKey != null && user.ActivationKeyExpiresOn > DateTime.UtcNow;
        }

        public static (DateTime, DateTime) GetDateRange(this DashboardPeriod period)
        {
            // With today's UTC date as D, Last7Days gives (D-7, D) and Next7Days gives (D+1, D+8),
            // so today falls in neither; any value outside the seven named members throws
            // NotSupportedException.
            return period switch
            {
                DashboardPeriod.Next7Days => (DateTime.UtcNow.Date.AddDays(1), DateTime.UtcNow.Date.AddDays(7 + 1)),
                DashboardPeriod.Next30Days => (DateTime.UtcNow.Date.AddDays(1), DateTime.UtcNow.Date.AddDays(30 + 1)),
                DashboardPeriod.Last7Days => (DateTime.UtcNow.Date.AddDays(-7), DateTime.UtcNow.Date),
                DashboardPeriod.Last30Days => (DateTime.UtcNow.Date.AddDays(-30), DateTime.UtcNow.Date),
                DashboardPeriod.Tomorrow => (DateTime.UtcNow.Date.AddDays(1), DateTime.UtcNow.Date.AddDays(2)),
                DashboardPeriod.Yesterday => (DateTime.UtcNow.Date.AddDays(-1), DateTime.UtcNow.Date),
                DashboardPeriod.Today => (DateTime.UtcNow.Date, DateTime.UtcNow.Date.AddDays(1)),
                _ => throw new NotSupportedException("Invalid dashboard period")
            };
        }
    }
}
