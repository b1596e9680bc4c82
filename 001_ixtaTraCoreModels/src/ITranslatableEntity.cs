/*
 * Lets an entity hold a collection of translations, each keyed by a language code. Form
 * translations also report through HasValue whether they hold content.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public interface ITranslatableEntity<TTran> where TTran : class, ITranslation
    {
        ICollection<TTran> Translations { get; set; }
    }

    public interface ITranslation
    {
        string LanguageCode { get; set; }
    }

    public interface ITranslationForm : ITranslation
    {
        bool HasValue();
    }
}
