/*
 * A site's shopping cart with its items, shipping destination, courier, checkout data and booking
 * details.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixtaTra.Core.Models
{
    public class Cart : IAccountEntity, IEntity<long>, ICart
    {
        public long Id { get; set; }
        public int AccountId { get; set; }
        public long SiteId { get; set; }
        public virtual ICollection<CartItem> Items { get; set; } = new List<CartItem>();
        /// <summary>
        /// Exposes the same collection to ICart as ICartItem values.
        /// </summary>
        IEnumerable<ICartItem> ICart.Items => Items;
        /// <summary>
        /// Each item's Product must be set, or this throws NullReferenceException.
        /// </summary>
        public bool HasShipping => Items.Any(e => e.Product.Type == ProductType.Merchandise);

        public PickupLocation PickupLocation { get; set; }
        public string CountryCode { get; set; }
        public virtual Country Country { get; set; }
        public string PostalCode { get; set; }
        public long? CourierServiceId { get; set; }
        public virtual CourierService CourierService { get; set; }
        public string CheckoutData { get; set; }

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
        /// <summary>
        /// Starts with an empty period, so TotalDays is 1.
        /// </summary>
        public virtual BookingInfo Booking { get; set; } = new BookingInfo();
    }
}
