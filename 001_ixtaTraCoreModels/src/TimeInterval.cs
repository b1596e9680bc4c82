/*
 * Units for a time interval: days, weeks, months or years.
 */
namespace ixtaTra.Core.Models
{
    public enum TimeInterval : byte
    {
        Days = 1,
        Weeks = 2,
        Months = 3,
        Years = 4,
    }
}
