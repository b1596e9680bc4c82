/*
 * Wraps a string dictionary of provider settings. Each IDictionary member is implemented
 * explicitly and forwards to the wrapped dictionary, so callers reach them only through an
 * IDictionary-typed reference. GetMd5Hash serializes the wrapper to JSON and passes the text to
 * ToMd5Hash, which returns a Guid fingerprint of the current settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json;


namespace ixtaTra.Core.Models
{
    public class PaymentProviderSettings : IDictionary<string, string>
    {
        private readonly IDictionary<string, string> _source;

        /// <summary>
        /// Wraps a new empty Dictionary, whose default string comparison is ordinal and
        /// case-sensitive, so "Key" and "key" are separate entries.
        /// </summary>
        public PaymentProviderSettings() : this(new Dictionary<string, string>()) { }

        /// <summary>
        /// The dictionary is stored, not copied, so changes made through either reference show in
        /// the other and in later hashes. The JSON follows the wrapped dictionary's enumeration
        /// order, so the same pairs added in a different order can give a different hash.
        /// </summary>
        public PaymentProviderSettings(IDictionary<string, string> settings) => _source = settings;

        /// <summary>
        /// Get MD5 hash of payment provider setting values
        /// </summary>
        public Guid GetMd5Hash() => JsonConvert.SerializeObject(this).ToMd5Hash();

        #region IDictionary

        /// <summary>
        /// The getter follows the IDictionary contract and throws KeyNotFoundException for a
        /// missing key; use TryGetValue to probe.
        /// </summary>
        string IDictionary<string, string>.this[string key] { get => _source[key]; set => _source[key] = value; }
        ICollection<string> IDictionary<string, string>.Keys => _source.Keys;
        ICollection<string> IDictionary<string, string>.Values => _source.Values;
        int ICollection<KeyValuePair<string, string>>.Count => _source.Count;
        bool ICollection<KeyValuePair<string, string>>.IsReadOnly => _source.IsReadOnly;
        void IDictionary<string, string>.Add(string key, string value) => _source.Add(key, value);
        void ICollection<KeyValuePair<string, string>>.Add(KeyValuePair<string, string> item) => _source.Add(item);
        void ICollection<KeyValuePair<string, string>>.Clear() => _source.Clear();
        bool ICollection<KeyValuePair<string, string>>.Contains(KeyValuePair<string, string> item) => _source.Contains(item);
        bool IDictionary<string, string>.ContainsKey(string key) => _source.ContainsKey(key);        
        void ICollection<KeyValuePair<string, string>>.CopyTo(KeyValuePair<string, string>[] array, int arrayIndex) => _source.CopyTo(array, arrayIndex);
        IEnumerator<KeyValuePair<string, string>> IEnumerable<KeyValuePair<string, string>>.GetEnumerator() => _source.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _source.GetEnumerator();
        bool IDictionary<string, string>.Remove(string key) => _source.Remove(key);
        bool ICollection<KeyValuePair<string, string>>.Remove(KeyValuePair<string, string> item) => _source.Remove(item);
        bool IDictionary<string, string>.TryGetValue(string key, out string value) => _source.TryGetValue(key, out value);
        #endregion
    }
}
