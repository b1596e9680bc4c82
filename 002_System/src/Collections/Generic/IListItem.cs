/*
 * Exposes a settable Position, constrained to comparable, formattable, convertible and equatable
 * types.
 */
using System;

namespace System.Collections.Generic
{
    public interface IListItem<TPosition> where TPosition : IComparable, IFormattable, IConvertible, IComparable<TPosition>, IEquatable<TPosition>
    {
        TPosition Position { get; set; }
    }
}
