/*
 * Translatable product text: title, summary, description, path and meta description.
 */
namespace ixtaTra.Core.Models
{
    public interface IProductTranslation
    {
        string Title { get; set; }

        string Summary { get; set; }

        string Description { get; set; }

        string Path { get; set; }

        string MetaDescription { get; set; }
    }
}
