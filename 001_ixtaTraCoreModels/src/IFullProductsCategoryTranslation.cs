/*
 * Read-only full name and path of a category, plus the names of its top three levels.
 */
namespace ixtaTra.Core.Models
{
    public interface IFullProductsCategoryTranslation
    {
        string FullName { get; }

        string FullPath { get; }

        string TopLevelName { get; }

        string SecondLevelName { get; }

        string ThirdLevelName { get; }
    }
}
