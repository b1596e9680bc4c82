/*
 * Translatable name of a product variant.
 */
namespace ixtaTra.Core.Models
{
    public interface IProductVariantTranslation
    {
        string Name { get; set; }
    }
}
