/*
 * Weight units whose values are each unit's size in billionths of a gram. One unit converts to
 * another by the ratio of their values.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum WeightUnit : long
    {
        [Description("g")]
        Grams = 1_000_000_000L,
        [Description("kg")]
        Kilograms = 1_000_000_000_000L,
        [Description("oz")]
        Ounces = 28_349_523_125L,
        [Description("lb")]
        Pounds = 453_592_370_000L
    }
}
