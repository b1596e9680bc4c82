/*
 * Converts an absolute weight into a ProductWeight expressed in a chosen unit.
 */
namespace ixtaTra.Core.Models
{
    public static class MeasureUnitExtensions
    {
        public static ProductWeight GetProductWeight(this WeightUnit unit, decimal absoluteValue)
        {
            // Divides by the unit's numeric value, e.g. 2500 over a unit valued 1000 gives 2.5.
            return new ProductWeight
            {
                Value = absoluteValue / (long)unit,
                Unit = unit
            };
        }
    }
}
