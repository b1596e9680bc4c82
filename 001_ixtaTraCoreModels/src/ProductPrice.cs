/*
 * A required current price and an optional original price.
 */
namespace ixtaTra.Core.Models;

public class ProductPrice
{
    public decimal? OriginalPrice { get; set; }

    public decimal CurrentPrice { get; set; }
}
