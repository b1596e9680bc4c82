/*
 * Records one fee line of a purchase, with net, VAT and gross amounts and CurrencyDecimals. Every
 * property is plainly settable, so nothing here computes gross from net or rounds to
 * CurrencyDecimals.
 */
namespace ixtaTra.Core.Models
{
    public class PurchaseFee : ITradeFeeEntity
    {
        public int AccountId { get; set; }

        public long PurchaseId { get; set; }

        public short FeeId { get; set; }

        public FeeType FeeType { get; set; }

        public string Description { get; set; }

        public decimal NetAmount { get; set; }

        public decimal VatRate { get; set; }

        public decimal VatAmount { get; set; }

        public decimal GrossAmount { get; set; }

        public byte CurrencyDecimals { get; set; }

        public FeeField BasicFeeField { get; set; }
    }
}
