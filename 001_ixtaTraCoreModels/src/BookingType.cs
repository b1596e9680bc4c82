/*
 * Bit flags for booking kinds; VehicleBooking | PropertyBooking gives 3, and None is 0.
 */
using System;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum BookingType : int
    {
        None = 0,
        VehicleBooking = 1,
        PropertyBooking = 2,
        TransferBooking = 4
    }
}
