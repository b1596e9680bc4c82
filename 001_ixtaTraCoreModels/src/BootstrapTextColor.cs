/*
 * Text colour choices whose Description holds the Bootstrap text- class, numbered 0 to 8 from
 * Default.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapTextColor : byte
    {
        [Description("")]
        Default,
        [Description("text-primary")]
        Primary,
        [Description("text-secondary")]
        Secondary,
        [Description("text-dark")]
        Dark,
        [Description("text-light")]
        Light,
        [Description("text-success")]
        Success,
        [Description("text-info")]
        Info,
        [Description("text-warning")]
        Warning,
        [Description("text-danger")]
        Danger,
        /// <summary>
        /// Custom is pinned at 255, the byte maximum, and adds no class of its own.
        /// </summary>
        [Description("")]
        Custom = 255
    }
}
