namespace ixtaTra.Core.Models
{
    public enum InventoryTransactionType : int
    {
        Purchased = 1,        // To consolidate sold units of same product we split by purchase batches
        Produced = 2,
        Moved = 0,            // Used in inventory transactions and stock movements
        Sold = -1,            // Used in inventory transactions and stock movements
        Consumed = -2,        // Used in inventory transactions and stock movements
    }
}
