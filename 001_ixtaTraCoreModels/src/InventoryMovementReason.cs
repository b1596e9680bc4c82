/*
 * Reasons a stock movement is recorded, such as a sale, a return, a destruction or a
 * demonstration.
 */
namespace ixtaTra.Core.Models
{
    public enum InventoryMovementReason : byte
    {
        Sale = 1,
        Demonstration = 2,
        FreeDistribution = 3,
        Destruction = 4,
        Return = 5,
        StockMovement = 6,
    }
}
