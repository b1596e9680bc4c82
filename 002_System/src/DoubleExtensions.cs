/*
 * Rounds to an int with Math.Round's default to-even rule, so 2.5 gives 2.
 */
using System;
namespace System
{
	public static class DoubleExtensions
	{
		public static int Round(this double value)
		{
			return Convert.ToInt32(Math.Round(value, 0));
		}
	}
}
