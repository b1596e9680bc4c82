/*
 * Describes a trade line as quantity and prices at several stages: list price, discount, net, VAT
 * and gross, each as a unit and a total value. It also holds the VAT rate, currency decimals and
 * which basic price and discount fields the line is set by. The entity form adds a short ItemId
 * and the linked Product and ProductVariant.
 */
namespace ixtaTra.Core.Models
{
    public interface ITradeItem
    {
        long ProductId { get; set; }
        long? VariantId { get; set; }
        string Description { get; set; }
        decimal Quantity { get; set; }
        decimal UnitPrice { get; set; }
        decimal TotalPrice { get; set; }
        decimal PercentageDiscount { get; set; }
        decimal UnitDiscount { get; set; }
        decimal TotalDiscount { get; set; }
        decimal UnitNetPrice { get; set; }
        decimal TotalNetPrice { get; set; }
        decimal VatRate { get; set; }
        /// <summary>
        /// These two VAT amounts have only getters, so callers of the interface cannot set them;
        /// implementers supply them.
        /// </summary>
        decimal UnitVatAmount { get; }
        decimal TotalVatAmount { get; }
        decimal UnitGrossPrice { get; set; }
        decimal TotalGrossPrice { get; set; }
        /// <summary>
        /// Takes one of the six PriceField values, UnitPrice through TotalGrossPrice.
        /// </summary>
        PriceField BasicPriceField { get; set; }
        DiscountField BasicDiscountField { get; set; }
        byte CurrencyDecimals { get; set; }
    }

    public interface ITradeItemEntity : ITradeItem, IAccountEntity
    {
        short ItemId { get; set; }
        Product Product { get; set; }
        ProductVariant Variant { get; set; }
    }
}
