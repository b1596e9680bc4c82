/*
 * Helpers for per-language translation collections. They build one entry per language in priority
 * order, merge form input back into entity translations, and set a single translated property.
 * Translations are matched by LanguageCode, and missing ones are created with new T.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace ixtaTra.Core.Models
{
    public static class TranslationExtensions
    {
        public static List<T> ToList<T>(this IEnumerable<T> items, IEnumerable<ILanguage> languages)
            where T : class, ITranslation, new()
        {
            // Translations without a language code are ignored, and duplicate codes make
            // ToDictionary throw.
            var list = new List<T>(languages.Count());
            var existing = items.Where(t => t.LanguageCode.HasValue()).ToDictionary(t => t.LanguageCode);

            // Languages are taken lowest Priority first, e.g. priorities 2 and 1 give the
            // priority-1 language first. A fresh T carrying only the code fills any language that
            // has no translation.
            foreach (var lan in languages.OrderBy(e => e.Priority))
            {
                list.Add(existing.Get(lan.Code) ?? new T { LanguageCode = lan.Code });
            }

            return list;
        }

        public static List<T2> ToList<T1, T2>(this IEnumerable<T1> items, IEnumerable<ILanguage> languages, Func<T1, T2> map)
            where T1 : class, ITranslation, new()
            where T2 : class, ITranslation, new()
        {
            var list = new List<T2>(languages.Count());
            var existing = items.Where(t => t.LanguageCode.HasValue()).ToDictionary(t => t.LanguageCode);

            foreach (var lan in languages.OrderBy(e => e.Priority))
            {
                var tran = existing.Get(lan.Code) ?? new T1 { LanguageCode = lan.Code };
                var item = map(tran);
                // The code is set again after mapping, so each result matches its language even if
                // map does not copy it.
                item.LanguageCode = lan.Code;
                list.Add(item);
            }

            return list;
        }

        public static void Merge<TEntity, TForm>(this ICollection<TEntity> items, IEnumerable<TForm> forms, Action<TEntity, TForm> map)
            where TEntity : class, ITranslation, new()
            where TForm : class, ITranslationForm, new()
        {
            // Forms whose HasValue is false are dropped, and forms pair with entities by equal
            // language code. A form counts as new only when no item has its code. Each entity
            // given to the update gets the form's code first, then the caller's map.
            items.Merge(
                forms.Where(t => t.HasValue()),
                (e, f) => e.LanguageCode == f.LanguageCode,
                f => !items.Any(t => t.LanguageCode == f.LanguageCode),
                (e, f) =>
                {
                    e.LanguageCode = f.LanguageCode;
                    map(e, f);
                });
        }

        public static TTran SetValue<TTran>(this ICollection<TTran> translations, Expression<Func<TTran, string>> property, string languageCode, string value)
            where TTran : class, ITranslation, new()
        {
            // SingleOrDefault throws if two translations share the code.
            var tran = translations.SingleOrDefault(t => t.LanguageCode == languageCode);

            // A translation is added only for a non-empty value, so clearing a missing language
            // adds nothing and returns null.
            if (tran is null && value.HasValue())
            {
                tran = new TTran { LanguageCode = languageCode };
                translations.Add(tran);
            }

            tran?.SetValue(property, value);
            return tran;
        }

        public static TTran SetValue<TTran>(this ICollection<TTran> translations, Expression<Func<TTran, string>> property, string languageCode, string value, Func<TTran, string> getDefaultValue)
            where TTran : class, ITranslation, new()
        {
            var tran = translations.SingleOrDefault(t => t.LanguageCode == languageCode);

            if (tran is null && value.HasValue())
            {
                tran = new TTran { LanguageCode = languageCode };
                translations.Add(tran);
            }

            // An empty value on an existing translation is replaced by getDefaultValue, computed
            // from that translation.
            if (!value.HasValue() && tran != null)
            {
                value = getDefaultValue(tran);
            }

            tran?.SetValue(property, value);
            return tran;
        }
    }
}
