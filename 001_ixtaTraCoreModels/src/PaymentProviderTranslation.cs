/*
 * Name and description of one payment provider in one language, keyed by account, provider and
 * language code.
 */
namespace ixtaTra.Core.Models
{
    public class PaymentProviderTranslation : IAccountEntity, IPaymentProviderTranslation, ITranslation
    {
        public int AccountId { get; set; }

        public long ProviderId { get; set; }

        public string LanguageCode { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }        
    }
}
