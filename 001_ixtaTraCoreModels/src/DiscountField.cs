/*
 * Which discount figure is entered: percentage, per unit or total.
 */
namespace ixtaTra.Core.Models
{
    public enum DiscountField : byte
    {
        PercentageDiscount = 0,
        UnitDiscount = 1,
        TotalDiscount = 2
    }
}
