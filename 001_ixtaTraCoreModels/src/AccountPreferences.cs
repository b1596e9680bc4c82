/*
 * An account's language, currency, time, name-order, unit, rounding and theme choices. Each code
 * field is paired with an optional navigation object, and the length and weight units and the
 * theme have defaults.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class AccountPreferences
	{
		public string PlatformLanguageCode { get; set; }
		public virtual PlatformLanguage PlatformLanguage { get; set; }
		/// <summary>
		/// Account.TranslationLanguages compares this code with InputLanguage.Id to leave the
		/// primary language out of the translation list.
		/// </summary>
		public string PrimaryInputLanguageCode { get; set; }
		public virtual InputLanguage PrimaryInputLanguage { get; set; }
		/// <summary>
		/// Copied into the session config and later passed to CultureInfo.GetCultureInfo, so it
		/// must be a culture name that .NET accepts.
		/// </summary>
		public string DisplayLanguageCode { get; set; }
		public virtual InputLanguage DisplayLanguage { get; set; }
		public string CurrencyCode { get; set; }
        public virtual Currency Currency { get; set; }
		public string TimeZone { get; set; }
		public string DateFormat { get; set; }
		public string TimeFormat { get; set; }
		public NameOrder NameOrder { get; set; }
		public LengthUnit LengthUnit { get; set; } = LengthUnit.Centimeters;
		public WeightUnit WeightUnit { get; set; } = WeightUnit.Grams;
		public RoundingPolicy? RoundingPolicy { get; set; }
		public BootstrapTheme ThemeId { get; set; } = BootstrapTheme.Cerulean;
		public DateTime? UpdatedOn { get; set; }
	}
}
