using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum VolumeUnit : long
    {
        [Description("cm³")]
        CubicCentimeter = 1_000_000L,
        [Description("lt")]
        Litre = 1_000_000_000L,             //Liter (allowed in Greek and British English)
        [Description("m³")]
        CubicMeter = 1_000_000_000_000L,
        [Description("in³")]
        CubicInch = 16387064L,                  // cubic inch
        [Description("ft³")]
        CubicFoot = 28316846592L,               // cubic foot
        [Description("pt³")]
        Pint = 473176473L,                      // pint (US)
        [Description("gal")]
        Gallon = 3785411784L,                   // gallon (US)
        [Description("bbl")]
        Barrel = 158987294928L,                 // Barrel (42US gallons each of which equals 3.785411784 liters)
    }
}
