/*
 * Tree node whose self-referencing constraint makes Parent and Children the same entity type.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public interface INestedEntity<TEntity> where TEntity : class, INestedEntity<TEntity>
    {
        TEntity Parent { get; }

        ICollection<TEntity> Children { get; }
    }
}
