/*
 * Derives a 64-bit variant key from attribute values: null or value-less input yields null,
 * otherwise the pairs are normalized before hashing.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Text;
using static System.StringExtensions;
using static System.ByteExtensions;

namespace ixtaTra.Core.Models
{
    public static class ProductVariantAttributeExtensions
    {
        public static long? GetVariantId(this IEnumerable<IProductAttribute> attributes)
        {
            if (attributes != null && attributes.Where(a => a.Value.HasValue()).Any())
            {
                // Example: (7,Red), (3,L), (7,Red) become ["3:L","7:Red"], so order and duplicates
                // do not change the bytes that are hashed.
                string jsonData = JsonConvert.SerializeObject(attributes.Where(a => a.Value.HasValue()).Select(a => a.AttributeId + ":" + a.Value).Distinct().OrderBy(v => v).ToArray());
                return Encoding.Unicode.GetBytes(jsonData).ToInt64Hash();
            }
            return null;
        }
    }
}
