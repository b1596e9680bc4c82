/*
 * Holds the order and delivery details of a sale: status, shipping method and dispatch and
 * delivery dates. It also holds a delivery address that implements IAddress, the recipient with
 * phone numbers, courier or pickup choices, cancellation data and the downpayment required.
 * HasAddress reports whether any part of that address is filled in.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class SalesOrder : IAccountEntity, IAddress
    {
        public int AccountId { get; set; }

        public long SaleId { get; set; }
        public virtual Sale Sale { get; set; }

        public SalesOrderStatus Status { get; set; }

        public bool PaymentOnDelivery { get; set; }

        public ShippingMethod ShippingMethod { get; set; }

        public DateTime? ScheduledDispatchDate { get; set; }

        public DateTime? ActualDispatchDate { get; set; }

        public DateTime? ExpectedDeliveryDate { get; set; }

        public DateTime? ActualDeliveryDate { get; set; }

        public TimeSpan? DeliveryTimeFrom { get; set; }

        public TimeSpan? DeliveryTimeUntil { get; set; }

        public string DeliveryInstructions { get; set; }

        /// <summary>
        /// New orders start out using the billing address as the shipping address.
        /// </summary>
        public bool UseBillingAddressAsShippingAddress { get; set; } = true;

        public string CountryCode { get; set; }
        public virtual Country Country { get; set; }

        public string RegionCode { get; set; }
        public virtual Region Region { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public string PostalCode { get; set; }

        public string Street { get; set; }

        /// <summary>
        /// True when any address part is present: a country or region code, a loaded Country or
        /// Region object, city, district, postal code or street. A loaded Country object alone
        /// counts even if CountryCode is empty. Recipient names and phones are not checked.
        /// </summary>
        public bool HasAddress()
        {
            return 
                this.CountryCode.HasValue()
                || this.Country != null
                || this.CountryCode.HasValue()
                || this.Region != null
                || this.RegionCode.HasValue()
                || this.RegionCode.HasValue()
                || this.City.HasValue()
                || this.District.HasValue()
                || this.PostalCode.HasValue()
                || this.Street.HasValue();
        }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string DoorEntryName { get; set; }

        public short? FloorNumber { get; set; }

        public long? VehicleId { get; set; }

        public string VehicleNumber { get; set; }

        public virtual Vehicle Vehicle { get; set; }

        public long? DriverId { get; set; }
        public virtual Driver Driver { get; set; }

        public virtual ICollection<SalesOrderPhone> Phones { get; set; }
            = new List<SalesOrderPhone>();

        public long? CourierId { get; set; }
        public virtual Courier Courier { get; set; }

        public long? CourierServiceId { get; set; }
        public virtual CourierService CourierService { get; set; }

        public string CourierTrackingNumber { get; set; }

        public PickupLocation PickupLocation { get; set; }

        public string PickupPoint { get; set; }

        public long? PickupStoreId { get; set; }
        public virtual Store PickupStore { get; set; }

        public DateTime? CancelledOn { get; set; }

        public long? CancelledByUserId { get; set; }
        /// <summary>
        /// The setter is protected, so only this class or a subclass can assign the cancelling
        /// user; outside code sets CancelledByUserId.
        /// </summary>
        public virtual User CancelledByUser { get; protected set; }

        public string CancellationReason { get; set; }

        public CheckoutMethod CheckoutMethod { get; set; }

        public decimal DownpaymentRequired { get; set; }
    }

    public class SalesOrderPhone : IAccountEntity, IPhoneNumber
    {
        public int AccountId { get; set; }

        public long OrderId { get; set; }

        public short PhoneId { get; set; }

        public PhoneType? Type { get; set; }

        public string Number { get; set; }

        public string Description { get; set; }
    }
}
