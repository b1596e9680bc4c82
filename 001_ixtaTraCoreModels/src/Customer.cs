/*
 * Models a customer as a ContactEntity plus sales stage, lead source, seller, VAT exemption and a
 * default shipping address. Shipping addresses are numbered per customer by a short AddressId and
 * own phones numbered by PhoneId, each row repeating CustomerId and AddressId. The totals classes
 * carry aggregated figures per customer for sales, orders, sale items, cancelled order items and
 * payments. GetVatConfig turns a customer into the VatConfig that subscription renewals pass to
 * the VAT rate lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class Customer : ContactEntity
    {
        public CustomerStage Stage { get; set; }
        public long? LeadChannelId { get; set; }
        public virtual LeadChannel LeadChannel { get; set; }
        public string LeadDetails { get; set; }
        /// <summary>
        /// Same short type as CustomerShippingAddress.AddressId, which it names among this
        /// customer's addresses; it is nullable, so a customer may have no default.
        /// </summary>
        public short? DefaultShippingAddressId { get; set; }
        public virtual CustomerShippingAddress DefaultShippingAddress { get; set; }
        public bool IsVatExcempt { get; set; }
        public virtual CustomerSalesTotals SalesTotals { get; set; }
        public virtual CustomerSalesOrdersTotals OrdersTotals { get; set; }
        public virtual CustomerSaleItemsTotals SaleItemsTotals { get; set; }
        public virtual CustomerSalesOrderItemsTotals OrderItemsTotals { get; set; }
        public virtual CustomerPaymentsTotals PaymentsTotals { get; set; }
        public long? SellerId { get; set; }
        public virtual Seller Seller { get; set; }

        public virtual ICollection<CustomerShippingAddress> ShippingAddresses { get; set; } = new List<CustomerShippingAddress>();
    }

    public class CustomerShippingAddress : IAccountEntity, IAddressEntity, IShippingAddress
    {
        public int AccountId { get; set; }
        public long CustomerId { get; set; }
        public short AddressId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public virtual Country Country { get; set; }
        public string RegionCode { get; set; }
        public virtual Region Region { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string PostalCode { get; set; }
        public string Street { get; set; }
        public string DoorEntryName { get; set; }
        public short? FloorNumber { get; set; }

        /// <summary>
        /// Explicit IShippingAddress view of Phones: the getter returns the same collection, and
        /// the setter casts the value back, so it requires an
        /// ICollection&lt;CustomerShippingAddressPhone&gt;; any other sequence throws
        /// InvalidCastException, while null is stored as null.
        /// </summary>
        IEnumerable<IPhoneNumber> IShippingAddress.Phones
        {
            get => Phones; set => Phones = (ICollection<CustomerShippingAddressPhone>)value;
        }

        public virtual ICollection<CustomerShippingAddressPhone> Phones { get; set; } = new List<CustomerShippingAddressPhone>();

        /// <summary>
        /// Defaults to the UTC time at which the object is constructed; a value assigned later
        /// replaces it.
        /// </summary>
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
    }

    public class CustomerShippingAddressPhone : IAccountEntity, IPhoneNumber
    {
        public int AccountId { get; set; }
        public long CustomerId { get; set; }
        public short AddressId { get; set; }
        public short PhoneId { get; set; }
        public PhoneType? Type { get; set; }
        public string Number { get; set; }
        public string Description { get; set; }
    }

    public static class CustomerExtensions
    {
        /// <summary>
        /// Null-tolerant: a null customer gives IsVatExcempt false, and a null customer, a null
        /// Contact or a null postal code result gives a new CountryPostalCode, so Location is never
        /// null.
        /// </summary>
        public static VatConfig GetVatConfig(this Customer customer)
        {
            return new VatConfig
            {
                IsVatExcempt = customer?.IsVatExcempt ?? false,
                Location = customer?.Contact?.GetCountryPostalCode() ?? new CountryPostalCode()
            };
        }
    }

    public class CustomerSalesTotals
    {
        public int AccountId { get; set; }
        public long CustomerId { get; set; }
        public long TotalSales { get; set; }
    }

    public class CustomerSalesOrdersTotals
    {
        public int AccountId { get; set; }
        public long CustomerId { get; set; }
        public long TotalOrders { get; set; }
        /// <summary>
        /// TotalCancelled is a nullable int while TotalOrders is a long, so code reading it must
        /// handle null.
        /// </summary>
        public int? TotalCancelled { get; set; }
    }

    public class CustomerSaleItemsTotals
    {
        public int AccountId { get; set; }
        public long CustomerId { get; set; }
        public decimal TotalQuantity { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal TotalNetPrice { get; set; }
        public decimal TotalVatAmount { get; set; }
        public decimal TotalGrossPrice { get; set; }
    }

    public class CustomerSalesOrderItemsTotals
    {
        public int AccountId { get; set; }
        public long CustomerId { get; set; }
        public decimal? CancelledTotalQuantity { get; set; }
        public decimal? CancelledTotalPrice { get; set; }
        public decimal? CancelledTotalDiscount { get; set; }
        public decimal? CancelledTotalNetPrice { get; set; }
        public decimal? CancelledTotalVatAmount { get; set; }
        public decimal? CancelledTotalGrossPrice { get; set; }
    }

    /// <summary>
    /// Only this totals class implements IAccountEntity; all of its amounts are nullable.
    /// </summary>
    public class CustomerPaymentsTotals : IAccountEntity
    {
        public int AccountId { get; set; }
        public long CustomerId { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? CashAmount { get; set; }
        public decimal? BankTransferAmount { get; set; }
        public decimal? CreditCardAmount { get; set; }
        public decimal? OnlineAmount { get; set; }
    }

    /// <summary>
    /// Declares only a public parameterless constructor on top of EntityKey.
    /// </summary>
    public class CustomerKey : EntityKey
    {
        public CustomerKey()
        {
        }
    }
}
