/*
 * Text alignment choices with their Bootstrap class in Description; Default adds no class.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapTextAlign : byte
    {
        [Description("")]
        Default,
        [Description("text-left")]
        Left,
        [Description("text-center")]
        Center,
        [Description("text-right")]
        Right
    }
}
