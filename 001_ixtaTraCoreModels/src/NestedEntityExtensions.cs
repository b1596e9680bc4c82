/*
 * Walks a tree of entities linked by Parent and Children. GetPath collects a property along the
 * chain from the root down to the entity. GetAllChildren gathers every descendant depth first.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public static class NestedEntityExtensions
    {
        public static List<TProperty> GetPath<TEntity, TProperty>(this TEntity entity, Func<TEntity, TProperty> getProperty)
            where TEntity : class, INestedEntity<TEntity>
        {
            var list = new List<TProperty> { getProperty(entity) };

            while (entity.Parent != null)
            {
                entity = entity.Parent;
                // Inserting at the front keeps the root first, e.g. root A, child B and entity C
                // give [A, B, C].
                list.Insert(0, getProperty(entity));
            }

            return list;
        }

        public static List<TEntity> GetAllChildren<TEntity>(this TEntity entity)
            where TEntity : class, INestedEntity<TEntity>
        {
            var list = new List<TEntity>();

            void add(TEntity e)
            {
                // The starting entity is skipped, so only its descendants are returned.
                if (!ReferenceEquals(e, entity))
                {
                    list.Add(e);
                }

                foreach (var child in e.Children)
                {
                    add(child);
                }
            }

            add(entity);
            return list;
        }
    }
}
