/*
 * One report point: group label, integer date key and decimal value.
 */
namespace ixtaTra.Core.Models
{
    public interface IReportDataItem
    {
        string Group { get; }

        int DateKey { get; }

        decimal Value { get; }
    }
}
