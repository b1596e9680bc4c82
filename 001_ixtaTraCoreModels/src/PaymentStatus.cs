/*
 * Negative values are unsuccessful outcomes; zero is Pending and one is Completed.
 */
namespace ixtaTra.Core.Models
{
    public enum PaymentStatus : short
    {
        Failed = -3,
        Refunded = -2,
        Declined = -1,
        Pending = 0,
        Completed = 1,
    }
}
