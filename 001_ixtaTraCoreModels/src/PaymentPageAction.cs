/*
 * Says whether a payment page takes a single payment or starts a subscription.
 */
namespace ixtaTra.Core.Models
{
    public enum PaymentPageAction : byte
    {
        Payment = 1,
        Subscription = 2,
    }
}
