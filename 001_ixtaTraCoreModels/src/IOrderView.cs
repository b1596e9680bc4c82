/*
 * Read-only order totals plus dispatch, delivery and cancellation times, each of which may be
 * null.
 */
using System;

namespace ixtaTra.Core.Models
{
    public interface IOrderView
    {
        decimal TotalPrice { get; }

        decimal TotalFees { get; }

        decimal TotalPaid { get; }

        DateTime? DispatchedOn { get; }

        DateTime? DeliveredOn { get; }

        DateTime? CancelledOn { get; }
    }
}
