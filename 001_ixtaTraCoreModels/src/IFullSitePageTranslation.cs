/*
 * Read-only full title and path of a site page.
 */
namespace ixtaTra.Core.Models
{
    public interface IFullSitePageTranslation
    {
        string FullTitle { get; }

        string FullPath { get; }
    }
}
