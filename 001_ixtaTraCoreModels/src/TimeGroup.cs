/*
 * Buckets for grouping by time, from Year to Day.
 */
namespace ixtaTra.Core.Models
{
    public enum TimeGroup : byte
    {
        Year = 1,
        Quarter = 2,
        Month = 3,
        Week = 4,
        Day = 5
    }
}
