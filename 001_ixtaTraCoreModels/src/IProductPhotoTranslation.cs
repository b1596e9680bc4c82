/*
 * Translatable title and description of a product photo.
 */
namespace ixtaTra.Core.Models
{
    public interface IProductPhotoTranslation
    {
        string Title { get; set; }

        string Description { get; set; }
    }
}
