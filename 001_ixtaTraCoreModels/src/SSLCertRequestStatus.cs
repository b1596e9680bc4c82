/*
 * Progress states of an SSL certificate request.
 */
namespace ixtaTra.Core.Models
{
    public enum SSLCertRequestStatus : byte
    {
        Pending = 0,
        Started = 1,
        Completed = 2,
        TimedOut = 3,
        Failed = 4,
    }
}
