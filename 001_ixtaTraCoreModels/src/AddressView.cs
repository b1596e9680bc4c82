/*
 * Holds the parts of an address as settable strings behind IAddress. No member checks, derives or
 * links another, so a code and its name can disagree.
 */
namespace ixtaTra.Core.Models
{
    public class AddressView : IAddress
    {
        public string CountryCode { get; set; }

        public string CountryName { get; set; }

        public string RegionCode { get; set; }

        public string RegionName { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public string Street { get; set; }
    }
}
