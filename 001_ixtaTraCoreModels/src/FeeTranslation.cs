/*
 * Holds title and description text for a FeeId, an account and a language code, as plain settable
 * properties with no checks.
 */
namespace ixtaTra.Core.Models
{
    public class FeeTranslation : IAccountEntity, IFeeTranslation, ITranslation
    {
        public int AccountId { get; set; }

        public long FeeId { get; set; }

        public string LanguageCode { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }
    }
}
