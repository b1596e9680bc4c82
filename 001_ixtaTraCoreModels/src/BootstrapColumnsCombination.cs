/*
 * Column layouts for a row, each Description giving the column widths as fractions. Apart from
 * OneColumn, which is 1, a value's decimal digits are its column widths in twelfths: 1/3 + 2/3 is
 * 4 and 8 twelfths, giving 48, and 1/4 + 1/2 + 1/4 gives 363.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapColumnsCombination : int
    {
        [Description("1/1")]
        OneColumn = 1,
        [Description("1/2 + 1/2")]
        TwoColumnsEqual = 66,
        [Description("1/3 + 2/3")]
        TwoColumnsOneThirdPlusTwoThirds = 48,
        [Description("2/3 + 1/3")]
        TwoColumnsTwoThirdsPlusOneThird = 84,
        [Description("1/4 + 3/4")]
        TwoColumnsOneQuarterPlusThreeQuarters = 39,
        [Description("3/4 + 1/4")]
        TwoColumnsThreeQuartersPlusOneQuarter = 93,
        [Description("1/3 + 1/3 + 1/3")]
        ThreeColumnsEqual = 444,
        [Description("1/4 + 1/2 + 1/4")]
        ThreeColumnsOneQuarterPlusOneHalfPlusOneQuarter = 363,
        [Description("1/6 + 2/3 + 1/6")]
        ThreeColumnsOneSixthPlusTwoThirdsPlusOneSixth = 282,
        [Description("1/4 + 1/4 + 1/4 + 1/4")]
        FourColumnsEqual = 3333
    }
}
