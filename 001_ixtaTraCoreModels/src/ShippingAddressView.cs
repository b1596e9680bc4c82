/*
 * An address view with recipient names, door entry, floor and a phone list, exposed as
 * IShippingAddress.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class ShippingAddressView : AddressView, IShippingAddress
    {
        public short AddressId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string DoorEntryName { get; set; }

        public short? FloorNumber { get; set; }

        public IEnumerable<ContactPhoneView> Phones { get; set; }

        /// <summary>
        /// Assigning through the interface needs an object that really is an
        /// IEnumerable&lt;ContactPhoneView&gt;, or the cast throws; null passes through.
        /// </summary>
        IEnumerable<IPhoneNumber> IShippingAddress.Phones { get => Phones; set => Phones = (IEnumerable<ContactPhoneView>) value; }
    }
}
