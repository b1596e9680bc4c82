/*
 * A cart line referencing an optional product, variant or offer, with a quantity, an optional
 * booking date and a billing cycle.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class CartItem : IAccountEntity, ICartItem
	{
		public int AccountId { get; set; }
		public long CartId { get; set; }
		public virtual Cart Cart { get; set; }
		public short ItemId { get; set; }
		public long? ProductId { get; set; }
		public virtual Product Product { get; set; }
		public long? VariantId { get; set; }
		public virtual ProductVariant Variant { get; set; }
		public long? OfferId { get; set; }
		public virtual Offer Offer { get; set; }
		public decimal Quantity { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// Null when Product is not set, so the booking helpers skip such items.
		/// </summary>
		ProductType? ICartItem.ProductType => this.Product?.Type;
		public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
        public DateTime? BookedFor { get; set; }
        /// <summary>
        /// Starts as an empty cycle, which HasValue reports as unset.
        /// </summary>
        public virtual BillingCycle BillingCycle { get; set; } = new BillingCycle();
		public virtual ICollection<CartItemOfferItem> OfferItems { get; set; } = new List<CartItemOfferItem>();
    }
}
