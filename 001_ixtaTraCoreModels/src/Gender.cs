/*
 * Gender numbered from 1, so the zero default names neither value.
 */
namespace ixtaTra.Core.Models
{
    public enum Gender : byte
    {
        Male = 1,
        Female = 2
    }
}
