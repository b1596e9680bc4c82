/*
 * Declares a read-only Key of type TKey for items to expose.
 */
namespace System.Collections.Generic
{
    public interface IDictionaryItem<TKey>
    {
        TKey Key { get; }
    }
}
