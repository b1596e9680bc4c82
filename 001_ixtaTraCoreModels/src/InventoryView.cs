/*
 * Stock quantities per product, and per product with an optional variant; decimal quantities allow
 * fractional stock.
 */
namespace ixtaTra.Core.Models
{
    public class StockItem
    {
        public long ProductId { get; set; }
        public decimal Quantity { get; set; }
    }

    public class VariantStockItem
    {
        public long ProductId { get; set; }
        public long? VariantId { get; set; }
        public decimal Quantity { get; set; }
    }
}
