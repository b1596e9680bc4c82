/*
 * An account record that links its settings objects, its reseller account and site, its
 * subscription and its owned collections. Preferences, Mailing, Invoicing, Billing, Security and
 * Limits start as new objects, so a new account can be filled in without null checks. Totals and
 * several collections start null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixtaTra.Core.Models
{
    public class Account : IEntity<int>
	{
		public int Id { get; set; }
		/// <summary>
		/// Each new instance gets a fresh random key at construction, unless a loaded value
		/// replaces it.
		/// </summary>
		public Guid PublicKey { get; set; } = Guid.NewGuid();
		public string Name { get; set; }
		public Guid? LogoId { get; set; }
		public virtual ImageFile Logo { get; set; }
		public bool IsResellerAccount { get; set; }
		public int? ResellerAccountId { get; set; }
		public virtual Account ResellerAccount { get; set; }
		public long? ResellerSiteId { get; set; }
		public virtual Site ResellerSite { get; set; }
		public long? SubscriptionId { get; set; }
		public virtual CustomerSubscription Subscription { get; set; }
		public virtual ICollection<Domain> Domains { get; set; } = new List<Domain>();
		public virtual ICollection<Site> Sites { get; set; } = new List<Site>();
		/// <summary>
		/// Manufacturers, ProductsCategories, Products, Plugins and SalesInvoices have no
		/// initializer, so they stay null until something assigns them.
		/// </summary>
		public virtual ICollection<Manufacturer> Manufacturers { get; set; }
		public virtual ICollection<Store> Stores { get; set; } = new List<Store>();
		public virtual ICollection<ProductsCategory> ProductsCategories { get; set; }
		public virtual ICollection<Product> Products { get; set; }
		public virtual ICollection<Plugin> Plugins { get; set; }
		public virtual ICollection<VatRate> VatRates { get; set; } = new List<VatRate>();
		public virtual ICollection<SalesInvoice> SalesInvoices { get; set; }
		public virtual ICollection<User> Users { get; set; } = new List<User>();
		/// <summary>
		/// Recomputed on each enumeration: it drops the input language whose Id equals the primary
		/// code. For example, en, de and fr with primary en yield de and fr. It throws if
		/// Preferences is null.
		/// </summary>
		public IEnumerable<InputLanguage> TranslationLanguages => InputLanguages.Where(e => e.Id != Preferences.PrimaryInputLanguageCode);
		public virtual ICollection<InputLanguage> InputLanguages { get; set; } = new List<InputLanguage>();
		/// <summary>
		/// Stamped in UTC when the object is constructed.
		/// </summary>
		public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
		public long? CreatedByUserId { get; set; }
		public virtual User CreatedByUser { get; set; }
		public bool ReviewedGeneralSettings { get; set; }
		public virtual AccountPreferences Preferences { get; set; } = new AccountPreferences();
		public virtual MailingSettings Mailing { get; set; } = new MailingSettings();
		public virtual InvoicingSettings Invoicing { get; set; } = new InvoicingSettings();
		public virtual BillingSettings Billing { get; set; } = new BillingSettings();
		public virtual SecuritySettings Security { get; set; } = new SecuritySettings();
		public virtual AccountLimits Limits { get; set; } = new AccountLimits();
		public virtual AccountTotals Totals { get; set; }
    }
}
