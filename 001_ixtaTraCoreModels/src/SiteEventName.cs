/*
 * Site events coded by area. The hundreds digit groups them: 1 views, 2 user, 3 cart and 4 order
 * events.
 */
namespace ixtaTra.Core.Models
{
    public enum SiteEventName : short
    {
        PageViewed = 101,
        ProductViewed = 102,

        UserRegistered = 201,
        UserLoggedIn = 202,
        UserLoggedOut = 203,
        UserSubscribed = 204,

        CartItemAdded = 301,
        CartItemRemoved = 302,

        /// <summary>
        /// Order events run in step from 401 to 404: placed, paid, completed and cancelled.
        /// </summary>
        OrderPlaced = 401,
        OrderPaid = 402,
        OrderCompleted = 403,
        OrderCancelled = 404,
    }
}
