using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class Offer : AccountEntity<long>, IProductTranslation
    {
        /// <summary>
        /// This should be displayed in prominent places, such as browser window (page) title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Short summary or abstract of the content, usually displayed in overview listings,
        /// for example as search results.
        /// </summary>
        public string Summary { get; set; }

        /// <summary>
        /// The full body content of this resource, usually main field to edited in CMS.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// SEO friendly path to Offer used in storefront, it is unique across the account.
        /// Duplicate links can be resolved in other ways.
        /// </summary>
        public string Path { get; set; }
        public string MetaDescription { get; set; }

        public Guid? PhotoId { get; set; }

        /// <summary>
        /// Banner image for offers.
        /// </summary>
        public virtual ImageFile Photo { get; set; }

        /// <summary>
        /// EAN, PartNumber
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Optional coupon / pomo code that must be entered by the customer / buyer.
        /// If present trade invoice lines are processed by specific rules.
        /// </summary>
        public string PromoCode { get; set; }

        /// <summary>
        /// The current publish status of the offer.
        /// </summary>
        public PublishStatus Status { get; set; }

        /// <summary>
        /// Calculated totals for all coupon items.
        /// </summary>
        public virtual OfferItemsTotals ItemsTotals { get; private set; }

        /// <summary>
        /// Timestamp of the latest update operation.
        /// </summary>
        public DateTime? UpdatedOn { get; set; }
        public long? UpdatedByUserId { get; set; }
        public virtual ICollection<OfferTranslation> Translations { get; set; } = new List<OfferTranslation>();
        public virtual ICollection<OfferItem> Items { get; set; } = new List<OfferItem>();
    }

    public class OfferTranslation : IAccountEntity, IProductTranslation
    {
        public int AccountId { get; set; }
        public long OfferId { get; set; }
        public string LanguageCode { get; set; }
        public string Title { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string Path { get; set; }
        public string MetaDescription { get; set; }
    }

    public class OfferItem : ITradeItemEntity
    {
        public int AccountId { get; set; }
        public long OfferId { get; set; }
        public short ItemId { get; set; }
        public long ProductId { get; set; }
        public virtual Product Product { get; set; }
        public long? VariantId { get; set; }
        public virtual ProductVariant Variant { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal PercentageDiscount { get; set; }
        public decimal UnitDiscount { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal UnitNetPrice { get; set; }
        public decimal TotalNetPrice { get; set; }
        public decimal VatRate { get; set; }
        public decimal UnitVatAmount { get; set; }
        public decimal TotalVatAmount { get; set; }
        public decimal UnitGrossPrice { get; set; }
        public decimal TotalGrossPrice { get; set; }
        public PriceField BasicPriceField { get; set; }
        public DiscountField BasicDiscountField { get; set; }
        public byte CurrencyDecimals { get; set; }
        public bool VatIncluded
        {
            get => BasicPriceField == PriceField.TotalGrossPrice || BasicPriceField == PriceField.UnitGrossPrice;
        }

        public virtual BillingCycle RecurringBillingStartsAfter { get; set; }
    }

    public class OfferItemsTotals : IAccountEntity
    {
        public int AccountId { get; set; }
        public long OfferId { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal TotalNetPrice { get; set; }
        public decimal TotalVatAmount { get; set; }
        public decimal TotalGrossPrice { get; set; }
        public long TotalItems { get; set; }
        public int TotalMerchandise { get; set; }
        public int TotalAvailable { get; set; }
        public int TotalUponRequest { get; set; }
        public int TotalNotAvailable { get; set; }
        public virtual ProductWeight TotalWeight { get; set; }
    }
}
