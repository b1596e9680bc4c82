/*
 * Extension helpers for dates, times and nullable values: they classify a date against the current
 * UTC day, read week data from the current culture, cut parts off a DateTime, and format nullable
 * dates, times and values, where a null input yields null or a text the caller supplies.
 */
namespace System
{
    using System.Globalization;

    public static class DateExtensions
    {
        /// <summary>
        /// Compares only the date parts against DateTime.UtcNow, so the argument should already be
        /// in UTC; each branch reads the clock again.
        /// </summary>
        public static DateType ToDateType(this DateTime utc)
        {
            if (utc.Date < DateTime.UtcNow.Date.AddDays(-1))
                return DateType.Older;

            if (utc.Date == DateTime.UtcNow.Date.AddDays(-1))
                return DateType.Yesterday;

            if (utc.Date == DateTime.UtcNow.Date)
                return DateType.Today;

            if (utc.Date == DateTime.UtcNow.Date.AddDays(1))
                return DateType.Tomorrow;

            if (utc.Date > DateTime.UtcNow.Date.AddDays(1))
                return DateType.Newer;

            throw new InvalidCastException("Could not convert DateTime to DateType");
        }

        public static int GetWeekId(this DateTime value)
        {
            var dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
            // Week numbers follow the current culture's week rule and first day, so the same date
            // can get different ids under different cultures.
            return dtfi.Calendar.GetWeekOfYear(value, dtfi.CalendarWeekRule, dtfi.FirstDayOfWeek);
        }

        public static DateTime GetFirstDayOfWeek(this DateTime value)
        {
            var firstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;

            // Steps back at most six days and keeps the time of day.
            while (value.DayOfWeek != firstDayOfWeek)
                value = value.AddDays(-1);

            return value;
        }

        public static string ToShortDateString(this DateTime? value)
        {
            return value.HasValue ? value.Value.ToShortDateString() : null;
        }

        public static string ToShortDateString(this DateTime? value, string nullText)
        {
            return value.HasValue ? value.Value.ToShortDateString() : nullText;
        }

        public static string ToShortTimeString(this TimeSpan? value)
        {
            // Only the time-of-day part of the span shows, so a span of 26 hours prints as two
            // o'clock in the culture's short time format.
            return value.HasValue ? new DateTime(value.Value.Ticks).ToShortTimeString() : null;
        }

        public static DateTime TruncateTime(this DateTime value)
        {
            // The result has DateTimeKind.Unspecified whatever the input's kind.
            return new DateTime(value.Year, value.Month, value.Day);
        }

        public static DateTime TruncateSeconds(this DateTime value)
        {
            return new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, 0);
        }

        public static string ToShortDateTimeString(this DateTime value)
        {
            // The time is appended only when it isn't exactly midnight.
            return value.ToShortDateString() + (value.TimeOfDay != TimeSpan.Zero ? " " + value.ToShortTimeString() : null);
        }

        public static string ToShortDateTimeString(this DateTime? value)
        {
            return value.HasValue
                ? value.Value.ToShortDateString() + (value.Value.TimeOfDay != TimeSpan.Zero ? " " + value.Value.ToShortTimeString() : null)
                : null;
        }

        public static string ToUniversalDateTimeString(this DateTime value)
        {
            // FFF drops trailing zero digits of the fraction, and drops the decimal point too when
            // all three are zero; HH is the 24-hour clock.
            return value.ToString("yyyy-MM-dd HH:mm:ss.FFF");
        }

        public static string ToUniversalDateTimeString(this DateTime? value)
        {
            return value?.ToUniversalDateTimeString();
        }

        public static string WithArgs(this string value, params object[] args)
        {
            return value != null ? string.Format(value, args) : null;
        }

        public static string ToFormattedString<T>(this T? value, string format) where T : struct
        {
            return value.HasValue ? string.Format("{0:" + format + "}", value.Value) : null;
        }

        public static string ToFormattedString<T>(this T? value, string format, IFormatProvider formatProvider) where T : struct
        {
            return value.HasValue ? string.Format(formatProvider, "{0:" + format + "}", value.Value) : null;
        }

        public static bool HasTime(this DateTime? value)
        {
            if (!value.HasValue)
                return false;
            // Any value past midnight counts as having a time, even one below a second.
            return value != new DateTime(value.Value.Year, value.Value.Month, value.Value.Day);
        }
    }
}
