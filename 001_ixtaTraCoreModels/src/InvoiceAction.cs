/*
 * The direction of an invoice's effect; its values are +1 and -1, so the number itself carries the
 * sign.
 */
namespace ixtaTra.Core.Models
{
    public enum InvoiceAction : short
    {
        Additive = 1,
        Subtractive = -1,
    }
}
