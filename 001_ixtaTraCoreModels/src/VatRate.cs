/*
 * VAT rates with per-location overrides; GetVatRateFor picks the value that applies to a location.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixtaTra.Core.Models
{
    public class VatRate : AccountEntity<long>
    {
        public string Description { get; set; }

        public decimal Value { get; set; }

        public short? CountryVatRateId { get; set; }

        public virtual ICollection<VatRateLocation> Locations { get; set; } = new List<VatRateLocation>();
    }

    public class VatRateLocation : IAccountEntity
    {
        public int AccountId { get; set; }

        public long VatRateId { get; set; }

        public string CountryCode { get; set; }

        public string PostalCode { get; set; }

        public decimal Value { get; set; }
    }

    public class VatConfig
    {
        public CountryPostalCode Location { get; set; }

        public bool IsVatExcempt { get; set; }
    }

    public static class VatRateExtensions
    {
        /// <summary>
        /// Lookup order: a null rate or an exempt config gives 0, then an exact country and postal
        /// code match, then the country's "*" entry, then the rate's own Value. vatConfig and its
        /// Location must not be null. With Value 24 and one GR "*" location at 17, GR 10431 gets 17
        /// and DE gets 24.
        /// </summary>
        public static decimal GetVatRateFor(this VatRate vatRate, VatConfig vatConfig)
        {
            if (vatRate == null || vatConfig.IsVatExcempt)
            {
                return decimal.Zero;
            }

            // Matching uses ordinal ==, so codes must agree in case, and the first matching
            // location wins if several match.
            var forCountryAndPostalCode = vatRate.Locations.Where(e => e.CountryCode == vatConfig.Location.CountryCode && e.PostalCode == vatConfig.Location.PostalCode).FirstOrDefault();

            if (forCountryAndPostalCode is null)
            {
                forCountryAndPostalCode = vatRate.Locations.Where(e => e.CountryCode == vatConfig.Location.CountryCode && e.PostalCode == "*").FirstOrDefault();
            }

            return forCountryAndPostalCode?.Value ?? vatRate.Value;
        }
    }
}
