/*
 * Extension methods reorder, add to, remove from and search ICollection and IList instances in
 * place, and two wrapper classes present a collection under a base or derived element type. The
 * removal helpers share one pattern. The predicate overload of Remove scans, removes the first
 * match and restarts, and both set-based Remove overloads turn their items into a HashSet and
 * delegate to it. The wrappers hold only a reference to the wrapped collection, so every change
 * made through a wrapper lands in the underlying collection, and Count always mirrors it.
 */
using System.Linq;

namespace System.Collections.Generic
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Swaps the element at id with its predecessor. An out-of-range id or id 0 returns false
        /// without changing anything. For [a, b, c], MovePrev(2) gives [a, c, b] and returns true.
        /// </summary>
        public static bool MovePrev<T>(this IList<T> list, int id)
        {
            if (id < 0 || id >= list.Count)
                return false;
            if (id > 0)
            {
                var temp = list[id - 1];
                list[id - 1] = list[id];
                list[id] = temp;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of MovePrev: swaps the element with the one after it, so the last index and
        /// out-of-range ids return false. For [a, b, c], MoveNext(0) gives [b, a, c].
        /// </summary>
        public static bool MoveNext<T>(this IList<T> list, int id)
        {
            if (id < 0 || id >= list.Count)
                return false;
            if (id < list.Count - 1)
            {
                var temp = list[id + 1];
                list[id + 1] = list[id];
                list[id] = temp;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds item first and then items in array order; the separate first parameter means at
        /// least one item is always given.
        /// </summary>
        public static void Add<T>(this ICollection<T> collection, T item, params T[] items)
        {
            collection.Add(item);
            collection.AddRange(items);
        }

        public static void AddRange<T>(this ICollection<T> source, IEnumerable<T> items)
        {
            foreach (var item in items)
                source.Add(item);
        }

        /// <summary>
        /// When the receiver's static type is HashSet&lt;T&gt;, this overload is more specific than
        /// the ICollection one, so it is chosen and each item goes through AddUnique.
        /// </summary>
        public static void AddRange<T>(this HashSet<T> source, IEnumerable<T> items)
        {
            foreach (var item in items)
                source.AddUnique(item);
        }

        /// <summary>
        /// Добавляет элемент в коллекцию, если он не null. 
        /// </summary>
        /// <returns> true, если элемент был добавлен в коллекцию; false - иначе.</returns>
        public static bool AddIfNotNull<T>(this ICollection<T> source, T item) where T : class
        {
            // A null item is skipped; the return value repeats the null test.
            if (item != null)
                source.Add(item);
            return item != null;
        }

        /// <summary>
        /// Создает новый экземпляр класса-наследника от T, добавляет его в коллекцию и возвращает.
        /// </summary>
        public static T InsertNew<T>(this IList<T> collection, int index) where T : new()
        {
            // The instance is created with T's parameterless constructor before insertion, so
            // index follows IList.Insert rules: 0..Count, where Count appends.
            var item = new T();
            collection.Insert(index, item);
            return item;
        }

        /// <summary>
        /// Создает новый экземпляр класса-наследника от T, добавляет его в коллекцию и возвращает.
        /// </summary>
        public static T AddNew<T>(this ICollection<T> collection) where T : new()
        {
            var item = new T();
            collection.Add(item);
            return item;
        }

        /// <summary>
        /// Добавляет переданный экземпляр класса-наследника от T в коллекцию и возвращает его.
        /// </summary>
        public static U AddNew<T, U>(this ICollection<T> collection, U t) where U : T
        {
            // Returning the argument typed as U lets the caller keep the derived type after adding
            // it to a collection of T.
            collection.Add(t);
            return t;
        }

        public static ICollection<T> Remove<T>(this ICollection<T> collection, params T[] items)
        {
            // Items become a HashSet, so each membership test during the scan is a hash lookup and
            // duplicates among items collapse. Every matching element, including repeated ones, is
            // removed, and the removed elements are returned.
            var item_set = new HashSet<T>(items);
            return collection.Remove(x => item_set.Contains(x));
        }

        public static ICollection<T> Remove<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            var item_set = new HashSet<T>(items);
            return collection.Remove(x => item_set.Contains(x));
        }

        public static ICollection<T> Remove<T>(this ICollection<T> collection, Func<T, bool> predicate)
        {
            var removed = new List<T>();
            bool last_removed;
            // Removing inside foreach invalidates the enumerator of standard collections, so each
            // pass stops at the first match and the scan restarts from the beginning. The loop
            // ends on a pass that finds no match; with n matches this takes n+1 passes, and
            // removed lists matches in the order they were found.
            do
            {
                last_removed = false;
                foreach (T i in collection)
                    if (predicate.Invoke(i))
                    {
                        collection.Remove(i);
                        removed.Add(i);
                        last_removed = true;
                        break;
                    }
            } while (last_removed);
            return removed;
        }

        public static ICollection<T> RemoveAll<T>(this ICollection<T> collection)
        {
            var removed = new List<T>();
            bool last_removed;
            // Same restart pattern as the predicate Remove but with no test: each pass removes the
            // first element the enumerator yields, until a pass yields none. An empty collection
            // returns an empty list.
            do
            {
                last_removed = false;
                foreach (T i in collection)
                {
                    collection.Remove(i);
                    removed.Add(i);
                    last_removed = true;
                    break;
                }
            } while (last_removed);
            return removed;
        }

        //Отслеживание предложения о добавлении в .Net Framework:
        //http://connect.microsoft.com/VisualStudio/feedback/details/773100/add-ienumerable-t-indexof-predicate0
        public static int IndexOf<T>(this ICollection<T> collection, Func<T, bool> predicate)
        {
            // i starts at -1 and is incremented before the test, so it equals the zero-based
            // enumeration position of the current item. For [x, y, z], matching y returns 1, and
            // no match or an empty collection returns -1.
            int i = -1;
            foreach (T item in collection)
            {
                ++i;
                if (predicate.Invoke(item))
                    return i;
            }
            return -1;
        }
    }

    /// <summary>
    /// Обеспечивает представление коллекции с элементами одного типа в виде коллекции с элементами другого типа,
    /// являющегося базовым для первого (т.е. коллекцию с присутствующим в наличии приведением типов вверх).
    /// </summary>
    public class InnerCollectionWrapper<Tin, Tout> : ICollection<Tout> where Tin : Tout
    {
        /// <summary>
        /// Upcasting view: reading yields Tin items as Tout, which always succeeds because Tin
        /// derives from Tout.
        /// </summary>
        private readonly ICollection<Tin> baseCollection;

        public InnerCollectionWrapper(ICollection<Tin> Collection)
        {
            baseCollection = Collection;
        }

        public int Count
        {
            get { return baseCollection.Count; }
        }

        public bool IsReadOnly
        {
            get { return baseCollection.IsReadOnly; }
        }

        public void Add(Tout item)
        {
            // Add, Contains and Remove cast the Tout argument down to Tin, so an argument that is
            // not a Tin throws InvalidCastException.
            baseCollection.Add((Tin)item);
        }

        public void Clear()
        {
            baseCollection.Clear();
        }

        public bool Contains(Tout item)
        {
            return baseCollection.Contains((Tin)item);
        }

        public void CopyTo(Tout[] array, int arrayIndex)
        {
            // Materializes a Tout array from the wrapped items first and then copies it, so the
            // destination bounds rules of Array.CopyTo apply.
            baseCollection.Cast<Tout>().ToArray().CopyTo(array, arrayIndex);
        }

        public IEnumerator<Tout> GetEnumerator()
        {
            return baseCollection.Cast<Tout>().GetEnumerator();
        }

        public bool Remove(Tout item)
        {
            return baseCollection.Remove((Tin)item);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator comes straight from the wrapped collection, yielding the
            // same objects without the Cast step.
            return baseCollection.GetEnumerator();
        }
    }

    /// <summary>
    /// Обеспечивает представление коллекции с элементами одного типа в виде коллекции с элементами другого типа,
    /// являющегося наследником первого (т.е. коллекцию с приведением типов вниз, которое может быть верным или неверным).
    /// </summary>
    public class OuterCollectionWrapper<Tin, Tout> : ICollection<Tin> where Tin : Tout
    {
        /// <summary>
        /// Downcasting view over a collection of the base type: writes always succeed, but reads
        /// assume every stored element is a Tin.
        /// </summary>
        private readonly ICollection<Tout> baseCollection;

        public OuterCollectionWrapper(ICollection<Tout> Collection)
        {
            baseCollection = Collection;
        }

        public int Count
        {
            get { return baseCollection.Count; }
        }

        public bool IsReadOnly
        {
            get { return baseCollection.IsReadOnly; }
        }

        public void Add(Tin item)
        {
            // Add, Contains and Remove pass Tin values to the Tout collection, which needs no
            // cast.
            baseCollection.Add(item);
        }

        public void Clear()
        {
            baseCollection.Clear();
        }

        public bool Contains(Tin item)
        {
            return baseCollection.Contains(item);
        }

        public void CopyTo(Tin[] array, int arrayIndex)
        {
            baseCollection.Cast<Tin>().ToArray().CopyTo(array, arrayIndex);
        }

        public IEnumerator<Tin> GetEnumerator()
        {
            // Cast<Tin> checks each element as it is enumerated, so an element that is not a Tin
            // throws InvalidCastException at that point. CopyTo hits the same check while building
            // its array.
            return baseCollection.Cast<Tin>().GetEnumerator();
        }

        public bool Remove(Tin item)
        {
            return baseCollection.Remove(item);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return baseCollection.GetEnumerator();
        }
    }
}
