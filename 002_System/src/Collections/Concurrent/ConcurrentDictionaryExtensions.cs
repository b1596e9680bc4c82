using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace System.Collections.Concurrent
{
    /// <summary>
    /// Helper methods to cast the object value out of our strict dictionary.
    /// </summary>
    public static class ConcurrentDictionaryExtensions
    {
        /// <summary>
        /// Attempts to get the value of a dictionary object and cast it to
        /// the provided type.
        /// </summary>
        /// <typeparam name="T">Type to cast to</typeparam>
        /// <param name="source">source dictionary</param>
        /// <param name="key">key used to lookup value</param>
        /// <param name="value">out value cast to the provided type</param>
        /// <returns>value of out indicating lookup success</returns>
        public static bool TryGetValue<T>(this ConcurrentDictionary<string, Object> source, string key, out T value)
        {
            if (source.TryGetValue(key, out object val) && val is T)
            {
                value = (T)val;
                return true;
            }
            else
            {
                value = default;
                return false;
            }
        }

        /// <summary>
        /// Attempts to get the value. If it is not available the provided
        /// function will be called to find the value and then added to the
        /// dictionary.
        /// </summary>
        /// <typeparam name="T">type to cast to</typeparam>
        /// <param name="source">source dictionary</param>
        /// <param name="key">key used to lookup the value</param>
        /// <param name="find">function execute if cached value is not available</param>
        /// <returns>found or cached value</returns>
        public static T GetOrAdd<T>(this ConcurrentDictionary<string, Object> source, string key, Func<T> find)
        {
            if (!source.TryGetValue(key, out T value))
            {
                value = find();
                value = source.GetOrAdd(key, value) is T cached ? cached : value;
            }
            return value;
        }

        /// <summary>
        /// Attempts to get the value. If it is not available the provided
        /// function will be called to find the value and then added to the
        /// dictionary
        /// </summary>
        /// <typeparam name="T">type to cast to</typeparam>
        /// <param name="source">source dictionary</param>
        /// <param name="key">key used to lookup the value</param>
        /// <param name="find">function execute if cached value is not available</param>
        /// <returns>found or cached value</returns>
        public static async Task<T> GetOrAddAsync<T>(this ConcurrentDictionary<string, Object> source, string key, Func<Task<T>> find)
        {
            if (!source.TryGetValue(key, out T value))
            {
                value = await find();
                value = source.GetOrAdd(key, value) is T cached ? cached : value;
            }
            return value;
        }
    }
}
