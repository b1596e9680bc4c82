/*
 * What one supplier charges for one product variant. It repeats the fields of ProductPurchasePrice
 * and adds VariantId with its navigation property, keeping ProductId alongside it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models
{
    public class ProductVariantPurchasePrice : IAccountEntity
    {
        public int AccountId { get; set; }

        public long ProductId { get; set; }
        public virtual Product Product { get; set; }

        public long VariantId { get; set; }
        public virtual ProductVariant Variant { get; set; }

        public long SupplierId { get; set; }
        public virtual Supplier Supplier { get; set; }

        public decimal? CurrentPrice { get; set; }

        public decimal? OriginalPrice { get; set; }

        public bool VatIncluded { get; set; }

        /// <summary>
        /// Nullable decimal, so a fractional quantity such as 2.5 can be stored or the quantity
        /// left unset.
        /// </summary>
        public decimal? Quantity { get; set; }

        public ProductAvailability Availability { get; set; }
    }
}
