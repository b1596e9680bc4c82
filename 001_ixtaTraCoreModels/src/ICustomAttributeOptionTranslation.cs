/*
 * Translatable display text of one custom attribute option.
 */
namespace ixtaTra.Core.Models
{
    public interface ICustomAttributeOptionTranslation
    {
        string Text { get; set; }
    }
}
