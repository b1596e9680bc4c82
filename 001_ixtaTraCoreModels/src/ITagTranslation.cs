/*
 * Translatable name of a tag.
 */
namespace ixtaTra.Core.Models
{
    public interface ITagTranslation
    {
        string Name { get; set; }
    }
}
