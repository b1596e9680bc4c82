/*
 * String helpers for cutting text around a marker, trimming, turning null and empty into each
 * other, joining, hashing, parsing and culture-aware searching. The central piece is the
 * non-generic TryParse, which converts text into a runtime Type and backs the generic TryParse<T>
 * and Parse<T>. Most cutting and normalising methods return null for null input instead of
 * throwing. Repeat, Count, Like, SplitCamelCase and the case-first methods pass their input
 * straight to the framework.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace System
{
    public static class StringExtensions
    {
        public static string ToString(this Decimal? d, string format)
        {
            // A null decimal yields null rather than an empty string.
            return d?.ToString(format);
        }

        public static string ToString(this string s, params object[] args)
        {
            // Treats s as a composite format string, so "{0}-{1}".ToString(1, 2) gives "1-2".
            return string.Format(s, args);
        }

        /// <summary>
        /// Cuts to count characters and appends "...", so the result is count + 3 long:
        /// "abcdef".Max(3) is "abc...". A string no longer than count comes back unchanged, and a
        /// negative count makes Substring throw.
        /// </summary>
        public static string Max(this string s, int count)
        {
            if (s == null)
                return null;
            if (count >= s.Length)
                return s;
            return s.Substring(0, count) + "...";
        }
        public static string Left(this string s, int count)
        {
            if (s == null)
                return null;
            // When count equals the length, the Substring path returns the whole string. A
            // negative count makes Substring throw.
            if (count > s.Length)
                return s;
            return s.Substring(0, count);
        }

        /// <summary>
        /// Returns the text before the first c, so "a=b".Left('=') is "a". When c is absent the
        /// whole string is returned.
        /// </summary>
        public static string Left(this string s, char c)
        {
            if (s == null)
                return null;
            int index = s.IndexOf(c);
            if (index < 0)
                return s;
            return s.Left(index);
        }

        public static string Left(this string s, string c)
        {
            if (s == null)
                return null;
            // IndexOf(string) without a StringComparison compares using the current culture.
            int index = s.IndexOf(c);
            if (index < 0)
                return s;
            return s.Left(index);
        }

        public static string Right(this string s, int count)
        {
            if (s == null)
                return null;
            if (count > s.Length)
                return s;
            // Takes the last count characters, so "abcdef".Right(2) is "ef".
            return s.Substring(s.Length - count, count);
        }

        /// <summary>
        /// Unlike Left, this returns null rather than s when c is absent. The separator itself is
        /// excluded, so "a=b".Right('=') is "b".
        /// </summary>
        public static string Right(this string s, char c)
        {
            if (s == null)
                return null;
            int index = s.IndexOf(c);
            if (index < 0)
                return null;
            return s.Substring(index + 1);
        }

        public static string Right(this string s, string c)
        {
            if (s == null)
                return null;
            int index = s.IndexOf(c);
            if (index < 0)
                return null;
            // Adds c.Length to skip the whole separator, so "key:=v".Right(":=") is "v".
            return s.Substring(index + c.Length);
        }

        /// <summary>
        /// Like Right, but keeps the marker: "a=b".StartFrom('=') is "=b". Returns null when the
        /// marker is absent.
        /// </summary>
        public static string StartFrom(this string s, char c)
        {
            if (s == null)
                return null;
            int index = s.IndexOf(c);
            if (index < 0)
                return null;
            return s.Substring(index);
        }

        public static string StartFrom(this string s, string c)
        {
            if (s == null)
                return null;
            int index = s.IndexOf(c);
            if (index < 0)
                return null;
            return s.Substring(index);
        }

        /// <summary>
        /// Removes value at most once, not repeatedly: "xxa".TrimStart("x") is "xa".
        /// StartsWith(string) compares using the current culture.
        /// </summary>
        public static string TrimStart(this string s, string value)
        {
            if (s == null)
                return null;
            if (s.StartsWith(value))
                return s.Substring(value.Length);
            return s;
        }

        /// <summary>
        /// Removes a single trailing occurrence. TryParse uses this to strip a "%" suffix.
        /// </summary>
        public static string TrimEnd(this string s, string value)
        {
            if (s == null)
                return null;
            if (s.EndsWith(value))
                return s.Substring(0, s.Length - value.Length);
            return s;
        }

        /// <summary>
        /// Drops null and whitespace-only entries and trims the rest. The result is evaluated
        /// lazily, on enumeration.
        /// </summary>
        public static IEnumerable<string> Trim(this IEnumerable<string> values)
        {
            foreach (var value in values)
                if (!string.IsNullOrWhiteSpace(value))
                    yield return value.Trim();
        }

        /// <summary>
        /// Splits at the first separator only, so "a=b=c" with '=' gives key "a" and value "b=c".
        /// Both parts are trimmed. Returns null when input is null or has no separator.
        /// </summary>
        public static KeyValuePair<string, string>? SplitKeyValue(this string input, char separator)
        {
            if (input == null)
                return null;
            var index = input.IndexOf(separator);
            if (index < 0)
                return null;
            var key = input.Left(index).Trim();
            var value = input.Substring(index + 1).Trim();
            return new KeyValuePair<string, string>(key, value);
        }

        /// <summary>
        /// Same split as SplitKeyValue, but failure returns false and sets pair to a default pair
        /// with null key and value.
        /// </summary>
        public static bool TrySplitKeyValue(this string input, char separator, out KeyValuePair<string, string> pair)
        {
            if (input == null)
            {
                pair = default(KeyValuePair<string, string>);
                return false;
            }
            var index = input.IndexOf(separator);
            if (index < 0)
            {
                pair = default(KeyValuePair<string, string>);
                return false;
            }

            var key = input.Left(index).Trim();
            var value = input.Substring(index + 1).Trim();
            pair = new KeyValuePair<string, string>(key, value);
            return true;
        }

        /// <summary>
        /// Hashes the UTF-16 bytes from Encoding.Unicode. The 16-byte MD5 digest fills a Guid
        /// exactly. Null maps to Guid.Empty.
        /// </summary>
        public static Guid ToMd5Hash(this string s)
        {
            if (s == null)
                return Guid.Empty;
            using (var provider = new MD5CryptoServiceProvider())
                return new Guid(provider.ComputeHash(Encoding.Unicode.GetBytes(s)));
        }

        public static string ToBase64(this string s)
        {
            // Encodes the UTF-16 bytes, so every character contributes two bytes before Base64.
            return Convert.ToBase64String(Encoding.Unicode.GetBytes(s));
        }

        public static bool HasValue(this string s)
        {
            return !string.IsNullOrWhiteSpace(s);
        }

        /// <summary>
        /// Runs func only for text that is not blank; otherwise returns default(T).
        /// </summary>
        public static T HasValue<T>(this string s, Func<string, T> func)
        {
            return !string.IsNullOrWhiteSpace(s) ? func(s) : default(T);
        }

        public static string GetValueOrEmpty(this string s)
        {
            return s ?? string.Empty;
        }

        public static string GetValueOrNull(this string s)
        {
            // Only the exact empty string becomes null. Whitespace passes through, unlike
            // NullIfEmpty.
            return s == string.Empty ? null : s;
        }

        public static string GetValueOrDefault(this string s, string defaultValue)
        {
            return s ?? defaultValue;
        }

        public static string NullIfEmpty(this string s)
        {
            // Whitespace-only strings also become null here.
            return string.IsNullOrWhiteSpace(s) ? null : s;
        }

        public static string NullIf(this string s, string nullValue)
        {
            return s == nullValue ? null : s;
        }

        public static string Join(this IEnumerable<string> values, string separator)
        {
            // This overload drops null and blank entries before joining, while the char overload
            // keeps them. For {"a", "", "b"} this gives "a,b" with ",", but the char overload
            // gives "a,,b".
            return values == null ? null : string.Join(separator, values.Where(v => !string.IsNullOrWhiteSpace(v)));
        }

        public static string Join(this IEnumerable<string> values, char separator)
        {
            return values == null ? null : string.Join(new string(separator, 1), values);
        }

        /// <summary>
        /// Zero times yields an empty string. A negative times makes the array allocation throw.
        /// </summary>
        public static string Repeat(this string s, int times)
        {
            var items = new string[times];
            for (var i = 0; i < times; i++)
                items[i] = s;
            return string.Concat(items);
        }

        public static string Limit(this string s, int count)
        {
            if (s == null)
                return null;
            // Gives the same result as Max for every input: both cut only when the length exceeds
            // count.
            return s.Length > count ? s.Substring(0, count) + "..." : s;
        }

        public static short? ToInt16(this string s)
        {
            short result;
            // Parses with the integer style and the current culture. Null, empty, malformed or
            // out-of-range text yields null. The three methods below follow the same pattern.
            return short.TryParse(s, out result) ? result : (short?)null;
        }

        public static int? ToInt32(this string s)
        {
            int result;
            return int.TryParse(s, out result) ? result : (int?)null;
        }

        public static long? ToInt64(this string s)
        {
            long result;
            return long.TryParse(s, out result) ? result : (long?)null;
        }

        public static bool? ToBoolean(this string s)
        {
            bool result;
            // Accepts only "true" or "false" in any letter case, with surrounding whitespace; "1"
            // and "yes" give null.
            return bool.TryParse(s, out result) ? result : (bool?)null;
        }

        public static string SplitCamelCase(this string input, string separator = " ")
        {
            // Inserts separator before each ASCII capital A–Z, then trims whitespace, so
            // "OrderDate" becomes "Order Date". A separator that is not whitespace stays in front
            // of a leading capital: "Order" with "_" gives "_Order".
            return Regex.Replace(input, "([A-Z])", separator + "$1", RegexOptions.Compiled).Trim();
        }

        public static int Count(this string s, char c)
        {
            // Counts the characters equal to c. A null s throws from LINQ.
            return s.Count(x => x == c);
        }

        /// <summary>
        /// Converts text to a value of the given type through the framework TryParse methods. Blank
        /// input returns true with converted set to null, so callers must check converted as well
        /// as the result. Each type check below is independent, and at most one can match a single
        /// type.
        /// </summary>
        public static bool TryParse(this string input, Type type, IFormatProvider formatProvider, out object converted)
        {
            converted = null;

            if (string.IsNullOrWhiteSpace(input))
                return true;

            // Nullable<T> parses as T, so "5" for int? gives a boxed int.
            if (type.IsNullable()) type = Nullable.GetUnderlyingType(type);

            // Strings are returned exactly as given, while every other type is parsed from the
            // trimmed text.
            if (type == typeof(string))
            {
                converted = input;
            }
            else
            {
                input = input.Trim();
            }

            bool boolResult;
            if (type == typeof(bool) && bool.TryParse(input, out boolResult))
            {
                converted = boolResult;
            }

            sbyte sbyteResult;
            // NumberStyles.Any allows signs, currency symbols, group separators, decimal points,
            // exponents and parentheses, all read through formatProvider.
            if (type == typeof(sbyte) && sbyte.TryParse(input, NumberStyles.Any, formatProvider, out sbyteResult))
            {
                converted = sbyteResult;
            }

            byte byteResult;
            if (type == typeof(byte) && byte.TryParse(input, NumberStyles.Any, formatProvider, out byteResult))
            {
                converted = byteResult;
            }

            short shortResult;
            if (type == typeof(short) && short.TryParse(input, NumberStyles.Any, formatProvider, out shortResult))
            {
                converted = shortResult;
            }

            int intResult;
            if (type == typeof(int) && int.TryParse(input, NumberStyles.Any, formatProvider, out intResult))
            {
                converted = intResult;
            }

            long longResult;
            if (type == typeof(long) && long.TryParse(input, NumberStyles.Any, formatProvider, out longResult))
            {
                converted = longResult;
            }

            ushort ushortResult;
            if (type == typeof(ushort) && ushort.TryParse(input, NumberStyles.Any, formatProvider, out ushortResult))
            {
                converted = ushortResult;
            }

            uint uintResult;
            if (type == typeof(uint) && uint.TryParse(input, NumberStyles.Any, formatProvider, out uintResult))
            {
                converted = uintResult;
            }

            ulong ulongResult;
            if (type == typeof(ulong) && ulong.TryParse(input, NumberStyles.Any, formatProvider, out ulongResult))
            {
                converted = ulongResult;
            }

            float floatResult;
            // A trailing "%" is removed before parsing, and the result is divided by what Then
            // picks from 100 and 1, depending on whether input ends with "%". For example, "50%"
            // yields 0.5. The double and decimal branches below do the same.
            if (type == typeof(float) && float.TryParse(input.TrimEnd("%"), NumberStyles.Any, formatProvider, out floatResult))
            {
                converted = floatResult/input.EndsWith("%").Then(100.0f, 1.0f);
            }

            double doubleResult;
            if (type == typeof(double) && double.TryParse(input.TrimEnd("%"), NumberStyles.Any, formatProvider, out doubleResult))
            {
                converted = doubleResult/input.EndsWith("%").Then(100.0d, 1.0d);
            }

            decimal decimalResult;
            if (type == typeof(decimal) && decimal.TryParse(input.TrimEnd("%"), NumberStyles.Any, formatProvider, out decimalResult))
            {
                converted = decimalResult/input.EndsWith("%").Then(100m, 1m);
            }

            DateTime dateTimeResult;
            // Dates are read with formatProvider and DateTimeStyles.None.
            if (type == typeof(DateTime) && DateTime.TryParse(input, formatProvider, DateTimeStyles.None, out dateTimeResult))
            {
                converted = dateTimeResult;
            }

            TimeSpan timespanResult;
            if (type == typeof(TimeSpan) && TimeSpan.TryParse(input, formatProvider, out timespanResult))
            {
                converted = timespanResult;
            }

            Guid guidResult;
            // Guid parsing ignores formatProvider.
            if (type == typeof(Guid) && Guid.TryParse(input, out guidResult))
            {
                converted = guidResult;
            }

            object enumResult;
            if (type.IsEnum && EnumHelper.TryParse(type, input, false, out enumResult))
            {
                converted = enumResult;
            }

            // Success means some branch set converted; for string that always happens. A failed
            // parse, or a type with no branch such as char, leaves null and returns false.
            return converted != null;
        }

        /// <summary>
        /// Null input is rejected before the call. The result != null check turns the blank-input
        /// case, where the non-generic method returns true with null, into false.
        /// </summary>
        public static bool TryParse<T>(this string input, IFormatProvider formatProvider, out T converted) where T : struct
        {
            object result;
            if (input != null && input.TryParse(typeof(T), formatProvider, out result) && result != null)
            {
                converted = (T)result;
                return true;
            }

            converted = default(T);
            return false;
        }

        public static T? Parse<T>(this string input, IFormatProvider formatProvider) where T : struct
        {
            T converted;
            // Yields null when the text is null, blank or not parseable as T.
            return input.TryParse(formatProvider, out converted) ? converted : (T?)null;
        }

        public static string ToUpperCaseFirst(this string input)
        {
            // First() throws InvalidOperationException on an empty string, and a null input also
            // throws.
            return input.First().ToUpperCaseString() + input.Substring(1);
        }

        public static string ToLowerCaseFirst(this string input)
        {
            return input.First().ToLowerCaseString() + input.Substring(1);
        }

        /// <summary>
        /// Performs a substring match in the current culture that ignores case, diacritics and
        /// symbols, so the term "cafe" matches "Café". It is lazy: getProperty runs for each
        /// element during enumeration.
        /// </summary>
        public static IEnumerable<T> Search<T>(this IEnumerable<T> source, Func<T, string> getProperty, string term)
        {
            return from e in source
                   where CultureInfo.CurrentCulture.CompareInfo.IndexOf(getProperty(e), term, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.IgnoreSymbols) >= 0
                   select e;
        }

        public static string[] ToLines(this string s)
        {
            // Splits only on Environment.NewLine, so where that is "\r\n" a lone "\n" does not
            // split. Empty lines are dropped, and null yields an empty array.
            return s?.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries) ?? new string[0];
        }

        public static bool Like(this string s, string pattern)
        {
            // A wildcard match where "?" is one character, "*" is any run, and everything else is
            // literal through Regex.Escape. The whole string must match and case counts:
            // "report.txt".Like("*.txt") is true, but "Report.TXT".Like("*.txt") is false.
            return Regex.IsMatch(s, "^" + Regex.Escape(pattern).Replace(@"\?", ".").Replace(@"\*", ".*") + "$");
        }
    }
}
