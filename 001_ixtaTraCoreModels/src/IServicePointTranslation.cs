/*
 * Translatable name of a service point.
 */
namespace ixtaTra.Core.Models
{
    public interface IServicePointTranslation
    {
        string Name { get; set; }
    }
}
