/*
 * Reference geography: continents with their countries, and countries with regions, tax offices,
 * VAT rates and invoice types. Postal-code VAT values sit under each country rate, and currencies
 * carry exchange rates. Languages are included, as are cached VIES checks of VAT numbers, which
 * HasExpired marks stale after thirty days. Language exposes its code and native name through
 * ILanguage with a fixed priority of zero.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class Continent : IEntity<string>
    {
        #region Properties

        public string Id { get; set; }

        public string Name { get; set; }

        public byte DisplayIndex { get; set; }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Protected setters on navigation collections leave them null until loaded, since
        /// Continent and Country do not initialize them.
        /// </summary>
        public virtual ICollection<Country> Countries { get; protected set; }

        #endregion
    }

    public class Country : IEntity<string>
    {
        #region Properties

        public string Id { get; set; }

        public string Name { get; set; }

        public string ContinentId { get; set; }

        /// <summary>
        /// LanguageCode and IsEuMember have protected setters, so only loaded data or a subclass
        /// sets them.
        /// </summary>
        public string LanguageCode { get; protected set; }

        public bool IsEuMember { get; protected set; }

        #endregion

        #region Navigation Properties

        public virtual Continent Continent { get; protected set; }

        public virtual ICollection<Region> Regions { get; protected set; }

        public virtual ICollection<TaxOffice> TaxOffices { get; protected set; }

        public virtual ICollection<CountryVatRate> VatRates { get; protected set; }


        public virtual ICollection<CountryInvoiceType> InvoiceTypes { get; protected set; }

        #endregion
    }

    /// <summary>
    /// A rate is identified by CountryCode and RateId; each LocationVatRate repeats that pair with
    /// a PostalCode and its own Value.
    /// </summary>
    public class CountryVatRate
    {
        public string CountryCode { get; set; }

        public short RateId { get; set; }

        public decimal Value { get; set; }

        public string Description { get; set; }

        public virtual ICollection<LocationVatRate> Locations { get; set; }
    }

    public class LocationVatRate
    {
        public string CountryCode { get; set; }

        public short RateId { get; set; }

        public string PostalCode { get; set; }

        public decimal Value { get; set; }
    }

    /// <summary>
    /// CurrencyInfo is the light id, symbol and decimals trio that Currency extends with name,
    /// number and display order.
    /// </summary>
    public class CurrencyInfo
    {
        public string Id { get; set; }

        // currency symbol e.g. €
        public string Symbol { get; set; }

        public byte Decimals { get; set; }
    }

    public class Currency : CurrencyInfo, IEntity<string>
    {
        #region Properties

        public string Name { get; set; }

        public string Number { get; set; }

        public byte DisplayIndex { get; set; }

        #endregion

        #region Navigation Properties

        public virtual ICollection<ExchangeRate> ExchangeRates { get; set; }

        #endregion
    }

    public class Language : ILanguage
    {
        public string Id { get; private set; }


        public string NativeName { get; private set; }

        // Navigation properties
        public virtual ICollection<LanguageTranslation> Translations { get; private set; }


        #region ILanguage

        /// <summary>
        /// ILanguage sees Id as Code and NativeName as Name, and every Language reports Priority 0,
        /// unlike PlatformLanguage, which stores one.
        /// </summary>
        int ILanguage.Priority => 0;

        string ILanguage.Code => Id;

        string ILanguage.Name => NativeName;
        #endregion
    }

    public class LanguageTranslation
    {
        public string LanguageId { get; private set; }


        public string LanguageCode { get; private set; }

        public string Name { get; private set; }
    }

    public class PlatformLanguage : IEntity<string>
    {
        #region Properties

        public string Id { get; set; }

        public string NativeName { get; set; }


        // Navigation properties
        public virtual ICollection<LanguageTranslation> Translations { get; private set; }


        public short Priority { get; set; }

        #endregion
    }

    public class Region
    {
        #region Properties

        public string CountryCode { get; set; }

        /// <summary>
        /// RegionCode is paired with CountryCode; ParentCode points at a parent region, and IsGroup
        /// flags grouping rows.
        /// </summary>
        public string RegionCode { get; set; }

        public string Name { get; set; }

        public string LocalName { get; set; }

        public string ParentCode { get; set; }

        public bool IsGroup { get; set; }

        #endregion

        #region Navigation Properties


        public virtual Country Country { get; private set; }

        public virtual Region Parent { get; private set; }

        #endregion
    }

    public class TaxOffice
    {
        #region Properties

        public string CountryCode { get; set; }

        /// <summary>
        /// Tax office codes are integers scoped to a country.
        /// </summary>
        public int TaxOfficeCode { get; set; }

        public string Name { get; set; }

        #endregion

        #region Navigation Properties


        public virtual Country Country { get; private set; }

        #endregion
    }

    /// <summary>
    /// Stores VAT numbers and its VIES response results
    /// </summary>
    public class VatNumberCheck
    {
        #region Constructors

        public VatNumberCheck()
        {
        }
        #endregion

        public string CountryCode { get; set; }

        public virtual Country Country { get; set; }

        /// <summary>
        /// IsViesValid, ViesName and ViesAddress hold what the check returned for this CountryCode
        /// and VatNumber.
        /// </summary>
        public string VatNumber { get; set; }

        public bool IsViesValid { get; set; }

        public string ViesName { get; set; }

        public string ViesAddress { get; set; }

        // date of first insert
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;

        // last update date
        public DateTime? UpdatedOn { get; set; }

        public bool HasExpired()
        {
            // Measures from UpdatedOn when set, else from CreatedOn. A row created 31 days ago and
            // never updated gives TotalDays of about 31, above 30, so the result is true; exactly
            // 30 days is not expired.
            return (DateTime.UtcNow - (UpdatedOn ?? CreatedOn)).TotalDays > 30;
        }
    }
}
