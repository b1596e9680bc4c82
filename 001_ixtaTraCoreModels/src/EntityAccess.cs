/*
 * GrantAll is 255, all bits set, so it also contains the GrantOwn bit.
 */
using System;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum EntityAccess : byte
    {
        Deny = 0,
        GrantOwn = 1,
        GrantAll = byte.MaxValue
    }
}
