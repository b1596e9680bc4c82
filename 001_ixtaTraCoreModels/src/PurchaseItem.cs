
/*
 * Holds one purchase line for a product or optional variant, carrying quantity, unit and total
 * prices, discounts, and net, VAT and gross amounts as stored values.
 */
namespace ixtaTra.Core.Models
{
    public class PurchaseItem : ITradeItemEntity
    {
        public int AccountId { get; set; }

        public long PurchaseId { get; set; }

        public virtual Purchase Purchase { get; set; }

        public short ItemId { get; set; }

        public long ProductId { get; set; }

        public virtual Product Product { get; set; }

        public long? VariantId { get; set; }

        public virtual ProductVariant Variant { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// None of the unit or total amounts below is derived here; each is set independently, so
        /// keeping them consistent falls to the code that fills them.
        /// </summary>
        public decimal Quantity { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal TotalPrice { get; set; }

        public decimal PercentageDiscount { get; set; }

        public decimal UnitDiscount { get; set; }

        public decimal TotalDiscount { get; set; }

        public decimal UnitNetPrice { get; set; }

        public decimal TotalNetPrice { get; set; }

        public virtual decimal VatRate { get; set; }

        public decimal UnitVatAmount { get; set; }

        public decimal TotalVatAmount { get; set; }

        public decimal UnitGrossPrice { get; set; }

        public decimal TotalGrossPrice { get; set; }

        public PriceField BasicPriceField { get; set; }

        public DiscountField BasicDiscountField { get; set; }

        /// <summary>
        /// Number of decimal places of the purchase currency, stored on each line.
        /// </summary>
        public byte CurrencyDecimals { get; set; }
    }
}
