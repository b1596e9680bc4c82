/*
 * Flags for which writes an import may make; InsertAndUpdate is 3, Insert and Update together.
 */
using System;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum ImportOperationAction : byte
    {
        Insert = 1,
        Update = 2,
        InsertAndUpdate = Insert | Update,
    }
}
