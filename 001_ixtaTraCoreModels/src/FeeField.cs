/*
 * Whether a fee amount is entered net, 0, or gross, 1.
 */
namespace ixtaTra.Core.Models
{
    public enum FeeField : byte
    {
        NetAmount = 0,
        GrossAmount = 1
    }
}
