/*
 * Holds one imported record's field values, errors and warnings as string maps. It is built either
 * from a ready dictionary of values or from three JSON strings. Each map starts empty, so a JSON
 * part that is absent or empty leaves that map empty.
 */
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;

namespace ixtaTra.Core.Models
{
    public class ImportDataEntry
    {
        /// <summary>
        /// Shared by all instances and fixed to en-US, so parsing does not depend on the current
        /// thread culture.
        /// </summary>
        private static readonly JsonSerializerSettings _jsonSerializerSettings = new JsonSerializerSettings { Culture = CultureInfo.GetCultureInfo("en-US") };
        public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> Errors { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> Warnings { get; set; } = new Dictionary<string, string>();

        public ImportDataEntry(int entryId, Dictionary<string, string> values)
        {
            this.EntryId = entryId;
            // Replaces the default empty map with the caller's dictionary reference.
            this.Values = values;
        }

        public ImportDataEntry(int entryId, string jsonValues, string jsonErrors, string jsonWarnings)
        {
            this.EntryId = entryId;
            // Each part is parsed only when HasValue reports a value; otherwise the default empty
            // map stays.
            if (jsonValues.HasValue()) {
                this.Values = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonValues, _jsonSerializerSettings);
            }
            if (jsonErrors.HasValue()) {
                this.Errors = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonErrors, _jsonSerializerSettings);
            }
            if (jsonWarnings.HasValue()) {
                this.Warnings = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonWarnings, _jsonSerializerSettings);
            }
        }

        public int EntryId { get; }
    }
}
