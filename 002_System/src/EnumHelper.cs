using System;
using System.Linq;
using System.Reflection;

namespace System
{
	public static class EnumHelper
	{
		// Calls the generic Enum.TryParse<T>(string, bool, out T) through
		// reflection for an enum type that is only known at run time.
		// The generic method definition is looked up once and cached.

		static EnumHelper()
		{
			enumTryParse = typeof(Enum)
				.GetMethods(BindingFlags.Public | BindingFlags.Static)
				.Where(m =>
					m.Name == nameof(Enum.TryParse) &&
					m.GetParameters().Length == 3 &&
					m.GetParameters()[0].ParameterType == typeof(string) &&
					m.IsGenericMethodDefinition)
				.Single();
		}

		private static readonly MethodInfo enumTryParse;

		public static bool TryParse(Type enumType, string value, bool ignoreCase, out object enumValue)
		{
			var tryParse = enumTryParse.MakeGenericMethod(new[] { enumType });
			var args = new[] { value, ignoreCase, Enum.ToObject(enumType, 0) };
			var ret = (bool)tryParse.Invoke(null, args);
			enumValue = args[2];
			return ret;
		}

		public static T[] GetValues<T>()
		{
			return Enum.GetValues(typeof(T)).Cast<T>().ToArray();
		}
	}
}
