/*
 * A bank-transfer payment method, named by its bank and IBAN.
 */
namespace ixtaTra.Core.Models
{
    public class BankAccount : PaymentMethodEntity, IBankAccount
    {
        public string BankName { get; set; }
        public string BIC { get; set; }
        public string IBAN { get; set; }
        public string HolderName { get; set; }
        public string Comments { get; set; }

        public bool IsEnabled { get; set; }

        protected override PaymentType GetPaymentType() => PaymentType.BankTransfer;

        public override string GetName()
        {
            // Null parts count as empty, so a missing bank name gives " - " followed by the IBAN.
            return BankName + " - " + IBAN;
        }
    }
}
