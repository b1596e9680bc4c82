/*
 * Defines seasons as named sets of periods. Each period is bounded by two DayOfYear values that
 * hold a month and day without a year. DayOfYear formats itself either as fixed MM-dd text or
 * through a culture's short date pattern with year and separator characters trimmed from its ends.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class Season : AccountEntity<long>
    {
        public string Name { get; set; }

        public virtual ICollection<SeasonPeriod> Periods { get; set; } = new List<SeasonPeriod>();
    }

    public class DayOfYear
    {
        /// <summary>
        /// Trimmed only from both ends of the short date pattern, so "dd/MM/yyyy" becomes "dd/MM"
        /// and "yyyy-MM-dd" becomes "MM-dd".
        /// </summary>
        private static readonly char[] trimChars = new[] { '/', '-', '.', 'y', ',', ' ' };

        public byte Month { get; set; }

        public byte Day { get; set; }

        public override string ToString()
        {
            // Month 3, Day 7 gives "03-07".
            return this.Month.ToString("00") + "-" + this.Day.ToString("00");
        }

        public string ToString(System.Globalization.DateTimeFormatInfo dateTimeFormat)
        {
            // The leap year 2000 lets 29 February format. An impossible month or day, such as 0 or
            // 31 April, makes the DateTime constructor throw ArgumentOutOfRangeException.
            return new DateTime(2000, Month, Day)
                .ToString(dateTimeFormat.ShortDatePattern.Trim(trimChars));
        }
    }

    public class SeasonPeriod : IAccountEntity
    {
        public int AccountId { get; set; }

        public long SeasonId { get; set; }

        public short PeriodId { get; set; }

        public  virtual DayOfYear From { get; set; }

        public  virtual DayOfYear Until { get; set; }

    }
}
