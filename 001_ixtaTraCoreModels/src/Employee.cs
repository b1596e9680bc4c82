/*
 * An employee is a contact optionally assigned to a store and a cashier, with optional hire start
 * and end dates.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class Employee : ContactEntity
    {
        public long? StoreId { get; set; }
        
        public virtual Store Store { get; set; }

        public long? CashierId { get; set; }
        
        public virtual Cashier Cashier { get; set; }

        public DateTime? HiredSince { get; set; }

        public DateTime? HiredUntil { get; set; }
    }
}
