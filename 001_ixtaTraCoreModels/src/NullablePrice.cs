/*
 * An optional money amount paired with a flag for whether VAT is included.
 */
namespace ixtaTra.Core.Models
{
    public class NullablePrice
    {
        public decimal? Amount { get; set; }
        public bool VatIncluded { get; set; }
    }
}
