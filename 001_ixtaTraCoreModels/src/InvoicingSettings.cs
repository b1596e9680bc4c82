/*
 * Invoice options: printing order preferences, invoice language and logo. InvoiceLanguage has a
 * protected setter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class InvoicingSettings
	{
		public bool PrintOrderPreferencesOnInvoice { get; set; }
		public string InvoiceLanguageCode { get; set; }
		public virtual PlatformLanguage InvoiceLanguage { get; protected set; }
		public Guid? InvoiceLogoId { get; set; }
		public virtual ImageFile InvoiceLogo { get; set; }
	}
}
