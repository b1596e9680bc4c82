/*
 * Contracts for importable records: a long-keyed entity with MigrationKey, child items tied to it
 * by ParentId and a short ItemId, and a generic parent exposing its items.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public interface IImportableEntity : IAccountEntity, IEntity<long>
    {
        string MigrationKey { get; set; }
    }

    public interface IImportableEntityItem : IAccountEntity
    {
        long ParentId { get; set; }

        short ItemId { get; set; }
    }

    public interface IImportableEntity<TItem> : IImportableEntity, IAccountEntity, IEntity<long>
        where TItem : class, IImportableEntityItem
    {
        ICollection<TItem> Items { get; }
    }
}
