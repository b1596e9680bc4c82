/*
 * Delivery states of a queued email.
 */
namespace ixtaTra.Core.Models
{
    public enum QueuedMailStatus : byte
    {
        Queued = 0,
        Sending = 1,
        Failed = 2,
        Sent = 3,
    }
}
