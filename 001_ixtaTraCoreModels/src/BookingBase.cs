/*
 * Shared booking fields: an optional period, pickup and return points, and a day count.
 */
using System;
using ixtaTra.Core;

namespace ixtaTra.Core.Models
{
    public abstract class BookingBase : IBookingPeriod
	{
		public DateTime? From { get; set; }
		public DateTime? Until { get; set; }
        public long? PickupLocationId { get; set; }
		public virtual ServicePoint PickupLocation { get; set; }
		public long? ReturnLocationId { get; set; }
		public virtual ServicePoint ReturnLocation { get; set; }
		/// <summary>
		/// A stored value; GetTotalDays derives the count from From and Until.
		/// </summary>
		public short TotalDays { get; set; } = 1;
    }
}
