namespace ixtaTra.Core.Models
{
    public enum PickupLocation : byte
    {
        PickupAtStore = 1,       //Pickup at store
        PickupAtDoorstep = 2,    //Pickup at doorstep (by courier)
        PickupAtAccessPoint = 3 //Pickup at pickup point
    }
}
