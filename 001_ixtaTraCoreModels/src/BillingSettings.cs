/*
 * An account's billing identity and address, with tax details, contact numbers and the
 * VAT-exemption flag.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class BillingSettings : IPersonName, IAddress
	{
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string MiddleName { get; set; }
		public string CompanyName { get; set; }
		public string CompanyNumber { get; set; }
		public string Occupation { get; set; }
		public string VatNumber { get; set; }
		public string CountryCode { get; set; }
		public virtual Country Country { get; set; }
		public string RegionCode { get; set; }
		public virtual Region Region { get; set; }
		public string City { get; set; }
		public string District { get; set; }
		public string Street { get; set; }
		public string PostalCode { get; set; }
		public string PhoneNumber { get; set; }
		public string FaxNumber { get; set; }
		public string EmailAddress { get; set; }
		public int? TaxOfficeCode { get; set; }
		public virtual TaxOffice TaxOffice { get; set; }
		/// <summary>
		/// GetVatConfig copies this flag into VatConfig.
		/// </summary>
		public bool IsVatExcempt { get; set; }
	}
}
