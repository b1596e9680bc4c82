/*
 * Tells whether a period has any bound and counts its days, adding a day only beyond a one-hour
 * margin.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public static class BookingPeriodExtensions
    {

        public static bool HasValue(this IBookingPeriod bookingPeriod) => bookingPeriod == null ? false : bookingPeriod.From.HasValue || bookingPeriod.Until.HasValue;

        public static short GetTotalDays(this IBookingPeriod bookingPeriod)
        {
            // A null, open-ended or same-date period counts as one day.
            if (bookingPeriod == null || !bookingPeriod.From.HasValue || !bookingPeriod.Until.HasValue || bookingPeriod.From.Value.Date == bookingPeriod.Until.Value.Date)
                return 1;
            var totalHours = (bookingPeriod.Until.Value - bookingPeriod.From.Value).TotalHours;
            short totalDays = (short)Math.Floor(totalHours / 24);
            // For example, 50 hours gives 2 whole days with 2 hours left, so 3 days. At 49 hours,
            // 1 hour is not more than 1, so 2 days.
            if (totalHours - (totalDays * 24) > 1)
                totalDays++;
            return totalDays;
        }
    }
}
