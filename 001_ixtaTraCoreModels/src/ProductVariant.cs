/*
 * Models one variant of a product within an account, with its pricing, stock identifiers, photo
 * and related collections.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

using static System.StringExtensions;
using static System.ByteExtensions;

namespace ixtaTra.Core.Models
{
    public class ProductVariant : IAccountEntity
    {
        public long Id { get; set; }

        public int AccountId { get; set; }

        public long ProductId { get; set; }

        public virtual Product Product { get; set; }

        public short Priority { get; set; }

        public Guid? PhotoId { get; set; }

        public virtual ImageFile Photo { get; set; }

        public ProductAvailability? Availability { get; set; }

        public string SKU { get; set; }

        public string Barcode { get; set; }

        public short? Duration { get; set; }

        public TimeInterval? Period { get; set; }

        /// <summary>
        /// Defaults to the UTC time at which the object is constructed.
        /// </summary>
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// Has no initializer and a private setter, so it is null on a new instance; Barcodes
        /// behaves the same, while Attributes, PurchasePrices and Photos start as empty lists.
        /// </summary>
        public virtual ICollection<ProductVariantTranslation> Translations { get; private set; }

        public virtual ICollection<ProductVariantAttribute> Attributes { get; set; } = new List<ProductVariantAttribute>();

        public virtual ICollection<ProductVariantBarcode> Barcodes { get; private set; }

        public decimal? Weight { get; set; }

        /// <summary>
        /// Both prices are nullable, so a variant may carry neither, one or both.
        /// </summary>
        public decimal? OriginalPrice { get; set; }

        public decimal? CurrentPrice { get; set; }

        public virtual ICollection<ProductVariantPurchasePrice> PurchasePrices { get; set; }
            = new List<ProductVariantPurchasePrice>();

        public virtual ICollection<ProductVariantPhoto> Photos { get; set; } = new List<ProductVariantPhoto>();
    }
}
