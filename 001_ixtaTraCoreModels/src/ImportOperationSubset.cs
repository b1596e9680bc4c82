/*
 * Picks which processed import entries to take: all, successful only, or errors only.
 */
namespace ixtaTra.Core.Models
{
    public enum ImportOperationSubset : byte
    {
        All = 0,
        SuccessfulOnly = 1,
        ErrorsOnly = 2,
    }
}
