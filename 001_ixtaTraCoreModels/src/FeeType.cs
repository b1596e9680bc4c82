/*
 * Fee categories; OtherFees is 0, then shipping, payment and setup fees.
 */
namespace ixtaTra.Core.Models
{
    public enum FeeType : byte
    {
        OtherFees = 0,
        ShippingFees = 1,
        PaymentFees = 2,
        SetupFees = 3
    }
}
