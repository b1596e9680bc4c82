/*
 * A booking tied to a sale, adding cancellation details and the checkout method.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class Booking : BookingBase, IAccountEntity
	{
        public int AccountId { get; set; }

        public long SaleId { get; set; }
        public virtual Sale Sale { get; set; }

        public DateTime? CancelledOn { get; set; }
		public long? CancelledByUserId { get; set; }
        /// <summary>
        /// The setter is protected, so assign CancelledByUserId instead.
        /// </summary>
        public virtual User CancelledByUser { get; protected set; }
		public string CancellationReason { get; set; }
		public CheckoutMethod CheckoutMethod { get; set; }
	}
}
