/*
 * Whether a fee applies once per cart, per item, or per item quantity.
 */
namespace ixtaTra.Core.Models
{
    public enum FeeApplyMethod : byte
    {
        PerCart = 1,
        PerCartItem = 2,
        PerCartItemQuantity = 3
    }
}
