/*
 * Credit card payment method: reports PaymentType.CreditCard and names itself as bank name, a
 * dash, then description.
 */
namespace ixtaTra.Core.Models
{
    public class CreditCard : PaymentMethodEntity
    {
        public string BankName { get; set; }
        public string Description { get; set; }

        protected override PaymentType GetPaymentType()
        {
            return PaymentType.CreditCard;
        }

        public override string GetName()
        {
            return BankName + " - " + Description;
        }
    }
}
