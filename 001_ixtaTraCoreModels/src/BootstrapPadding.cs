/*
 * Padding steps whose value matches the Bootstrap p- class, p-0 to p-5; Default sits at -1 and
 * adds no class.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapPadding : short
    {
        [Description("")]
        Default = -1,
        [Description("p-0")]
        Zero = 0,
        [Description("p-1")]
        One,
        [Description("p-2")]
        Two,
        [Description("p-3")]
        Three,
        [Description("p-4")]
        Four,
        [Description("p-5")]
        Five
    }
}
