
/*
 * Holds a purchase's aggregated line amounts: total price, discount, net, VAT and gross; nothing
 * here computes them from the items.
 */
namespace ixtaTra.Core.Models
{
    public class PurchaseItemsTotals : IAccountEntity
    {
        public int AccountId { get; set; }

        public long PurchaseId { get; set; }

        public decimal TotalPrice { get; set; }

        public decimal TotalDiscount { get; set; }

        public decimal TotalNetPrice { get; set; }

        public decimal TotalVatAmount { get; set; }

        public decimal TotalGrossPrice { get; set; }
    }
}
