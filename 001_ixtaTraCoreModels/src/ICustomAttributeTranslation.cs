/*
 * Translatable name of a custom attribute.
 */
namespace ixtaTra.Core.Models
{
    public interface ICustomAttributeTranslation
    {
        string Name { get; set; }
    }
}
