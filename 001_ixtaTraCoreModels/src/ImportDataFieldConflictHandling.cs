/*
 * Chooses what an import does when an incoming field clashes with an existing value.
 */
namespace ixtaTra.Core.Models
{
    public enum ImportDataFieldConflictHandling : byte
    {
        AddError = 0,
        DiscardExistingValue = 1,
        PreserveExistingValue = 2,
    }
}
