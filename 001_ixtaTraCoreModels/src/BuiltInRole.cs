/*
 * Role bit flags with no zero member; Administrator | Cashier is 3.
 */
using System;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum BuiltInRole : int
    {
        Administrator = 1,
        Cashier = 2,
        SalesManager = 4
    }
}
