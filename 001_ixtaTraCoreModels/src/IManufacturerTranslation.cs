/*
 * Translatable description and meta description of a manufacturer.
 */
namespace ixtaTra.Core.Models
{
    public interface IManufacturerTranslation
    {
        string Description { get; set; }

        string MetaDescription { get; set; }
    }
}
