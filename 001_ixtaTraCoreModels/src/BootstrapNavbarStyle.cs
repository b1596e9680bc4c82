/*
 * Navbar styles, each non-default Description pairing a background class with the matching navbar
 * contrast class.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapNavbarStyle : byte
    {
        [Description("")]
        Default,
        [Description("bg-primary navbar-dark")]
        Primary,
        [Description("bg-dark navbar-dark")]
        Dark,
        [Description("bg-light navbar-light")]
        Light
    }
}
