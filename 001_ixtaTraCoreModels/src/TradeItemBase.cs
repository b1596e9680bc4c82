/*
 * Defines the priced line shape shared by trade documents: quantity, unit and total prices,
 * discounts, net, VAT and gross amounts, which price and discount field was the basis, and how
 * many currency decimals apply. A view type adds product display details and total weight. A fee
 * view carries net, VAT and gross amounts for a fee. Whether VAT is included is derived from the
 * basis field, not stored.
 */
namespace ixtaTra.Core.Models
{   
    public abstract class TradeItem : ITradeItem
    {
        public long ProductId { get; set; }
        
        public long? VariantId { get; set; }
                
        public string Description { get; set; }

        public decimal Quantity { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal TotalPrice { get; set; }
        
        public decimal PercentageDiscount { get; set; }

        public decimal UnitDiscount { get; set; }

        public decimal TotalDiscount { get; set; }                

        public decimal UnitNetPrice { get; set; }
        
        public decimal TotalNetPrice { get; set; }

        /// <summary>
        /// Virtual, so derived types may override how the rate is stored or computed.
        /// </summary>
        public virtual decimal VatRate { get; set; }

        public decimal UnitVatAmount { get; set; }
        
        public decimal TotalVatAmount { get; set; }

        public decimal UnitGrossPrice { get; set; }

        public decimal TotalGrossPrice { get; set; }
        
        public PriceField BasicPriceField { get; set; }

        public DiscountField BasicDiscountField { get; set; }

        public byte CurrencyDecimals { get; set; }

        /// <summary>
        /// True only when the basis is UnitGrossPrice or TotalGrossPrice; any other basis yields
        /// false.
        /// </summary>
        public bool VatIncluded => BasicPriceField == PriceField.TotalGrossPrice || BasicPriceField == PriceField.UnitGrossPrice; 
    }
    
    public class TradeItemView : TradeItem
    {
        public string ProductTitle { get; set; }

        public string VariantName { get; set; }

        public string ImageUrl { get; set; }

        public string ProductUrl { get; set; }

        public ProductType ProductType { get; set; }
        
        public ProductWeight TotalWeight { get; set; }
    }

    public class TradeFeeView : ITradeFee
    {        
        public FeeType FeeType { get; set; }

        public string Description { get; set; }

        public decimal NetAmount { get; set; }

        public decimal VatRate { get; set; }

        public decimal VatAmount { get; set; }

        public decimal GrossAmount { get; set; }

        public byte CurrencyDecimals { get; set; }
        
        public FeeField BasicFeeField { get; set; }

        /// <summary>
        /// True only for a GrossAmount basis.
        /// </summary>
        public bool VatIncluded => BasicFeeField == FeeField.GrossAmount;
    }
}
