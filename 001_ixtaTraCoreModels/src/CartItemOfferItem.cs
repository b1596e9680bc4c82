/*
 * Links a cart item to an offer item, with its own billing cycle that starts empty.
 */
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class CartItemOfferItem : IAccountEntity
	{
		public int AccountId { get; set; }
		public long CartId { get; set; }
		public short CartItemId { get; set; }
		public short OfferItemId { get; set; }
		public virtual BillingCycle BillingCycle { get; set; } = new BillingCycle();
    }
}
