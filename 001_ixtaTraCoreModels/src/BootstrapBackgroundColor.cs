/*
 * Background colour choices, each Description holding the Bootstrap class for it; Default and
 * Custom carry an empty class.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapBackgroundColor : byte
    {
        [Description("")]
        Default,
        [Description("bg-primary")]
        Primary,
        [Description("bg-secondary")]
        Secondary,
        [Description("bg-dark")]
        Dark,
        [Description("bg-light")]
        Light,
        [Description("bg-success")]
        Success,
        [Description("bg-info")]
        Info,
        [Description("bg-warning")]
        Warning,
        [Description("bg-danger")]
        Danger,
        [Description("bg-transparent")]
        Transparent = 254,
        [Description("")]
        Custom = 255
    }
}
