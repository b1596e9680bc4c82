/*
 * Describes a store with its address, contact email, phone numbers and inventory locations; each
 * phone carries its store id, a short id and an optional type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class Store : AccountEntity<long>, IAddressEntity
    {
        public string Name { get; set; }

        public string CountryCode { get; set; }

        public virtual Country Country { get; set; }

        public string RegionCode { get; set; }

        public virtual Region Region { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public string PostalCode { get; set; }

        public string Street { get; set; }
        /// <summary>
        /// DataType only marks the field as an email for display and editors; it does not reject
        /// malformed addresses on its own.
        /// </summary>
        [DataType(DataType.EmailAddress)]
        public string Email { get; set; }

        public virtual ICollection<StorePhone> Phones { get; set; } = new List<StorePhone>();

        public virtual ICollection<InventoryLocation> InventoryLocations { get; set; } = new List<InventoryLocation>();
    }

    public class StorePhone : IPhoneNumber
    {
        public int AccountId { get; set; }

        public long StoreId { get; set; }

        public short PhoneId { get; set; }

        /// <summary>
        /// Nullable, so a phone may have no type.
        /// </summary>
        public PhoneType? Type { get; set; }

        public string Number { get; set; }

        public string Description { get; set; }
    }
}
