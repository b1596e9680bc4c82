/*
 * Makes a writable culture for the display language with the context's date and time patterns and
 * fixed currency patterns. It also sets the currency symbol and decimals on a culture.
 */
using System;
using System.Globalization;
using ixtaTra.Core.Models;

namespace ixtaTra.Core.Models
{
    public static class ApplicationContextExtensions
	{
		public static CultureInfo GetCultureInfo(this ApplicationContext applicationContext)
		{
			// Cultures from GetCultureInfo are read-only, so the clone is what allows the patterns
			// to be changed. An unknown code throws CultureNotFoundException.
			var culture = (CultureInfo)CultureInfo.GetCultureInfo(applicationContext.DisplayLanguageCode).Clone();

			if (applicationContext.DateFormat.HasValue()) culture.DateTimeFormat.ShortDatePattern = applicationContext.DateFormat;
			if (applicationContext.TimeFormat.HasValue()) culture.DateTimeFormat.ShortTimePattern = applicationContext.TimeFormat;
			// Converts to a 24-hour clock when the culture has no AM or PM designator. For
			// example, "h:mm tt" becomes "H:mm". This also rewrites a custom TimeFormat.
			if (culture.DateTimeFormat.AMDesignator == "" || culture.DateTimeFormat.PMDesignator == "") culture.DateTimeFormat.ShortTimePattern = culture.DateTimeFormat.ShortTimePattern.Replace("h", "H").Replace("t", "").Trim();
			
			//CurrencyPositivePattern definition
			//0: $[n]
			//1: [n]$
			//2: $ [n]
			//3: [n] $

			//CurrencyNegativePattern definition
			//0: ($[n])
			//1: -$[n]
			//2: $-[n]
			//3: $[n]-
			//4: (#$)
			//5: -#$
			//6: #-$
			//7: #$-
			//8: -# $
			//9: -$ #
			//10: # $-
			//11: $ #-
			//12: $ -#
			//13: #- $
			//14: ($ #)
			//15: (# $)
			culture.NumberFormat.CurrencyPositivePattern = 2;
			// These override the culture's own patterns for every display language.
			culture.NumberFormat.CurrencyNegativePattern = 8;
			return culture;
		}

		public static void ApplyCurrency(this CultureInfo culture, CurrencyInfo currency)
		{
			if (culture == null) throw new ArgumentNullException(nameof(culture));
			if (currency == null) throw new ArgumentNullException(nameof(currency));
			// A null Symbol shows no symbol. With Decimals 2, 12.5 is formatted with two fraction
			// digits.
			culture.NumberFormat.CurrencySymbol = currency.Symbol ?? string.Empty;
			culture.NumberFormat.CurrencyDecimalDigits = currency.Decimals;
		}
	}
}
