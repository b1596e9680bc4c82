/*
 * Where the header menu is placed: above or below the header.
 */
namespace ixtaTra.Core.Models
{
    public enum SiteHeaderMenuPosition : byte
    {
        AboveHeader = 1,
        BelowHeader = 2
    }
}
