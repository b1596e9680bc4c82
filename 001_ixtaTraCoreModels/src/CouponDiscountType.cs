/*
 * Coupon discount kinds numbered from 1, so 0 names none.
 */
namespace ixtaTra.Core.Models
{
    public enum CouponDiscountType : int
    {
        Percentage = 1,
        FixedAmount,
        FreeShipping
    }
}
