/*
 * Chart kinds that Newtonsoft.Json writes as strings through StringEnumConverter, using each
 * EnumMember value, so BarStacked serializes as bar-stacked.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace ixtaTra.Core.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ChartType : byte
    {
        /// <summary>
        /// Numbering starts at 1, so the zero default names no chart kind.
        /// </summary>
        [EnumMember(Value = "line")]
        Line = 1,
        [EnumMember(Value = "bar")]
        Bar,
        [EnumMember(Value = "bar-stacked")]
        BarStacked,
        [EnumMember(Value = "horizontalBar")]
        HorizontalBar,
        [EnumMember(Value = "horizontalBar-stacked")]
        HorizontalBarStacked,
        [EnumMember(Value = "pie")]
        Pie,
        [EnumMember(Value = "doughnut")]
        Doughnut
    }
}
