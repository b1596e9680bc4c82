/*
 * Picks whether a person's first name or last name is shown first.
 */
namespace ixtaTra.Core.Models
{
    public enum NameOrder : byte
    {
        FirstNameFirst = 0,
        LastNameFirst = 1,
    }
}
