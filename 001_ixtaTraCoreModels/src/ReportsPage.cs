/*
 * Groups reports under a titled page, with a DisplayIndex and an initially empty Reports
 * collection.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class ReportsPage : AccountEntity<long>
    {
        public string Title { get; set; }

        public short DisplayIndex { get; set; }

        public virtual ICollection<Report> Reports { get; set; } = new List<Report>();
    }
}
