/*
 * Translatable name, description, path and meta description of a products category.
 */
namespace ixtaTra.Core.Models
{
    public interface IProductsCategoryTranslation
    {
        string Name { get; set; }

        string Description { get; set; }

        string Path { get; set; }

        string MetaDescription { get; set; }
    }
}
