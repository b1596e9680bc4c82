/*
 * Booking details carried on a cart, plus the product types that count as bookings.
 */
namespace ixtaTra.Core.Models
{
    public class BookingInfo : BookingBase
    {
        public static readonly ProductType[] BookingTypes = { ProductType.VehicleBooking, ProductType.PropertyBooking, ProductType.BookableService };
    }
}
