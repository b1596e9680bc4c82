/*
 * Base for translation form input: a language code plus an abstract HasValue test.
 */
namespace ixtaTra.Core.Models
{
    public abstract class TranslationForm : ITranslationForm, ITranslation
    {
        public string LanguageCode { get; set; }
        public abstract bool HasValue();
    }
}
