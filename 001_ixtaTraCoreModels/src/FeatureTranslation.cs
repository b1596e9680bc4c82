/*
 * Stores title and description text with an account, a feature id and a language code. No value is
 * checked or derived here.
 */
namespace ixtaTra.Core.Models
{
    public class FeatureTranslation : IAccountEntity, ITranslation
    {
        public int AccountId { get; set; }

        public long FeatureId { get; set; }

        public string LanguageCode { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }
    }
}
