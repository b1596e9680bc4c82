/*
 * Lists the payment providers the code can name by a number.
 */
namespace ixtaTra.Core.Models
{
    public enum PaymentProviderType : int
    {
        PayPal = 1,
        VivaWallet = 2,
        Simplify = 3,
    }
}
