/*
 * Flags for payment methods; values are powers of two, so Cash | CreditCard gives 5.
 */
using System;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum PaymentType : byte
    {
        Cash = 1,
        BankTransfer = 2,
        CreditCard = 4,
        Online = 8,
    }
}
