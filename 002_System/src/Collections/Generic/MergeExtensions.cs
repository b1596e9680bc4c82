/*
 * Reconciles an existing entity collection in place against an incoming sequence of forms by
 * removing unmatched entities, updating matched ones and adding new ones. Every overload first
 * classifies all entities and forms, then applies changes in a fixed order: removals, then
 * updates, then inserts. Because of that order, the collection is never changed while it is being
 * enumerated. The int overload pairs each form with the entity whose index property equals the
 * form's 1-based position, and the short overload follows the same steps. The factory and
 * key-based overloads delegate to the general isMatch/isNew/insert overload, and each call returns
 * a MergeResult listing the deleted, updated and inserted entities.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace System.Collections.Generic
{
    public static class MergeExtensions
    {
        /// <summary>
        /// Matches by position: the form at zero-based i corresponds to the entity whose index
        /// property is i + 1. Example: entities with indexes 1, 2, 3 and two forms give updates for
        /// 1 and 2 and a deletion of 3. With four forms and entities 1 and 2, the forms at
        /// positions 3 and 4 become new entities. Entities with an index of zero or below match no
        /// form and are neither updated nor deleted.
        /// </summary>
        public static MergeResult<TEntity> Merge<TEntity, TForm>(this ICollection<TEntity> entities, IList<TForm> forms, Expression<Func<TEntity, int>> indexProperty, Action<TEntity, TForm> update)
            where TEntity : class, new()
        {
            Func<TEntity, int> getIndex = indexProperty.Compile();
            MergeResult<TEntity> result = new MergeResult<TEntity>();
            Dictionary<int, TForm> pendingInserts = new Dictionary<int, TForm>();
            List<(TEntity entity, TForm form)> pendingUpdates = new List<(TEntity entity, TForm form)>();

            // The setter is needed to stamp the position onto inserted entities, so the lambda
            // must be a plain property access such as e => e.Position. A field access, a
            // conversion or any other body yields null here and throws.
            PropertyInfo propertyInfo = (indexProperty.Body as MemberExpression)?.Member as PropertyInfo;
            if (propertyInfo == null)
            {
                throw new ArgumentException("Argument indexProperty must represent a property");
            }

            for (int i = 0; i != forms.Count; ++i)
            {
                int intendedIndex = i + 1;
                TForm formChild = forms[i];
                // This is a linear search per form, so cost grows with entities times forms. If
                // two entities share an index, only the first one found is updated and the other
                // is left as it is.
                TEntity existingEntity = entities.FirstOrDefault(e => getIndex(e) == intendedIndex);
                if (existingEntity == null)
                {
                    // Each intendedIndex is produced once, so the keys are unique and this Add
                    // cannot throw on a duplicate.
                    pendingInserts.Add(intendedIndex, formChild);
                }
                else
                {
                    pendingUpdates.Add((existingEntity, formChild));
                }
            }
            // Entities positioned beyond the last form are only collected here, because removing
            // them inside this foreach would break the enumeration on collections such as List.
            foreach (TEntity entity in entities)
            {
                int index = getIndex(entity);
                if (index > forms.Count)
                {
                    result.Deleted.Add(entity);
                }
            }

            // Removals run before updates and inserts, so the update callback never sees an entity
            // that is about to be dropped.
            foreach (TEntity childToKill in result.Deleted)
            {
                entities.Remove(childToKill);
            }
            foreach ((TEntity entity, TForm form) in pendingUpdates)
            {
                update(entity, form);
                result.Updated.Add(entity);
            }
            foreach (KeyValuePair<int, TForm> childToAdd in pendingInserts)
            {
                TEntity child = new TEntity();
                // The position is assigned before update runs, so the callback can read it and can
                // also overwrite it.
                propertyInfo.SetValue(child, childToAdd.Key);
                update(child, childToAdd.Value);

                entities.Add(child);
                result.Inserted.Add(child);
            }

            return result;
        }

        /// <summary>
        /// Same steps as the int overload, for entities whose index property is a short.
        /// </summary>
        public static MergeResult<TEntity> Merge<TEntity, TForm>(this ICollection<TEntity> entities, IList<TForm> forms, Expression<Func<TEntity, short>> indexProperty, Action<TEntity, TForm> update)
            where TEntity : class, new()
        {
            Func<TEntity, short> getIndex = indexProperty.Compile();
            MergeResult<TEntity> result = new MergeResult<TEntity>();
            Dictionary<short, TForm> pendingInserts = new Dictionary<short, TForm>();
            List<(TEntity entity, TForm form)> pendingUpdates = new List<(TEntity entity, TForm form)>();

            PropertyInfo propertyInfo = (indexProperty.Body as MemberExpression)?.Member as PropertyInfo;
            if (propertyInfo == null)
            {
                throw new ArgumentException("Argument indexProperty must represent a property");
            }

            for (short i = 0; i != forms.Count; i++)
            {
                short intendedIndex = i.Add(1);
                TForm formChild = forms[i];
                TEntity existingEntity = entities.FirstOrDefault(e => getIndex(e) == intendedIndex);
                if (existingEntity == null)
                {
                    pendingInserts.Add(intendedIndex, formChild);
                }
                else
                {
                    pendingUpdates.Add((existingEntity, formChild));
                }
            }
            foreach (TEntity entity in entities)
            {
                short index = getIndex(entity);
                // The short index is widened to int for the comparison with forms.Count.
                if (index > forms.Count)
                {
                    result.Deleted.Add(entity);
                }
            }

            foreach (TEntity childToKill in result.Deleted)
            {
                entities.Remove(childToKill);
            }
            foreach ((TEntity entity, TForm form) in pendingUpdates)
            {
                update(entity, form);
                result.Updated.Add(entity);
            }
            foreach (KeyValuePair<short, TForm> childToAdd in pendingInserts)
            {
                TEntity child = new TEntity();
                propertyInfo.SetValue(child, childToAdd.Key);
                update(child, childToAdd.Value);

                entities.Add(child);
                result.Inserted.Add(child);
            }

            return result;
        }

        /// <summary>
        /// General form: an entity survives only if some non-new form satisfies isMatch with it,
        /// and the first such form wins. Nothing stops one form from matching several entities, in
        /// which case each of them is updated from it. New forms are never matched, only inserted
        /// through the insert factory.
        /// </summary>
        public static MergeResult<TEntity> Merge<TEntity, TForm>(this ICollection<TEntity> entities, IEnumerable<TForm> forms, Func<TEntity, TForm, bool> isMatch, Func<TForm, bool> isNew, Func<TForm, TEntity> insert, Action<TEntity, TForm> update)
        {
            MergeResult<TEntity> result = new MergeResult<TEntity>();

            List<TForm> insertForms = new List<TForm>();
            List<Tuple<TEntity, TForm>> updateForms = new List<Tuple<TEntity, TForm>>();

            // forms is enumerated once here and again for each entity below, so it must yield the
            // same items each time. isNew is likewise called repeatedly for the same form.
            foreach (TForm form in forms)
            {
                if (isNew(form))
                {
                    insertForms.Add(form);
                }
            }

            foreach (TEntity existing in entities)
            {
                bool deleted = true;
                foreach (TForm form in forms)
                {
                    if (isNew(form))
                    {
                        continue;
                    }
                    if (isMatch(existing, form))
                    {
                        updateForms.Add(Tuple.Create(existing, form));
                        deleted = false;
                        break;
                    }
                }
                if (deleted)
                {
                    result.Deleted.Add(existing);
                }
            }

            foreach (TEntity entity in result.Deleted)
            {
                entities.Remove(entity);
            }
            foreach (Tuple<TEntity, TForm> items in updateForms)
            {
                update(items.Item1, items.Item2);
                result.Updated.Add(items.Item1);
            }
            // The insert factory's result is added as it is, and the update callback is not called
            // for it here.
            foreach (TForm formToInsert in insertForms)
            {
                TEntity newEntity = insert(formToInsert);
                entities.Add(newEntity);
                result.Inserted.Add(newEntity);
            }

            return result;
        }

        /// <summary>
        /// Builds each inserted entity with create and fills it through update, so update runs once
        /// for every inserted form.
        /// </summary>
        public static MergeResult<TEntity> Merge<TEntity, TForm>(this ICollection<TEntity> entities, IEnumerable<TForm> forms, Func<TEntity, TForm, bool> isMatch, Func<TForm, bool> isNew, Func<TEntity> create, Action<TEntity, TForm> update)
        {
            return entities.Merge(forms, isMatch, isNew, f => {
                TEntity newEntity = create();
                update(newEntity, f);
                return newEntity;
            }, update);
        }

        /// <summary>
        /// Same as the factory variant, but constructs inserted entities with the parameterless
        /// constructor.
        /// </summary>
        public static MergeResult<TEntity> Merge<TEntity, TForm>(this ICollection<TEntity> entities, IEnumerable<TForm> forms, Func<TEntity, TForm, bool> isMatch, Func<TForm, bool> isNew, Action<TEntity, TForm> update)
            where TEntity : new()
        {
            return entities.Merge(forms, isMatch, isNew, f => {
                TEntity newEntity = new TEntity();
                update(newEntity, f);
                return newEntity;
            }, update);
        }

        /// <summary>
        /// Position-aware variant: each form is numbered from 1 in enumeration order, and that
        /// number is passed to isNew, isMatch and update. Example: forms A, B, C get 1, 2, 3, and
        /// if isNew(B, 2) is true, B is inserted and update receives 2 for the new entity.
        /// </summary>
        public static MergeResult<TEntity> Merge<TEntity, TForm>(this ICollection<TEntity> entities, IEnumerable<TForm> forms, Func<TEntity, TForm, int, bool> isMatch, Func<TForm, int, bool> isNew, Action<TEntity, TForm, int> update)
            where TEntity : new()
        {
            int formIndex = 0;
            MergeResult<TEntity> result = new MergeResult<TEntity>();
            Dictionary<int, TForm> pendingInserts = new Dictionary<int, TForm>();
            List<Tuple<TEntity, TForm, int>> pendingUpdates = new List<Tuple<TEntity, TForm, int>>();

            //note this is done before occuring a single update so the isnew will not be impacted by updates.
            foreach (TForm form in forms)
            {
                formIndex++;
                if (isNew(form, formIndex))
                {
                    // formIndex only increases, so each key is added once.
                    pendingInserts.Add(formIndex, form);
                }
            }

            foreach (TEntity existing in entities)
            {
                // The counter restarts for each entity, so every form gets the same number it had
                // in the insert pass as long as forms enumerates in the same order.
                formIndex = 0;
                bool deleted = true;
                foreach (TForm form in forms)
                {
                    formIndex++;
                    if (isNew(form, formIndex))
                    {
                        continue;
                    }
                    if (isMatch(existing, form, formIndex))
                    {
                        pendingUpdates.Add(Tuple.Create(existing, form, formIndex));
                        deleted = false;
                        break;
                    }
                }
                if (deleted)
                {
                    result.Deleted.Add(existing);
                }
            }

            foreach (TEntity entity in result.Deleted)
            {
                entities.Remove(entity);
            }
            foreach (Tuple<TEntity, TForm, int> items in pendingUpdates)
            {
                update(items.Item1, items.Item2, items.Item3);
                result.Updated.Add(items.Item1);
            }
            foreach (KeyValuePair<int, TForm> formToInsert in pendingInserts)
            {
                TEntity newEntity = new TEntity();
                update(newEntity, formToInsert.Value, formToInsert.Key);
                entities.Add(newEntity);
                result.Inserted.Add(newEntity);
            }

            return result;
        }

        /// <summary>
        /// Key-based variant: both key selectors are fused into one compiled equality test that
        /// reuses each lambda body with its own parameter. For example, e =&gt; e.Id and f =&gt;
        /// f.Id become (e, f) =&gt; e.Id == f.Id.
        /// </summary>
        public static MergeResult<TEntity> Merge<TEntity, TForm, TKey>(this ICollection<TEntity> entities, IEnumerable<TForm> forms, Expression<Func<TEntity, TKey>> entityKey, Expression<Func<TForm, TKey>> formKey, Action<TEntity, TForm> update)
            where TEntity : new()
        {
            Func<TEntity, TForm, bool> isMatch = Expression.Lambda<Func<TEntity, TForm, bool>>(Expression.Equal(entityKey.Body, formKey.Body), entityKey.Parameters[0], formKey.Parameters[0]).Compile();

            // A form counts as new when no current entity shares its key. The general overload
            // calls this for every form before any entity is removed, so removals do not turn
            // existing keys into inserts.
            return entities.Merge(forms, isMatch, (f) => !entities.Any(e => isMatch(e, f)), (f) => {
                TEntity newEntity = new TEntity();
                update(newEntity, f);
                return newEntity;
            }, update);
        }
    }
}
