/*
 * Splits flag values into their single set bits and merges bit sets back, and reads attributes
 * such as Description from the field behind an enum value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace System
{
	// http://stackoverflow.com/questions/1748604/c-sharp-generics-how-to-limit-type-parameter-to-subset-of-enum-values
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "False alarm.")]
	public static class EnumExtensions
	{
		public static IEnumerable<T> GetFlags<T>(this T source) where T : struct, IConvertible
		{
			// The enum is converted to Int32 first, so each set bit comes back as an enum value
			// even where no member defines it.
			foreach (var flag in GetFlags(Convert.ToInt32(source)))
				yield return (T)Enum.ToObject(typeof(T), flag);
		}
		
		public static IEnumerable<int> GetFlags(this int source)
		{
			if (source == 0)
				yield break;
			// Doubling from 1 reaches int.MinValue at power 31, so the sign bit is tested too, and
			// -1 yields all 32 bits.
			for (int value = 1 /* skip 0 element */, power = 0; power < 32; value *= 2, power++)
				if ((source & value) == value)
					yield return value;
		}
		
		public static IEnumerable<short> GetFlags(this short source)
		{
			if (source == 0)
				yield break;
			for (short value = 1 /* skip 0 element */, power = 0; power < 16; value *= 2, power++)
				if ((source & value) == value)
					yield return value;
		}
		
		public static IEnumerable<byte> GetFlags(this byte source)
		{
			if (source == 0)
				yield break;
			for (byte value = 1 /* skip 0 element */, power = 0; power < 8; value *= 2, power++)
				if ((source & value) == value)
					yield return value;
		}
		
		public static T ToFlags<T>(this IEnumerable<T> source)
			where T : struct, IConvertible
		{
			var result = 0;
			foreach (var item in source)
				result |= Convert.ToInt32(item);
			// The boxed int unboxes only to an enum whose underlying type is int; an empty source
			// gives the zero value.
			return (T)(object)result;
		}

        public static int ToInt32(this Enum value)
        {
            return Convert.ToInt32(value);
        }

        public static T GetAttribute<T>(this Enum value) where T : Attribute
        {
            // GetField gives null when ToString isn't a single member name, as with combined
            // flags, and the result is then null.
            return value.GetType()
                .GetField(value.ToString())
                ?.GetCustomAttributes(typeof(T), false)
                .OfType<T>()
                .SingleOrDefault();
        }

        public static string GetDescription(this Enum value)
        {
            return value.GetAttribute<DescriptionAttribute>()?.Description;
        }
	}
}
