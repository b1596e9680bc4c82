/*
 * How an order reaches the buyer; zero means no shipping.
 */
namespace ixtaTra.Core.Models
{
    public enum ShippingMethod : byte
    {
        NoShipping = 0,
        PickupFromStore = 1,
        Courier = 2,
        Driver = 3
    }
}
