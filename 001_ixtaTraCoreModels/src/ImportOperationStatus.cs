/*
 * Lifecycle states of an import run, from Draft through an end state.
 */
namespace ixtaTra.Core.Models
{
    public enum ImportOperationStatus : byte
    {
        Draft = 0,
        Queued = 1,
        Running = 2,
        Completed = 3,
        Cancelled = 4,
        Failed = 5,
    }
}
