/*
 * Wishlist entries: WishlistItem holds just a product and a time, while the two account-scoped
 * classes tie a product on a site either to a signed-in user or to an anonymous session Guid.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class WishlistItem
    {
        public long ProductId { get; set; }

        public DateTime CreatedOn { get; set; }
    }

    public class UserWishlistItem : IAccountEntity
    {
        public int AccountId { get; set; }

        public long SiteId { get; set; }

        public long UserId { get; set; }

        public long ProductId { get; set; }

        public virtual Product Product { get; set; }

        /// <summary>
        /// Stamped with the UTC time at construction unless it is overwritten.
        /// </summary>
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
    }

    public class SessionWishlistItem : IAccountEntity
    {
        public int AccountId { get; set; }

        public long SiteId { get; set; }

        public Guid SessionId { get; set; }

        public long ProductId { get; set; }

        public virtual Product Product { get; set; }

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
    }
}
