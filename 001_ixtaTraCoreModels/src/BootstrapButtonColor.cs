/*
 * Button colour choices whose Description holds the Bootstrap btn- class; Default is 0 and carries
 * an empty class, and Danger is 8.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapButtonColor : byte
    {
        [Description("")]
        Default,
        [Description("btn-primary")]
        Primary,
        [Description("btn-secondary")]
        Secondary,
        [Description("btn-dark")]
        Dark,
        [Description("btn-light")]
        Light,
        [Description("btn-success")]
        Success,
        [Description("btn-info")]
        Info,
        [Description("btn-warning")]
        Warning,
        [Description("btn-danger")]
        Danger
    }
}
