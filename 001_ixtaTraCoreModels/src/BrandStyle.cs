/*
 * Bit flags for brand display; LogoAndName sets both bits, value 3.
 */
using System;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum BrandStyle : byte
    {
        None = 0,
        NameOnly = 0x01,
        LogoOnly = 0x02,
        LogoAndName = NameOnly | LogoOnly
    }
}
