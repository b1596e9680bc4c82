

/*
 * Adds a billing cycle to a date and tells whether a cycle is set.
 */
namespace ixtaTra.Core.Models
{
    public static class BillingCycleExtensions
    {
        /// <summary>
        /// Throws NullReferenceException for a null cycle.
        /// </summary>
        public static System.DateTime Add(this System.DateTime dateTime, BillingCycle billingCycle)
        {
            switch (billingCycle.Unit)
            {
                case TimeInterval.Days: return dateTime.AddDays(billingCycle.Value);
                // For example, 2 weeks become 14 days.
                case TimeInterval.Weeks: return dateTime.AddDays(billingCycle.Value * 7);
                // AddMonths clamps to the month's end, so Jan 31 plus one month gives the last day
                // of February.
                case TimeInterval.Months: return dateTime.AddMonths(billingCycle.Value);
                case TimeInterval.Years: return dateTime.AddYears(billingCycle.Value);
                default: return dateTime;
            }
        }

        /// <summary>
        /// True only for a non-null cycle with a positive value and a non-zero unit.
        /// </summary>
        public static bool HasValue(this BillingCycle billingCycle) => billingCycle != null && billingCycle.Value > 0 && billingCycle.Unit != 0;
    }
}
