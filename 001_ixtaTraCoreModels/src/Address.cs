/*
 * Holds postal address values and helpers over the IAddress family. GetAddressHash hashes a
 * trimmed copy so addresses can be compared, and the description helpers comma-join entity or view
 * data. SetAddress copies field by field and also carries the shipping fields when both sides are
 * shipping addresses. GetCountryPostalCode builds a country and postal-code pair, or null when the
 * address or its CountryCode is missing.
 */
using System;
using Newtonsoft.Json;

namespace ixtaTra.Core.Models
{
    public class Address : IAddress
    {
        public string CountryCode { get; set; }

        public string RegionCode { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public string Street { get; set; }
    }

    public class CountryPostalCode
    {
        /// <summary>
        /// The backing fields let the getters report an empty string where null was stored.
        /// </summary>
        string _countryCode;
        public string CountryCode { get => _countryCode ?? string.Empty; set => _countryCode = value; }

        string _postalCode;
        public string PostalCode { get => _postalCode ?? string.Empty; set => _postalCode = value; }
    }

    public static class AddressExtensions
    {
        public static Guid GetAddressHash(this IAddress address)
        {
            // Copies only the six address fields and trims all but the two codes, so " Athens" and
            // "Athens" hash alike and shipping names never change the result; a null address
            // throws here.
            var normalized = new Address() { CountryCode = address.CountryCode, RegionCode = address.RegionCode, City = address.City?.Trim(), District = address.District?.Trim(), PostalCode = address.PostalCode?.Trim(), Street = address.Street?.Trim()};            
            return JsonConvert.SerializeObject(normalized).ToMd5Hash();
        }

        public static string GetAddressDescription(this IAddressEntity address)
        {
            return new[] { address.Street, address.PostalCode, address.District, address.City, address.Region?.Name, address.Country?.Name }.JoinNonEmpty(", ");
        }


        public static string GetAddressDescription(this AddressView address)
        {
            return new[] { address.Street, address.PostalCode, address.District, address.City, address.RegionName, address.CountryName }.JoinNonEmpty(", ");
        }

        public static void SetAddress(this IAddress target, IAddress source)
        {
            // A null source clears all six fields to null, while the shipping fields below stay
            // untouched because null fails the type test.
            target.CountryCode = source?.CountryCode;
            target.RegionCode = source?.RegionCode;
            target.City = source?.City;
            target.District = source?.District;
            target.PostalCode = source?.PostalCode;
            target.Street = source?.Street;

            if (source is IShippingAddress s && target is IShippingAddress t)
            {
                t.FirstName = s.FirstName;
                t.LastName = s.LastName;
                t.DoorEntryName = s.DoorEntryName;
                t.FloorNumber = s.FloorNumber;
            }
        }

        public static CountryPostalCode GetCountryPostalCode(this IAddress address)
        {
            if (address == null) return null;
            // CountryCode must pass HasValue, or the result is null even when a PostalCode is
            // present.
            if (!address.CountryCode.HasValue()) return null;
            return new CountryPostalCode() { CountryCode = address.CountryCode, PostalCode = address.PostalCode };
        }
    }
}
