using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum ServiceAvailability : byte
    {
        [Description("text-success")]
        Available = 0,
        [Description("text-warning")]
        ComingSoon = 2,             //New service not yet accessible
        [Description("text-danger")]
        TemporarilyUnavailable = 3, //Not yet been sold
        [Description("text-danger")]
        SoldOut = 4,                //All slots taken - no more available - no waiting list
        [Description("text-danger")]
        Discontinued = 5            //No longer in production and/or sale
    }
}
