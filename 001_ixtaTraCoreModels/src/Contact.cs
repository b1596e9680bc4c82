/*
 * A person or company in an account, holding identity, tax, address, phone, email, bank and
 * newsletter data. Phones and BankAccounts start as empty lists. CompositeName and PhonesGroup can
 * only be assigned inside the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class Contact : AccountEntity<long>, IAddressEntity
	{
		public Guid? PhotoId { get; set; }
		public virtual ImageFile Photo { get; set; }
		public ContactType Type { get; set; }
		public Gender? Gender { get; set; }
		public DateTime? BirthDate { get; set; }
		/// <summary>
		/// ContactCompositeName carries FullName, BillingName and PersonName, keyed by AccountId
		/// and ContactId.
		/// </summary>
		public virtual ContactCompositeName CompositeName { get; private set; }
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public string CompanyName { get; set; }
		public string CompanyNumber { get; set; }
		public string Occupation { get; set; }
		public string VatNumber { get; set; }
		public int? TaxOfficeCode { get; set; }
		public virtual TaxOffice TaxOffice { get; set; }
		public string CountryCode { get; set; }
		public virtual Country Country { get; set; }
		public string RegionCode { get; set; }
		public virtual Region Region { get; set; }
		public string City { get; set; }
		public string District { get; set; }
		public string PostalCode { get; set; }
		public string Street { get; set; }
		public virtual ICollection<ContactPhone> Phones { get; set; } = new List<ContactPhone>();
		public string Email { get; set; }
		public virtual ICollection<ContactBankAccount> BankAccounts { get; set; } = new List<ContactBankAccount>();
		public string Comments { get; set; }
		public bool AcceptNewsletter { get; set; }
		/// <summary>
		/// Holds the newsletter key, and the next field holds the time the subscription was
		/// confirmed; both are nullable.
		/// </summary>
		public Guid? NewsletterSubscriptionKey { get; set; }
		public DateTime? NewsletterSubscriptionConfirmedOn { get; set; }
		public virtual User User { get; set; }
		/// <summary>
		/// ContactPhonesGroup holds the contact's numbers as one Numbers string.
		/// </summary>
		public virtual ContactPhonesGroup PhonesGroup { get; private set; }
	}
}
