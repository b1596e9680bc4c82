namespace ixtaTra.Core.Models
{
    public enum ResellerSubscriptionType : byte
    {
        /// <summary>
        /// Subscription to any commercial product or service
        /// </summary>
        Generic = 0,
        /// <summary>
        /// Fee for operating platform like ixtaTra
        /// </summary>
        PlatformPlan = 1,
    }
}
