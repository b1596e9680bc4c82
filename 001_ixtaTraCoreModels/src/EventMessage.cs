/*
 * An account-scoped named event about one entity, timestamped in UTC when created.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class EventMessage
    {
        public int AccountId { get; set; }

        public string EventName { get; set; }

        public long EntityId { get; set; }

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
    }

}
