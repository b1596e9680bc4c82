/*
 * Extension methods for sequences: looping with a running short index, either synchronously or by
 * awaiting each callback in turn, updating matched items, taking a minimum or maximum without
 * throwing on empty input, joining values to text, filling hash sets, and building index and
 * grouped dictionaries. Each method stands alone, and none keeps state between calls. Most looping
 * helpers skip a null collection. The overloads that return a new list, the min/max family and the
 * set and dictionary builders enumerate their input directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace System.Collections.Generic {
	public static class EnumerableExtensions {
		/// <summary>
		/// Lazily yields each old item that has a match in newItems, after calling update on it
		/// with the first matching new item. Old items with no match are left out. Nothing runs
		/// until the result is enumerated, and newItems is enumerated again for every old item, so
		/// it must support repeated enumeration.
		/// </summary>
		public static IEnumerable<A> Update<A, B>(this IEnumerable<A> oldItems, IEnumerable<B> newItems, Func<A, B, bool> match, Action<A, B> update) {
			foreach (A a in oldItems)
				foreach (B b in newItems)
					if (match(a, b)) {
						update(a, b);
						yield return a;
						break;
					}
		}
		/// <summary>
		/// Arguments are checked items first, then source. Each pair goes through source.Add, so
		/// with a Dictionary a key already present throws partway, and the pairs before it stay
		/// added.
		/// </summary>
		public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> source, IEnumerable<KeyValuePair<TKey, TValue>> items) {
			if (items == null) throw new ArgumentNullException("items");
			if (source == null) throw new ArgumentNullException("source");
			foreach (KeyValuePair<TKey, TValue> item in items) source.Add(item);
		}

		/// <summary>
		/// Non-generic Select over a plain IEnumerable. A null collection yields an empty sequence,
		/// and action runs lazily per item.
		/// </summary>
		public static IEnumerable<T> Select<T>(this IEnumerable collection, Func<object, T> action) {
			if (collection != null) foreach (object item in collection) yield return action(item);
		}
		public static void Each<T>(this IEnumerable<T> collection, Action<T> action) {
			if (collection != null) foreach (T item in collection) action(item);
		}
		public static async Task EachAsync<T>(this IEnumerable<T> collection, Func<T, Task> action) {
			if (collection != null) foreach (T item in collection) await action(item);
		}
		/// <summary>
		/// The index starts at baseIndex and grows by one per item, so baseIndex 5 over three items
		/// passes 5, 6, 7.
		/// </summary>
		public static void Each<T>(this IEnumerable<T> collection, short baseIndex, Action<T, short> action) {
			if (collection != null) {
				short index = baseIndex;
				foreach (T item in collection) {
					action(item, index);
					index++;
				}
			}
		}
		/// <summary>
		/// Each action is awaited before the next one starts, so items are handled one at a time
		/// and in order.
		/// </summary>
		public static async Task EachAsync<T>(this IEnumerable<T> collection, short baseIndex, Func<T, short, Task> action) {
			if (collection != null) {
				short index = baseIndex;
				foreach (T item in collection) {
					await action(item, index);
					index++;
				}
			}
		}
		/// <summary>
		/// Unlike the baseIndex overloads, the index here is pre-incremented, so the first item
		/// gets 1: three items pass 1, 2, 3. A null collection is not skipped.
		/// </summary>
		public static List<U> Each<T, U>(this IEnumerable<T> collection, Func<T, short, U> action) {
			List<U> results = new List<U>();
			short index = 0;
			foreach (T item in collection) results.Add(action(item, ++index));
			return results;
		}
		public static async Task<List<U>> EachAsync<T, U>(this IEnumerable<T> collection, Func<T, short, Task<U>> action) {
			List<U> results = new List<U>();
			short index = 0;
			foreach (T item in collection) results.Add(await action(item, ++index));
			return results;
		}
		/// <summary>
		/// Also numbers items from 1, and returns the same list instance so the call can be
		/// chained. A null list is passed through as null.
		/// </summary>
		public static List<T> Each<T>(this List<T> collection, Action<T, short> action) {
			if (collection != null) {
				short index = 0;
				foreach (T item in collection) action(item, ++index);
			}
			return collection;
		}
		public static async Task<List<T>> EachAsync<T>(this List<T> collection, Func<T, short, Task> action) {
			if (collection != null) {
				short index = 0;
				foreach (T item in collection) await action(item, ++index);
			}
			return collection;
		}

		/// <summary>
		/// On empty input returns default(T), which is 0 for numbers and so can't be told apart
		/// from a real minimum of 0. MinOrNull returns null instead. The source is enumerated
		/// twice, once by Any and once by Min.
		/// </summary>
		public static T MinOrDefault<T>(this IEnumerable<T> source) where T : struct => !source.Any() ? default : source.Min();
		public static T MaxOrDefault<T>(this IEnumerable<T> source) where T : struct => !source.Any() ? default : source.Max();
		public static TResult MinOrDefault<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector) where TResult : struct => !source.Any() ? default : source.Min(selector);
		/// <summary>
		/// This overload returns TResult?, so empty input gives null rather than default.
		/// </summary>
		public static TResult? MaxOrDefault<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector) where TResult : struct => !source.Any() ? default : (TResult?)source.Max(selector);

		public static T? MinOrNull<T>(this IEnumerable<T> source) where T : struct => !source.Any() ? default : (T?)source.Min();
		public static T? MaxOrNull<T>(this IEnumerable<T> source) where T : struct => !source.Any() ? default : (T?)source.Max();
		/// <summary>
		/// Null entries are dropped before taking the maximum, so input made only of nulls gives
		/// null, just as empty input does.
		/// </summary>
		public static T? MaxOrNull<T>(this IEnumerable<T?> source) where T : struct => source.Where(x => x.HasValue).Select(x => x.Value).MaxOrNull();
		public static TResult? MinOrNull<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector) where TResult : struct => !source.Any() ? default : (TResult?)source.Min(selector);
		public static TResult? MaxOrNull<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector) where TResult : struct => !source.Any() ? default : (TResult?)source.Max(selector);
		/// <summary>
		/// selector runs twice per kept element, once in the filter and once for the value.
		/// Elements whose selector gives null are ignored.
		/// </summary>
		public static TResult? MinOrNull<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult?> selector) where TResult : struct => source.Where(e => selector(e).HasValue).MinOrNull(e => selector(e).Value);
		public static TResult? MaxOrNull<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult?> selector) where TResult : struct => source.Where(e => selector(e).HasValue).MaxOrNull(e => selector(e).Value);

		/// <summary>
		/// String.Join formats each value with ToString and writes null values as empty text.
		/// </summary>
		public static String Join<T>(this IEnumerable<T> values, String separator) => values.IsNull() ? null : String.Join(separator, values);
		/// <summary>
		/// Only values for which HasValue holds are joined, so skipped values leave no doubled
		/// separators.
		/// </summary>
		public static String JoinNonEmpty(this IEnumerable<String> values, String separator) => values.IsNull() ? null : String.Join(separator, values.Where(x => x.HasValue()));


		/// <summary>
		/// HashSet.Add already ignores items that are present, so the Contains check only avoids
		/// the call, and the result is the same as adding each item.
		/// </summary>
		public static void AddUnique<T>(this HashSet<T> source, params T[] items) {
			foreach (T item in items)
				if (!source.Contains(item))
					source.Add(item);
		}
		public static void AddUnique<T>(this HashSet<T> source, IEnumerable<T> items) {
			foreach (T item in items)
				if (!source.Contains(item))
					source.Add(item);
		}
		public static void AddUnique<T>(this HashSet<T> source, T item) {
			if (!source.Contains(item))
				source.Add(item);
		}

		/// <summary>
		/// Collects the distinct values of property over model. Items that share a value add it
		/// only once.
		/// </summary>
		public static HashSet<TProperty> ToHashSet<TModel, TProperty>(this IEnumerable<TModel> model, Func<TModel, TProperty> property) {
			HashSet<TProperty> hash = new HashSet<TProperty>();
			foreach (TModel item in model) {
				TProperty val = property(item);
				if (!hash.Contains(val))
					hash.Add(val);
			}
			return hash;
		}

		/// <summary>
		/// Keys run consecutively from indexBase in enumeration order: indexBase 1 over a, b gives
		/// {1: a, 2: b}.
		/// </summary>
		public static Dictionary<Int32, T> ToIndex<T>(this IEnumerable<T> source, Int32 indexBase = 0) {
			Int32 index = indexBase;
			Dictionary<Int32, T> result = new Dictionary<Int32, T>();
			foreach (T item in source)
				result.Add(index++, item);
			return result;
		}

		/// <summary>
		/// True only for 0 through Count - 1, so an empty collection has no valid index.
		/// </summary>
		public static Boolean IsValidIndex(this ICollection list, Int32 index) => index >= 0 && index < list.Count;

		public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> values) => new Dictionary<TKey, TValue>(values);
		/// <summary>
		/// Groups values by key into arrays and keeps their order within each key. For example,
		/// pairs (a,1),(b,2),(a,3) give a: [1,3] and b: [2], where the plain ToDictionary above
		/// would throw on the repeated key.
		/// </summary>
		public static Dictionary<TKey, TValue[]> ToDictionaryWithDuplicates<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> values) => values
				.GroupBy(v => v.Key)
				.ToDictionary(g => g.Key, g => g
					.Select(v => v.Value)
					.ToArray());
	}
}
