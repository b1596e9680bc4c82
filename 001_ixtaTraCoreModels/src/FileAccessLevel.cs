/*
 * File visibility, with Private as the zero default and Public as 1.
 */
namespace ixtaTra.Core.Models
{
    public enum FileAccessLevel : byte
    {
        Private = 0,
        Public = 1
    }
}
