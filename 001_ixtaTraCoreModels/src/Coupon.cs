/*
 * Models a discount coupon and its restrictions. The coupon holds the discount terms, while
 * product, customer and location rows each point back to it through CouponId and are told apart by
 * a short ItemId. CouponRedemption records the amount a coupon took off a given sale.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class Coupon : AccountEntity<long>
    {
        public string DiscountCode { get; set; }
        public CouponDiscountType DiscountType { get; set; }
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidUntil { get; set; }
        public decimal Value { get; set; }
        public bool IsPercentage { get; set; }
        public bool AllowOncePerCustomer { get; set; }
        public bool ApplyOncePerOrder { get; set; }
        public int MaxRedemptions { get; set; }
        public decimal MinPrice { get; set; }

        /// <summary>
        /// The three collections start as empty lists, so a new coupon can be filled with Add
        /// without a null check; their public setters still allow replacing them.
        /// </summary>
        public virtual ICollection<CouponProduct> Products { get; set; } = new List<CouponProduct>();
        public virtual ICollection<CouponCustomer> Customers { get; set; } = new List<CouponCustomer>();
        public virtual ICollection<CouponLocation> Locations { get; set; } = new List<CouponLocation>();
    }

    public class CouponProduct : IAccountEntity
    {
    	public int AccountId { get; set; }
        public long CouponId { get; set; }
        public short ItemId { get; set; }
        /// <summary>
        /// All three ids are nullable, so one row may name any mix of manufacturer, category and
        /// product, or none of them.
        /// </summary>
        public long? ManufacturerId { get; set; }
        public long? CategoryId { get; set; }
        public long? ProductId { get; set; }
        public string Tag { get; set; }
    }

    public class CouponCustomer : IAccountEntity
    {
    	public int AccountId { get; set; }
        public long CouponId { get; set; }
        public short ItemId { get; set; }
        public long? CustomerId { get; set; }
        public string Tag { get; set; }
    }

    public class CouponLocation : IAccountEntity
    {
    	public int AccountId { get; set; }
        public long CouponId { get; set; }
        public short ItemId { get; set; }
        public string CountryCode { get; set; }
        public string PostalCodes { get; set; }
    }

    public class CouponRedemption : IAccountEntity
    {
    	public int AccountId { get; set; }
        public long CouponId { get; set; }
        public long SaleId { get; set; }
        public decimal Amount { get; set; }
    }
}
