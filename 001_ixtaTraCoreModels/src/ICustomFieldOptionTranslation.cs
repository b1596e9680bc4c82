/*
 * Translatable display text of one custom field option.
 */
namespace ixtaTra.Core.Models
{
    public interface ICustomFieldOptionTranslation
    {
        string Text { get; set; }
    }
}
