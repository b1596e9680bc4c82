/*
 * Address fields as codes and text; IAddressEntity adds Country and Region objects alongside the
 * CountryCode and RegionCode strings.
 */
namespace ixtaTra.Core.Models
{
    public interface IAddress
    {
        string CountryCode { get; set; }

        string RegionCode { get; set; }

        string PostalCode { get; set; }

        string City { get; set; }

        string District { get; set; }

        string Street { get; set; }
    }

    public interface IAddressEntity : IAddress
    {
        Country Country { get; set; }

        Region Region { get; set; }
    }
}
