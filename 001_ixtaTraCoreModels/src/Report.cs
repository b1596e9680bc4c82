/*
 * Persists a ChartRequest as a titled report on an optional page, storing its filters as
 * ReportFilter rows.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class Report : ChartRequest, IEntity<long>, IAccountEntity, IUserCreatedEntity
    {
        public long Id { get; set; }

        public int AccountId { get; set; }

        public string Title { get; set; }

        public short DisplayIndex { get; set; }

        public long? CreatedByUserId { get; set; }

        public virtual User CreatedByUser { get; set; }

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;

        public long? PageId { get; set; }

        public virtual ReportsPage Page { get; set; }

        public Report()
        {
            Filters = new List<ReportFilter>();
        }

        /// <summary>
        /// Hides the base Filters with a typed view of the same storage; any non-null value
        /// assigned through ChartRequest.Filters must be an ICollection&lt;ReportFilter&gt;, or
        /// this getter throws InvalidCastException.
        /// </summary>
        public new virtual ICollection<ReportFilter> Filters
        {
            get => (ICollection<ReportFilter>)base.Filters;
            set => base.Filters = value;
        }
    }
}
