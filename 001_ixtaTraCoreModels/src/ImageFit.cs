/*
 * Sets how an image fits its box. Each member's Description holds a text: empty for Default,
 * "img-cover" or "img-contain" otherwise.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum ImageFit : byte
    {
        [Description("")]
        Default = 0,
        [Description("img-cover")]
        Cover = 1,
        [Description("img-contain")]
        Contain = 2,
    }
}
