/*
 * Extension methods read, write and serialize IDictionary instances. The readers share one
 * convention: a null dictionary, a null key or a missing key yields null, default or false instead
 * of throwing. The bool and enum readers build on the string-returning Get overloads and then
 * parse the text. The writers Set, With and Increment add or replace an entry and return the
 * dictionary or the new value.
 */
using System.Linq;
using Newtonsoft.Json;


namespace System.Collections.Generic
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Unlike Set, this uses Add, so an existing key throws; the value is returned for inline
        /// use.
        /// </summary>
        public static TValue AddNew<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, TValue value)
        {
            source.Add(key, value);
            return value;
        }

        public static bool GetBool<TKey>(this IDictionary<TKey, string> source, TKey? key) where TKey : struct
        {
            // Get returns null for a null key, a null dictionary or a missing key, and
            // bool.TryParse fails on null. All of these cases, and unparsable text, give false;
            // only text that parses to true gives true.
            return bool.TryParse(source.Get(key), out var result) && result;
        }

        public static bool GetBool(this IDictionary<string, string> source, string key)
        {
            return bool.TryParse(source.Get(key), out var result) && result;
        }

        public static TEnum GetEnum<TEnum>(this IDictionary<string, string> source, string key) where TEnum: struct
        {
            // A missing key, or text that is neither a name nor a number of TEnum, returns
            // default(TEnum). That result cannot be told apart from a stored value equal to the
            // default.
            if (!Enum.TryParse(source.Get(key), out TEnum result))
                return default;
            else
                return result;
        }

        public static TEnum? GetEnumOrNull<TKey, TEnum>(this IDictionary<TKey, string> source, TKey? key) where TKey : struct where TEnum : struct
        {
            // Parses the same way as GetEnum, but failure returns null, so a caller can tell an
            // absent value from the enum's default.
            if (!Enum.TryParse(source.Get(key), out TEnum result))
                return null;
            else
                return result;
        }

        public static TValue Get<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey? key) where TKey : struct where TValue : class
        {
            if (key == null || source == null)
                return null;
            if (source.TryGetValue(key.Value, out var result))
                return result;
            else
                return null;
        }

        public static TValue Get<TValue>(this IDictionary<string, TValue> source, string key) where TValue:class
        {
            if (key == null || source == null)
                return null;
            if (source.TryGetValue(key, out var result))
                return result;
            else
                return null;
        }

        public static TValue? TryGet<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey? key) where TKey: struct where TValue : struct
        {
            if (key == null || source == null)
                return null;
            if (source.TryGetValue(key.Value, out var value))
                return value;
            else
                return null;
        }

        /// <summary>
        /// With an unconstrained TKey, key == null can be true only for reference or nullable key
        /// types; for a plain value type the check is always false.
        /// </summary>
        public static TValue? TryGet<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key) where TValue: struct
        {
            if (key == null || source == null)
                return null;
            if (source.TryGetValue(key, out var value))
                return value;
            else
                return null;
        }

        public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key) where TValue : struct
        {
            // A null dictionary, a null key and a missing key all return default(TValue), so a
            // stored default value looks the same as an absent one.
            if (key == null || source == null)
                return default;
            if (source.TryGetValue(key, out var result))
                return result;
            else
                return default;
        }

        public static TValue Get<TKey1, TKey2, TValue>(this IDictionary<TKey1, Dictionary<TKey2, TValue>> source, TKey1? key1, TKey2? key2) where TKey1 : struct where TKey2 : struct where TValue : class
        {
            if (key1 == null || key2 == null || source == null)
                return null;
            // The outer lookup must succeed before the inner dictionary is searched; a missing
            // outer key and a missing inner key both return null.
            if (source.TryGetValue(key1.Value, out var dict) && dict.TryGetValue(key2.Value, out var result))
                return result;
            else
                return null;
        }

        public static IDictionary<TKey, TValue> Set<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, TValue value)
        {
            // Adds or replaces the entry and returns the same dictionary, so calls can be chained.
            if (source.ContainsKey(key))
                source[key] = value;
            else
                source.Add(key, value);
            return source;
        }

        /// <summary>
        /// Adds or replaces the value associated with the specified key and returns the same IDictionary instance
        /// </summary>
        public static IDictionary<TKey, TValue> With<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, TValue value) where TValue: class
        {
            // Identical to Set apart from the class constraint on TValue.
            if (source.ContainsKey(key))
                source[key] = value;
            else
                source.Add(key, value);
            return source;
        }

        /// <summary>
        /// Увеличивает на указанную величину значение, связанное с заданным ключом.
        /// Если значения для ключа ещё не существует, то оно добавляется.
        /// </summary>
        /// <returns>
        /// Увеличенное значение, либо само значение, если это его первое появление.
        /// </returns>
        public static int Increment<TKey>(this IDictionary<TKey, int> source, TKey key, int value)
        {
            // A missing key is stored with value itself. Example: on an empty dictionary,
            // Increment(k, 3) stores and returns 3, and a second Increment(k, 2) returns 5.
            if (source.ContainsKey(key))
                source[key] += value;
            else
                source.Add(key, value);
            return source[key];
        }

        /// <summary>
        /// Проверяет, содержится ли в словаре указанная пара ключ-значение
        /// </summary>
        public static bool Contains<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, TValue value)
        {
            // object.Equals treats two nulls as equal, so a key mapped to null matches a null
            // value; a missing key always gives false.
            return source.TryGetValue(key, out var v) && object.Equals(value, v);
        }

        public static void RemoveMany<TKey, TValue>(this IDictionary<TKey, TValue> source, IEnumerable<TKey> keys)
        {
            // Keys that are not in the dictionary are passed to Remove as well; standard
            // dictionaries just return false for them.
            foreach (var key in keys)
                source.Remove(key);
        }

        public static string ToJson<TKey, TValue>(this IDictionary<TKey, TValue> values)
        {
            // Null and empty dictionaries both give null rather than an empty JSON object;
            // otherwise Json.NET serializes the entries.
            if (values == null || !values.Any())
                return null;
            else
                return JsonConvert.SerializeObject(values);
        }
    }
}
