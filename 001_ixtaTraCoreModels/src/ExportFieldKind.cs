/*
 * How an export column gets its value: property, row number or expression.
 */
namespace ixtaTra.Core.Models
{
    public enum ExportFieldKind : byte
    {
        Property = 0,
        RowNumber = 1,
        TextExpression = 2,
        NumericExpression = 3
    }
}
