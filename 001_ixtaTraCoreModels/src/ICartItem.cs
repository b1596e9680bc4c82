/*
 * Cart line pointing to an offer, product or variant, each nullable, with a decimal quantity.
 */
namespace ixtaTra.Core.Models
{
    public interface ICartItem
    {
        long? OfferId { get; set; }

        long? ProductId { get; set; }

        long? VariantId { get; set; }

        decimal Quantity { get; set; }

        ProductType? ProductType { get; }
    }
}
