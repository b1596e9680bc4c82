/*
 * A named location within a store where inventory is kept, flagged for whether sales are allowed.
 */
namespace ixtaTra.Core.Models
{
    public class InventoryLocation : AccountEntity<long>
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool AllowSales { get; set; }
        public long StoreId { get; set; }
        public virtual Store Store { get; set; }
    }
}
