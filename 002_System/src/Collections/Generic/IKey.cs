/*
 * Exposes a read-only Key whose type must be comparable to itself.
 */
using System;

namespace System.Collections.Generic
{
    public interface IKey<TKey> where TKey : IComparable<TKey>
    {
        TKey Key { get; }
    }
}
