/*
 * One stock movement line: its transaction and item ids, type, store and location, timestamp,
 * product with an optional variant, and a decimal quantity.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class InventoryTransaction
    {
        public long TransactionId { get; set; }
        public short ItemId { get; set; }
        public InventoryTransactionType TransactionType { get; set; }
        public long StoreId { get; set; }
        public long InventoryLocationId { get; set; }
        public DateTime Timestamp { get; set; }
        public long ProductId { get; set; }
        public long? VariantId { get; set; }
        public decimal Quantity { get; set; }
    }
}
