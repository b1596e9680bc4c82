/*
 * Aggregates for a total. Only Count is numbered, so CountDistinct to Max take 2 to 6 in order.
 */
namespace ixtaTra.Core.Models
{
    public enum TotalMethod : byte
    {
        Count = 1,
        CountDistinct,
        Sum,
        Average,
        Min,
        Max
    }
}
