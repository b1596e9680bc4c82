/*
 * Font sizes whose value equals the pixel size, 12 to 20, with Default at 0; Description gives the
 * display text.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum HtmlFontSize : byte
    {
        [Description("Default")]
        Default = 0,
        /// <summary>
        /// Names start with an underscore because a C# identifier cannot begin with a digit.
        /// </summary>
        [Description("12 px")]
        _12px = 12,
        [Description("13 px")]
        _13px = 13,
        [Description("14 px")]
        _14px = 14,
        [Description("15 px")]
        _15px = 15,
        [Description("16 px")]
        _16px = 16,
        [Description("17 px")]
        _17px = 17,
        [Description("18 px")]
        _18px = 18,
        [Description("19 px")]
        _19px = 19,
        [Description("20 px")]
        _20px = 20
    }
}
