/*
 * Derives an order's combined status flags from its payment totals and date fields.
 */
namespace ixtaTra.Core.Models
{
    public static class OrderViewExtensions
    {
        public static SalesOrderStatus GetStatus(this IOrderView order)
        {
            var status = SalesOrderStatus.Created;

            // Paid once the amount paid covers price plus fees, e.g. 110 paid against 100 + 10.
            if (order.TotalPaid >= order.TotalPrice + order.TotalFees)
                status |= SalesOrderStatus.Paid;

            if (order.CancelledOn.HasValue)
                status |= SalesOrderStatus.Cancelled;

            // A delivery date wins, so Dispatched is set only when there is none.
            if (order.DeliveredOn.HasValue)
                status |= SalesOrderStatus.Delivered;
            else if (order.DispatchedOn.HasValue)
                status |= SalesOrderStatus.Dispatched;

            return status;
        }
    }
}
