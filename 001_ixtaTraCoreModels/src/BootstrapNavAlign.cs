/*
 * Nav alignment choices whose Description holds the Bootstrap classes to add; Left needs none, and
 * Justified adds two classes.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapNavAlign : byte
    {
        [Description("")]
        Left,
        [Description("justify-content-center")]
        Center,
        [Description("justify-content-end")]
        Right,
        [Description("nav-justified nav-lg-justified")]
        Justified,
        [Description("nav-fill")]
        Fill,
        [Description("flex-column")]
        Vertical
    }
}
