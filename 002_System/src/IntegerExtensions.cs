/*
 * Small arithmetic helpers on integer types, plus spelling a long in English words: ToWords cuts
 * the digits into groups of three from the right, and GetWord spells each group below a thousand,
 * with a scale word such as Thousand appended to each non-empty group.
 */
using System;
using System.Globalization;

namespace System
{
	public static class IntegerExtensions
	{
		public static double ToDouble(this int value)
		{
			return Convert.ToDouble(value);
		}

		public static int Add(this int i, int value)
		{
			return i + value;
		}

		public static short Add(this short i, int value)
		{
			// The cast truncates, so an overflow wraps around in an unchecked context.
			return (short) (i + value);
		}
		
		public static int Mod(this int i, int value)
		{
			// The sign of the result follows the dividend: -7 % 3 is -1.
			return i % value;
		}
		
		public static long Div(this long i, long value)
		{
			// This is floor division, so -7 by 2 gives -4 rather than -3; decimal keeps the full
			// long precision that double would lose.
			return Convert.ToInt64(Math.Floor(Convert.ToDecimal(i) / Convert.ToDecimal(value)));
		}
		
		public static int Div(this int i, int value)
		{
			// A zero divisor makes the double infinite or NaN, and Convert.ToInt32 then throws
			// OverflowException.
			return Convert.ToInt32(Math.Floor(Convert.ToDouble(i) / Convert.ToDouble(value)));
		}
		
		public static short Div(this short i, short value)
		{
			return Convert.ToInt16(Math.Floor(Convert.ToDouble(i) / Convert.ToDouble(value)));
		}
		
		public static byte Div(this byte i, byte value)
		{
			return Convert.ToByte(Math.Floor(Convert.ToDouble(i) / Convert.ToDouble(value)));
		}
		
		public static int Times(this int i, int value)
		{
			return i * value;
		}
		
		public static bool GreaterThan(this int check, int value)
		{
			return check > value;
		}
		
		public static bool GreaterThanOrEqualTo(this int check, int value)
		{
			return check >= value;
		}
		
		public static int Limit(this int i, int min, int max)
		{
			if (i < min) return min;
			if (i > max) return max;
			return i;
		}

		/// <summary>
		/// The US culture
		/// http://stackoverflow.com/questions/2729752/converting-numbers-in-to-words-c-sharp
		/// </summary>
		private static readonly CultureInfo en_US = CultureInfo.GetCultureInfo("en-US");
		/// <summary>
		/// The ones
		/// </summary>
		private static readonly string[] Ones = new[] { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
		/// <summary>
		/// The tens
		/// </summary>
		private static readonly string[] Tens = new[] { "Ten", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };
		/// <summary>
		/// The seperators
		/// </summary>
		private static readonly string[] Seperators = new[] { "", " Thousand ", " Million ", " Billion ", " Trillion ", " Quadrillion ", " Quintillion " };

		/// <summary>
		/// To the words.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>returning the value as words</returns>
		public static string ToWords(this long value)
		{
			if (value == 0)
			{
				return "Zero";
			}
			// Trimming the minus sign from the string avoids negating the value, which also works
			// for long.MinValue.
			var valueString = value.ToString(en_US).TrimStart('-');
			var level = 0;
			var result = string.Empty;
			while (valueString.Length > 0)
			{
				var temp = valueString.Length < 3 ? valueString : valueString.Substring(valueString.Length - 3);
				valueString = valueString.Length < 3 ? string.Empty : valueString.Remove(valueString.Length - 3);
				var word = GetWord(int.Parse(temp));
				// Empty groups such as 000 get no scale word; 1234567 becomes One Million Two
				// Hundred Thirty Four Thousand Five Hundred Sixty Seven, and results can keep
				// trailing spaces.
				result = word + (word.Length > 0 ? Seperators[level] : string.Empty) + result;
				level++;
			}
			return (value < 0 ? "Minus " : string.Empty) + result;
		}

		/// <summary>
		/// To the words.
		/// </summary>
		/// <param name="no">No.</param>
		/// <returns>returning the value as words</returns>
		private static string GetWord(int no)
		{
			var result = string.Empty;
			// The hundreds digit 1 to 9 indexes Ones directly; the numbers 10 to 19 also come from
			// Ones, so Tens is used only from Twenty up.
			if (no > 99 && no < 1000)
			{
				var hundreds = no / 100;
				result = result + Ones[hundreds - 1] + " Hundred ";
				no = no % 100;
			}
			if (no > 19 && no < 100)
			{
				var tens = no / 10;
				result = result + Tens[tens - 1] + " ";
				no = no % 10;
			}
			if (no > 0 && no < 20)
			{
				result += Ones[no - 1];
			}
			return result;
		}
	}
}
