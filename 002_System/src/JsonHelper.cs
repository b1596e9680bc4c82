/*
 * Parses JSON text into a flat dictionary whose keys are dotted paths, with array positions as
 * numeric segments, so {"a":{"b":[1,2]}} yields the keys a.b.0 and a.b.1 with their leaf values.
 */
namespace System
{
    using System.Collections.Generic;
    using Newtonsoft.Json.Linq;

    public static class JsonHelper
    {
        public static Dictionary<string, object> DeserializeAndFlatten(string json)
        {
            var propertyValues = new Dictionary<string, object>();

            var rootToken = JToken.Parse(json);
            FillDictionaryFromJToken(propertyValues, rootToken, "");

            return propertyValues;
        }

        private static void FillDictionaryFromJToken(Dictionary<string, object> dict, JToken token, string prefix)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    foreach (var prop in token.Children<JProperty>())
                        FillDictionaryFromJToken(dict, prop.Value, Join(prefix, prop.Name));
                    break;

                case JTokenType.Array:
                    var index = 0;
                    foreach (var value in token.Children())
                    {
                        FillDictionaryFromJToken(dict, value, Join(prefix, index.ToString()));
                        index++;
                    }
                    break;

                default:
                    // A root that is a plain value is stored under the empty key; a path met
                    // twice, as with a property named a.b beside a nested a then b, makes Add
                    // throw.
                    dict.Add(prefix, ((JValue)token).Value);
                    break;
            }
        }

        private static string Join(string prefix, string name)
        {
            return string.IsNullOrEmpty(prefix) ? name : prefix + "." + name;
        }
    }
}
