/*
 * Font weight choices with their Bootstrap class in Description; Default adds no class.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapFontWeight : byte
    {
        [Description("")]
        Default,
        [Description("font-weight-normal")]
        Normal,
        [Description("font-weight-bold")]
        Bold
    }
}
