/*
 * What a MergeExtensions.Merge call did to the entity collection: the entities it added, the ones
 * it updated from a form, and the ones it removed.
 */
namespace System.Collections.Generic
{
    public class MergeResult<T>
    {
        public List<T> Inserted { get; } = new List<T>();
        public List<T> Updated { get; } = new List<T>();
        public List<T> Deleted { get; } = new List<T>();
    }
}
