/*
 * Container modes with their Bootstrap class; Centered and StretchBackground share container, and
 * StretchContentNoPadding has none.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapContainer : byte
    {
        [Description("container")]
        Centered,
        [Description("container")]
        StretchBackground,
        [Description("container-fluid")]
        StretchContent,
        [Description("")]
        StretchContentNoPadding
    }
}
