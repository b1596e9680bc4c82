using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace System.Collections.Generic
{
    /// <summary>
    /// A dictionary that tracks when it has changed from it's original state, and can reset that state.
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    public class TrackableDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        /// <summary>
        /// Raised whenever the dictionary is mutated.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Raises the Changed event.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected virtual void OnChanged(EventArgs e)
        {
            _hasChanges = true;
            Changed?.Invoke(this, e);
        }

        private bool _hasChanges = false;

        /// <summary>
        /// Check if the dictionary has been mutated.
        /// </summary>
        /// <returns>True if the dictionary has been mutated, false if it has not.</returns>
        public bool HasChanges()
        {
            return _hasChanges;
        }

        /// <summary>
        /// Reset the changed state of the dictionary.
        /// </summary>
        public void ClearChanges()
        {
            _hasChanges = false;
        }



        /// <summary>
        /// Internal dictionary.
        /// </summary>
        private Dictionary<TKey, TValue> pairs = new Dictionary<TKey, TValue>();

        /// <summary>
        /// Keys of the tracking dictionary.
        /// </summary>
        public ICollection<TKey> Keys { get { return pairs.Keys; } }

        /// <summary>
        /// Values in the tracking dictonary.
        /// </summary>
        public ICollection<TValue> Values { get { return pairs.Values; } }

        /// <summary>
        /// Total count of items in the dictionary.
        /// </summary>
        public int Count { get { return pairs.Count; } }

        /// <summary>
        /// Is the dictionary read only?
        /// </summary>
        public bool IsReadOnly { get { return ((ICollection<KeyValuePair<TKey, TValue>>)pairs).IsReadOnly; } }

        /// <summary>
        /// Check if the dictionary contains an item.
        /// </summary>
        /// <param name="item">Key/value pair to check.</param>
        /// <returns>True if it exists, false if it does not.</returns>
        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            return pairs.Contains(item);
        }

        /// <summary>
        /// Check if the dictionary contains an item.
        /// </summary>
        /// <param name="key">Key to check.</param>
        /// <returns>True if it exists, false if it does not.</returns>
        public bool ContainsKey(TKey key)
        {
            return pairs.ContainsKey(key);
        }

        /// <summary>
        /// Copy the dictionary to an array.
        /// </summary>
        /// <param name="array">Array to copy to.</param>
        /// <param name="arrayIndex">Index to start copying at.</param>
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<TKey, TValue>>)pairs).CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Try to obtain a value.
        /// </summary>
        /// <param name="key">Key to look up.</param>
        /// <param name="value">Value to retrieve.</param>
        /// <returns>True if a vlaue exists, False if a value with that key does not.</returns>
        public bool TryGetValue(TKey key, out TValue value)
        {
            return pairs.TryGetValue(key, out value);
        }

        /// <summary>
        /// Get the enumerator of the dictionary.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return pairs.GetEnumerator();
        }

        /// <summary>
        /// Get hte enumerator of dictionary.
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return pairs.GetEnumerator();
        }

        /// <summary>
        /// Get a value by a key.
        /// </summary>
        /// <param name="key">Key of the item to retrieve.</param>
        /// <returns>Value from a look up by key.</returns>
        public TValue this[TKey key]
        {
            get { return pairs[key]; }
            set
            {
                TValue originalValue;
                if (!pairs.TryGetValue(key, out originalValue) || !Equals(originalValue, value))
                {
                    pairs[key] = value;
                    OnChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Add a pair to the dictionary by key and value.
        /// </summary>
        /// <param name="key">Key of the key/value pair to add.</param>
        /// <param name="value">Value of the key/value pair to add.</param>
        public void Add(TKey key, TValue value)
        {
            pairs.Add(key, value);
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Add a pair to the dictionary via a KeyValuePair.
        /// </summary>
        /// <param name="item">Key/value pair to add.</param>
        public void Add(KeyValuePair<TKey, TValue> item)
        {
            ((ICollection<KeyValuePair<TKey, TValue>>)pairs).Add(item);
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Add a collection of items to the dictionary from a collection of key/value pairs.
        /// </summary>
        /// <param name="items">Collection of key/value pairs to add.</param>
        public void AddRange(IEnumerable<KeyValuePair<TKey, TValue>> items)
        {
            foreach (var pair in items)
            {
                Add(pair);
            }
        }

        /// <summary>
        /// Clear all values in the dictionary.
        /// </summary>
        public void Clear()
        {
            if (pairs.Any())
            {
                pairs.Clear();
                OnChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Remove a key/value pair from the dictionary by key.
        /// </summary>
        /// <param name="key">Key of the key/value pair to remove.</param>
        /// <returns>True if the key/value pair is successfully removed, false if not.</returns>
        public bool Remove(TKey key)
        {
            if (pairs.ContainsKey(key))
            {
                pairs.Remove(key);
                OnChanged(EventArgs.Empty);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Remove a key/value pair from the dictionary
        /// </summary>
        /// <param name="item">Key/value pair to remove.</param>
        /// <returns>True if the key/value pair is successfully removed, false if not.</returns>
        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            var removed = ((ICollection<KeyValuePair<TKey, TValue>>)pairs).Remove(item);
            if (removed)
            {
                OnChanged(EventArgs.Empty);
            }
            return removed;
        }

    }
}
