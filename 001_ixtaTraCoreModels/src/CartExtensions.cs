/*
 * Helpers over cart items that compute a content key and classify the kinds of booking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace ixtaTra.Core.Models
{
    public static class CartExtensions
    {
        /// <summary>
        /// Only ProductId and VariantId are serialized, in item order. Quantity changes keep the
        /// key, while reordering the items changes it.
        /// </summary>
        public static Guid GetHashKey(this ICart cart) => JsonConvert.SerializeObject(new { Items = cart.Items.Select(e => new { e.ProductId, e.VariantId }) }).ToMd5Hash();

        /// <summary>
        /// Counts vehicle and property bookings only; GetBookingType also flags transfer bookings.
        /// </summary>
        public static bool HasBooking(this IEnumerable<ICartItem> items) => items != null && items.Any(e => e.ProductType == ProductType.VehicleBooking || e.ProductType == ProductType.PropertyBooking);

        /// <summary>
        /// Combines flags. For example, vehicle and property items give VehicleBooking |
        /// PropertyBooking, and null items give None.
        /// </summary>
        public static BookingType GetBookingType(this IEnumerable<ICartItem> items)
        {
            var type = BookingType.None;
            if (items != null)
            {
                if (items.Any(e => e.ProductType == ProductType.VehicleBooking))
                    type = BookingType.VehicleBooking;
                if (items.Any(e => e.ProductType == ProductType.PropertyBooking))
                    type |= BookingType.PropertyBooking;
                if (items.Any(e => e.ProductType == ProductType.TransferBooking))
                    type |= BookingType.TransferBooking;
            }
            return type;
        }
    }
}
