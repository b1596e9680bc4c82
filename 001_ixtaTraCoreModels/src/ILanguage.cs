/*
 * Read-only language code, name and priority.
 */
namespace ixtaTra.Core.Models
{
    public interface ILanguage
    {
        string Code { get; }

        string Name { get; }

        int Priority { get; }
    }
}
