/*
 * Billing party details kept on an invoice. They cover a name and occupation, company, VAT and tax
 * office identifiers, and an address holding both codes and names for country and region. Contact
 * details close the list: phone, fax, e-mail and a responsible person.
 */
namespace ixtaTra.Core.Models
{
    public class InvoiceBillingInfo
    {
        public string Name { get; set; }
        public string Occupation { get; set; }
        public string CompanyNumber { get; set; }
        public string VatNumber { get; set; }
        public string TaxOfficeName { get; set; }

        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public string RegionCode { get; set; }
        public string RegionName { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }

        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string ResponsiblePerson { get; set; }
    }
}
