/*
 * Contact roles as bit flags, so one contact can be Customer | Supplier, 3.
 */
using System;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum ContactEntityType : int
    {
        Customer = 1,
        Supplier = 2,
        Employee = 4,
        Seller = 8,
        Driver = 16
    }
}
