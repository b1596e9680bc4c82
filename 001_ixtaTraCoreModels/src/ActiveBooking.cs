/*
 * A booked quantity of a product, with an optional variant, held for one customer between From and
 * Until.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class ActiveBooking
    {
        public long ProductId { get; set; }
        public long? VariantId { get; set; }
        public decimal Quantity { get; set; }
        public DateTime From { get; set; }
        public DateTime Until { get; set; }
        public long CustomerId { get; set; }
    }
}
