/*
 * Extends the site session config with per-request web settings: path and binding languages,
 * formats, currencies, shopping flags and redirect data. Culture is built once by GetCultureInfo
 * and cached. ApplyCulture sets currency formatting on it and makes it the current culture for the
 * thread. DisplayLanguageCode and the formats must be set before Culture is first read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ixtaTra.Core.Models
{
    public class ApplicationContext : SiteDbSessionConfig, IWebSession
	{
		public string SiteName { get; set; }
		public string BindingLanguageCode { get; set; }
		public string PathLanguageCode { get; set; }
		public string ValidPathLanguageCode { get; set; }
		private CultureInfo _cultureInfo;
		/// <summary>
		/// For example, binding null with valid path code "de" gives "/de". A binding code of "en"
		/// gives null.
		/// </summary>
		public string PathPrefix => BindingLanguageCode == null && ValidPathLanguageCode != null ? "/" + ValidPathLanguageCode : null;
		public IEnumerable<string> TranslationLangugeCodes { get; set; }
		public string DateFormat { get; set; }
		public string TimeFormat { get; set; }
		public string TimeZone { get; set; }
		public CurrencyInfo BaseCurrency { get; set; }
		public CurrencyInfo UserCurrency { get; set; }
		public bool AllowRegister { get; set; }
		public bool AllowShopping { get; set; }
		public string RedirectUrl { get; set; }
		public bool? RedirectIsPermanent { get; set; }

		public CultureInfo Culture => _cultureInfo ?? (_cultureInfo = this.GetCultureInfo());

		/// <summary>
		/// Needs BaseCurrency set whenever UserCurrency is set.
		/// </summary>
		public bool HasDifferentCurrency => UserCurrency != null && BaseCurrency.Id != UserCurrency.Id;

		public void ApplyCulture() => ApplyCulture(UserCurrency ?? BaseCurrency);

		/// <summary>
		/// Changes the cached Culture itself, so the currency settings persist on later reads of
		/// Culture.
		/// </summary>
		public void ApplyCulture(CurrencyInfo currency)
		{
			Culture.ApplyCurrency(currency);
			CultureInfo.CurrentCulture = Culture;
			CultureInfo.CurrentUICulture = Culture;
		}
	}
}
