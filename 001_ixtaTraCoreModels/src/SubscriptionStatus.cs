using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum SubscriptionStatus : byte
    {
        [Description("text-secondary")]
        NotStarted = 0,     // Prepaid subscription that was created but is not yet started
        [Description("text-success")]
        Active = 1,         // Subscription active and running
        [Description("text-warning")]
        Suspended = 2,      // Subscription suspended due to current subscription has been paused and the grace period has not passed
        [Description("text-danger")]
        Expired = 3,        // Subscription expired, and it has to be renewed
        [Description("text-secondary")]
        Cancelled = 4,      // Subscription was cancelled manually by customer
    }
}
