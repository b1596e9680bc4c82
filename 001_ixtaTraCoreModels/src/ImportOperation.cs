/*
 * Records one import run for an account: its queued, start and finish times, status, action and
 * failure message. It also keeps counters of processed, inserted, updated, failed and ignored
 * entries and the user who queued it. The files the run reads hang off Files, which starts as an
 * empty list.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class ImportOperation : AccountEntity<long>
    {
        public virtual Account Account { get; set; }
        public string Name { get; set; }
        public DateTime? StartedOn { get; set; }
        public DateTime? FinishedOn { get; set; }
        public ImportOperationStatus Status { get; set; }
        public ImportOperationAction Action { get; set; }

        public int Duration { get; private set; }

        public int TotalProcessed { get; set; }
        public int TotalInserted { get; set; }
        public int TotalUpdated { get; set; }
        public int TotalErrors { get; set; }
        public int TotalIgnored { get; set; }

        public string FailureMessage { get; set; }

        public ImportOperationSubset Subset { get; set; }

        public DateTime? QueuedOn { get; set; }
        public long? QueuedByUserId { get; set; }
        public virtual User QueuedByUser { get; set; }

        public virtual ICollection<ImportOperationFile> Files { get; set; } = new List<ImportOperationFile>();
    }
}
