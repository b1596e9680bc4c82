/*
 * The central catalogue product record. It holds text content, type and publish status, pricing
 * with cart and booking limits, stock identifiers with physical size and weight, availability and
 * update audit fields. Collections link photos, barcodes, variants, translations, features,
 * billing cycles, supplier prices, accessories, spare parts, tags and discount policies.
 * Dimensions, Weight and Lifetime start as empty instances rather than null, so their HasValue and
 * ToString methods can be called on a new product without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models
{
        public class Product : AccountEntity<long>, ITranslatableEntity<ProductTranslation>, IProductTranslation, IImportableEntity
        {
                public string Title { get; set; }

                public string Summary { get; set; }

                public string Description { get; set; }

                public string Path { get; set; }

                public string MetaDescription { get; set; }

                public ProductType Type { get; set; }

                /// <summary>
                /// Stored next to Type; its use is decided by code that reads both.
                /// </summary>
                public ResellerSubscriptionType ResellerSubscriptionType { get; set; }

                public PublishStatus Status { get; set; }

                public Guid? PhotoId { get; set; }
                public virtual ImageFile Photo { get; set; }

                public string MigrationKey { get; set; }

                #region Prices

                /// <summary>
                /// VatRateId is a non-nullable long, so every product carries a VAT rate id; it
                /// defaults to 0 until one is assigned.
                /// </summary>
                public long VatRateId { get; set; }
                public virtual VatRate VatRate { get; set; }

                public long? CategoryId { get; set; }
                public virtual ProductsCategory Category { get; set; }

                /// <summary>
                /// Cart bounds are decimal, so a fractional bound such as 0.5 is representable;
                /// null leaves the bound unset.
                /// </summary>
                public decimal? MaxQuantityPerCart { get; set; }

                public decimal? MinQuantityPerCart { get; set; }

                /// <summary>
                /// Booking length bounds in days; short and nullable, and null leaves the bound
                /// unset.
                /// </summary>
                public short? MinBookingDays { get; set; }

                public short? MaxBookingDays { get; set; }

                /// <summary>
                /// Defaults to 1 for a new instance.
                /// </summary>
                public int MaxConcurrentBookings { get; set; } = 1;

                /// <summary>
                /// Both prices are nullable; VatIncluded says whether they already include VAT.
                /// </summary>
                public decimal? OriginalPrice { get; set; }

                public decimal? CurrentPrice { get; set; }

                public bool VatIncluded { get; set; }

                #endregion

                #region Stock

                public long? ManufacturerId { get; set; }
                public virtual Manufacturer Manufacturer { get; set; }

                public string PartNumber { get; set; }

                public string SKU { get; set; }

                public string Barcode { get; set; }

                /// <summary>
                /// Starts as an empty instance, so HasValue returns false until a dimension is set.
                /// </summary>
                public virtual ProductDimensions Dimensions { get; set; } = new ProductDimensions();

                /// <summary>
                /// Starts as an empty instance whose HasValue is false, so weight arithmetic and
                /// formatting do not need a null check on a new product.
                /// </summary>
                public virtual ProductWeight Weight { get; set; } = new ProductWeight();

                /// <summary>
                /// Adds no logic here; the flag is kept with the stock fields for code that handles
                /// stock quantities.
                /// </summary>
                public bool StockByPieceSellByWeight { get; set; }

                #endregion

                public ProductAvailability Availability { get; set; }

                /// <summary>
                /// A byte, so at most 255 days; null leaves it unset.
                /// </summary>
                public byte? DeliveryDays { get; set; }

                /// <summary>
                /// UpdatedOn and UpdatedByUserId are nullable and stay null until an update is
                /// recorded.
                /// </summary>
                public DateTime? UpdatedOn { get; set; }

                public long? UpdatedByUserId { get; set; }
                public virtual User UpdatedByUser { get; set; }
                
                #region Virtual Products

                /// <summary>
                /// Starts as an empty instance whose HasValue is false until Duration is set to a
                /// non-zero value.
                /// </summary>
                public virtual ProductLifetime Lifetime { get; set; } = new ProductLifetime();

                #endregion

                public virtual ICollection<ProductPhoto> Photos { get; set; } = new List<ProductPhoto>();

                /// <summary>
                /// Private setter: outside code can add or remove barcodes but cannot replace the
                /// collection.
                /// </summary>
                public virtual ICollection<ProductBarcode> Barcodes { get; private set; } = new List<ProductBarcode>();

                public virtual ICollection<ProductVariant> Variants { get; set; } = new List<ProductVariant>();

                public virtual ICollection<ProductTranslation> Translations { get; set; } = new List<ProductTranslation>();

                public virtual ICollection<ProductFeature> Features { get; set; } = new List<ProductFeature>();

                public virtual ICollection<ProductBillingCycle> BillingCycles { get; set; } = new List<ProductBillingCycle>();

                public virtual ICollection<ProductPurchasePrice> PurchasePrices { get; set; } = new List<ProductPurchasePrice>();

                public virtual ICollection<ProductAccessory> Accessories { get; set; } = new List<ProductAccessory>();

                public virtual ICollection<ProductSparePart> SpareParts { get; set; } = new List<ProductSparePart>();

                public virtual ICollection<ProductTag> Tags { get; set; } = new List<ProductTag>();

                public virtual ICollection<ProductDiscountPolicy> DiscountPolicies { get; set; } = new List<ProductDiscountPolicy>();
        }
}
