using System.Collections.Generic;

namespace System.Collections.Generic
{
    public interface IReadOnlyKeyValueCollection<TKey, TValue> : ICollection<TValue> where TKey : IComparable<TKey> where TValue : class, IKey<TKey>
    {
        /// <summary>
        /// Access the collection by an item's key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        TValue this[TKey key] { get; set; }

        /// <summary>
        /// Lookup all keys.
        /// </summary>
        /// <returns>All of the keys.</returns>
        ICollection<TKey> Keys { get; }

        /// <summary>
        /// Search the collection for a key. 
        /// </summary>
        /// <param name="key">The key to look for.</param>
        /// <returns>True if it exists, false if is does not.</returns>
        bool ContainsKey(TKey key);

        /// <summary>
        /// Try to get the value of a key.
        /// </summary>
        /// <param name="key">Key to get the value of.</param>
        /// <param name="value">Out value getting the value for the provided key.</param>
        /// <returns>The value with the provided key if it exists, Null if not.</returns>
        bool TryGetValue(TKey key, out TValue value);

        /// <summary>
        /// Looks up an item by key and returns it.
        /// </summary>
        /// <param name="key">key to look for.</param>
        /// <returns>Item containing the key or Null.</returns>
        TValue GetByKey(TKey key);

        /// <summary>
        /// Searchs for an item in a given position.
        /// </summary>
        /// <param name="index">The index of the item to look for.</param>
        /// <returns>Item at the provided position or Null.</returns>
        TValue GetByPosition(int index);
    }
}
