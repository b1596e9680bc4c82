/*
 * A required money amount paired with a flag for whether VAT is included.
 */
namespace ixtaTra.Core.Models;

public class Price
{
    public decimal Amount { get; set; }
    public bool VatIncluded { get; set; }
}
