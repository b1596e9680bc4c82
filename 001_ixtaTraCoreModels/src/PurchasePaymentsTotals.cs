
/*
 * Holds a purchase's payment totals, overall and per method; every amount is nullable, so a
 * missing value differs from zero.
 */
namespace ixtaTra.Core.Models
{
    public class PurchasePaymentsTotals : IAccountEntity
    {
        public int AccountId { get; set; }

        public long PurchaseId { get; set; }

        public decimal? TotalAmount { get; set; }

        public decimal? CashAmount { get; set; }

        public decimal? BankTransferAmount { get; set; }

        public decimal? CreditCardAmount { get; set; }

        public decimal? OnlineAmount { get; set; }
    }
}
