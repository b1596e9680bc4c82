/*
 * Read-only booking range in which either end may be null.
 */
using System;

namespace ixtaTra.Core.Models
{
    public interface IBookingPeriod
    {
        DateTime? From { get; }

        DateTime? Until { get; }
    }
}
