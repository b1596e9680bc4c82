/*
 * Length units whose values are each unit's size in millionths of a millimetre. One unit converts
 * to another by the ratio of their values.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum LengthUnit : long
    {
        [Description("mm")]
        Millimeters =               1_000_000L,
        [Description("cm")]
        Centimeters =              10_000_000L,
        [Description("m")]
        Meters =                1_000_000_000L,
        [Description("in")]
        Inches =                   25_400_000L,
        [Description("ft")]
        Feet =                    304_800_000L,
    }
}
