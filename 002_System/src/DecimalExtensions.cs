/*
 * Decimal arithmetic for money and tax: rounding with midpoints away from zero, adding, removing
 * or swapping a tax rate given as a fraction, percentage formatting, spelling an amount in words
 * through the long ToWords in IntegerExtensions, and summing decimal arrays by position.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace System
{
    public static class DecimalExtensions
    {
        public static bool HasDecimals(this decimal number)
        {
            return number != Math.Truncate(number);
        }

        public static string ToPercentage(this decimal value, int precision)
        {
            var percentageFormat = "#,##0";
            if (precision > 0)
                percentageFormat += "." + "0".Repeat(precision);
            // The % specifier multiplies by 100, so 0.1234 with precision 0 prints as 12%.
            return string.Format("{0:" + percentageFormat + "%}", value);
        }

        public static decimal RoundCurrency(this decimal value)
        {
            // The number of digits comes from the current culture's currency settings, so the
            // result depends on the running culture.
            return Math.Round(value, CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits, MidpointRounding.AwayFromZero);
        }

        public static decimal Round(this decimal value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        public static decimal ChangeTax(this decimal value, decimal oldRate, decimal newRate, int decimals)
        {
            // When the rates are equal, the input is returned unrounded.
            if (oldRate == newRate) return value;

            // Rounds the net amount first and then the gross: 121 with oldRate 0.21, newRate 0.09
            // and 2 decimals gives 100.00 and then 109.00.
            return ((value / (1 + oldRate)).Round(decimals) * (1 + newRate)).Round(decimals);
        }

        public static decimal AddTax(this decimal value, decimal rate, int decimals)
        {
            return Math.Round(value * (1 + rate), decimals, MidpointRounding.AwayFromZero);
        }

        public static decimal RemoveTax(this decimal value, decimal rate, int decimals)
        {
            return Math.Round(value / (1 + rate), decimals, MidpointRounding.AwayFromZero);
        }

        public static decimal AddTaxIf(this decimal value, bool condition, decimal rate, int decimals)
        {
            if (!condition) return value;

            return value.AddTax(rate, decimals);
        }

        public static decimal RemoveTaxIf(this decimal value, bool condition, decimal rate, int decimals)
        {
            if (!condition) return value;

            return value.RemoveTax(rate, decimals);
        }

        public static decimal ChangeTaxIf(this decimal value, bool condition, decimal oldRate, decimal newRate, int decimals)
        {
            if (!condition) return value;

            return value.ChangeTax(oldRate, newRate, decimals);
        }

        public static decimal AddOrChangeTax(this decimal value, bool vatIncluded, decimal oldRate, decimal newRate, int decimals)
        {
            // A net value gets newRate added, and oldRate is ignored.
            if (!vatIncluded)
                return value.AddTax(newRate, decimals);

            return value.ChangeTax(oldRate, newRate, decimals);
        }

        public static decimal Currency(this decimal value)
        {
            return Math.Round(value, 4, MidpointRounding.AwayFromZero);
        }

        public static decimal Normalize(this decimal value)
        {
            // Dividing by one at scale 28 strips trailing zeros, so 1.500m becomes 1.5m.
            return value/1.0000000000000000000000000000m;
        }

        public static string ToWords(this decimal value, string majorUnitName, string minorUnitName, bool isMinorUnitMandatory)
        {
            // This depends on Scale, not on the value of the fraction, so 5.00m counts as having a
            // minor unit and ends with Zero followed by the minor unit name.
            var hasMinorUnit = value.Scale > 0;
            var rounded = value.Round(2);
            // Formatting with en-US fixes '.' as the separator to split on; Math.Abs keeps the
            // minus sign out of the parts, and the sign is added back from rounded.
            var parts = Math.Abs(rounded).ToString("0.00", en_US).Split('.');

            var majorUnit = long.Parse(parts[0]);
            var minorUnit = long.Parse(parts[1]);

            var createdMajorUnitWords = ((rounded < 0 ? "Minus " : string.Empty) + (majorUnit.ToWords()).Trim() + " " + majorUnitName).Trim();
            var createdMinorUnitWords = ((minorUnit.ToWords()).Trim() + " " + minorUnitName).Trim();

            // For 12.5m with Dollars and Cents this gives Twelve Dollars and Fifty Cents.
            if (hasMinorUnit || (!hasMinorUnit & isMinorUnitMandatory))
                return createdMajorUnitWords + " and " + createdMinorUnitWords;
            return createdMajorUnitWords;
        }

        private static readonly CultureInfo en_US = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// Sums multiple arrays of decimals
        /// </summary>
        /// <param name="arrays">The arrays.</param>
        /// <returns>the totals</returns>
        public static decimal[] SumArrays(this IEnumerable<decimal[]> arrays)
        {
            if (!arrays.Any())
                return new decimal[0];
            // The result is as long as the longest array, and shorter arrays add into its leading
            // slots, so {1,2} and {3} give {4,2}; the sequence is enumerated up to three times.
            var result = new decimal[arrays.Max(a => a.Length)];
            foreach (var array in arrays)
                for (var i = 0; i < array.Length; i++)
                    result[i] += array[i];
            return result;
        }
    }
}
