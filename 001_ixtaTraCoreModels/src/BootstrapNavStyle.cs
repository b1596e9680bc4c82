/*
 * Nav styles with their Bootstrap class; Default and Buttons both add no class here.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapNavStyle : byte
    {
        [Description("")]
        Default,
        [Description("nav-pills")]
        Pills,
        [Description("nav-tabs")]
        Tabs,
        [Description("")]
        Buttons
    }
}
