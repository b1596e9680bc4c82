/*
 * Extends the address with recipient name, door entry name, optional floor number and phone
 * numbers.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public interface IShippingAddress : IAddress
    {
        string FirstName { get; set; }

        string LastName { get; set; }

        string DoorEntryName { get; set; }

        short? FloorNumber { get; set; }

        IEnumerable<IPhoneNumber> Phones { get; set; }
    }
}
