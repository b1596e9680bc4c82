/*
 * Translatable title, path and meta description of a site page.
 */
namespace ixtaTra.Core.Models
{
    public interface ISitePageTranslation
    {
        string Title { get; set; }

        string Path { get; set; }

        string MetaDescription { get; set; }
    }
}
