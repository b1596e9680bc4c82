/*
 * Translatable title of a custom field.
 */
namespace ixtaTra.Core.Models
{
    public interface ICustomFieldTranslation
    {
        string Title { get; set; }
    }
}
