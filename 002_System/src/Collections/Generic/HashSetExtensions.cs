/*
 * ContainsAny reports whether the set holds at least one of the given values, stopping at the
 * first hit. Passing no values gives false.
 */
using System;
using System.Collections.Generic;


namespace System.Collections.Generic {
	public static class HashSetExtensions {
		public static Boolean ContainsAny<T>(this HashSet<T> items, params T[] values) {
			foreach (T item in values)
				if (items.Contains(item))
					return true;
			return false;
		}
	}
}
