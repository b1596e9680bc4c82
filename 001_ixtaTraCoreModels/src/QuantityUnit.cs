/*
 * Units a quantity can be measured in, each with a short symbol as its Description.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum QuantityUnit : int
    {
        /// <summary>
        /// Pieces is zero, so a quantity whose unit was never set counts pieces.
        /// </summary>
        [Description("pcs")]
        Pieces = 0,
        [Description("g")]
        Grams = 1,
        [Description("kg")]
        Kilograms = 2,
        [Description("oz")]
        Ounces = 3,
        [Description("lb")]
        Pounds = 4,
        [Description("mm")]
        Millimeters = 11,
        [Description("cm")]
        Centimeters = 12,
        [Description("m")]
        Meters = 13,
        [Description("in")]
        Inches = 14,
        [Description("ft")]
        Feet = 15,                       // 12 inches
        /// <summary>
        /// The volume codes follow the same member order as VolumeUnit, but their numbers differ
        /// from that enum's.
        /// </summary>
        [Description("cm³")]
        CubicCentimeter = 31,
        [Description("lt")]
        Litre = 32,
        [Description("m³")]
        CubicMeter = 33,
        [Description("in³")]
        CubicInch = 34,
        [Description("ft³")]
        CubicFoot = 35,
        [Description("pt")]
        Pint = 36,                       //Pint is 16 fluid ounces and it's only for US
        [Description("gal")]
        Gallon = 37,
        [Description("bbl")]
        Barrel = 38,
    }
}
