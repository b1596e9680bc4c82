/*
 * Names the price field a line is driven by: values 0 to 2 are unit prices, 3 to 5 totals.
 */
namespace ixtaTra.Core.Models
{
    /// <summary>
    /// Line State
    /// </summary>
    public enum PriceField : byte
    {
        UnitPrice = 0,
        UnitNetPrice = 1,
        UnitGrossPrice = 2,

        TotalPrice = 3,
        TotalNetPrice = 4,
        TotalGrossPrice = 5,
    }
}
