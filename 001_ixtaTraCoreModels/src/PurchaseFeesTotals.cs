/*
 * Stores net, VAT and gross totals for one purchase as they are given. Nothing here sums fee lines
 * into them.
 */
namespace ixtaTra.Core.Models
{
    public class PurchaseFeesTotals : IAccountEntity
    {
        public int AccountId { get; set; }

        public long PurchaseId { get; set; }

        public decimal TotalNetAmount { get; set; }

        public decimal TotalVatAmount { get; set; }

        public decimal TotalGrossAmount { get; set; }
    }
}
