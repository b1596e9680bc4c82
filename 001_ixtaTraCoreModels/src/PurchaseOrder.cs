/*
 * Holds the order details of a purchase: payment on delivery, shipping method, scheduled and
 * actual dispatch and delivery dates, courier tracking, pickup details and cancellation data.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class PurchaseOrder : IAccountEntity
    {
        public int AccountId { get; set; }

        public long PurchaseId { get; set; }

        public virtual Purchase Purchase { get; set; }

        public bool PaymentOnDelivery { get; set; }

        public ShippingMethod ShippingMethod { get; set; }

        public DateTime? ScheduledDispatchDate { get; set; }

        public DateTime? ActualDispatchDate { get; set; }

        public DateTime? ExpectedDeliveryDate { get; set; }

        public DateTime? ActualDeliveryDate { get; set; }

        public long? CourierId { get; set; }

        public virtual Courier Courier { get; set; }

        public string CourierTrackingNumber { get; set; }

        public PickupLocation PickupLocation { get; set; }

        public string PickupPoint { get; set; }

        /// <summary>
        /// Every cancellation field is optional, and a non-null CancelledOn does not by itself
        /// require CancelledByUserId or CancellationReason.
        /// </summary>
        public DateTime? CancelledOn { get; set; }

        public long? CancelledByUserId { get; set; }

        /// <summary>
        /// Protected setter, so only this class or its subclasses assign it.
        /// </summary>
        public virtual User CancelledByUser { get; protected set; }

        public string CancellationReason { get; set; }
    }
}
