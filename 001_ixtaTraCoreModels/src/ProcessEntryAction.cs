/*
 * The result recorded for each processed entry: ignored, inserted, updated or failed.
 */
namespace ixtaTra.Core.Models
{
    public enum ProcessEntryAction : int
    {
        Ignored = 0,
        Inserted = 1,
        Updated = 2,
        Failed = 3,
    }
}
