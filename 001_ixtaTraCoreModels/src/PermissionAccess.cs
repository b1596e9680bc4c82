/*
 * Deny is 0 and Grant is 255, so Grant has all eight bits set.
 */
using System;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum PermissionAccess : byte
    {
        Deny = 0,
        Grant = Byte.MaxValue,
    }
}
