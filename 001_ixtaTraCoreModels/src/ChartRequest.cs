/*
 * Describes a chart query: data source, date, total and group properties, aggregation method, time
 * grouping, time range and filters, with a minimal validity check.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class ChartRequest
    {
        public ChartType ChartType { get; set; }

        public string DataSource { get; set; }

        public string DateProperty { get; set; }

        public string TotalProperty { get; set; }

        public TotalMethod TotalMethod { get; set; }

        public string GroupProperty { get; set; }

        public int GroupCount { get; set; }

        public int? TimeRangeSize { get; set; }

        public TimeGroup? TimeGroup { get; set; }

        public ReportTimeRange TimeRange { get; set; } = ReportTimeRange.AllYears;

        public DateTime? CustomTimeRangeFrom { get; set; }

        public DateTime? CustomTimeRangeUntil { get; set; }

        public IEnumerable<ChartFilter> Filters { get; set; }

        /// <summary>
        /// Valid only when DataSource has a value and, unless TotalMethod is Count, TotalProperty
        /// has one too; grouping, time range and filter fields are not checked.
        /// </summary>
        public bool IsValid()
        {
            if (!DataSource.HasValue())
            {
                return false;
            }

            if (TotalMethod != TotalMethod.Count && !TotalProperty.HasValue())
            {
                return false;
            }

            return true;
        }
    }
}
