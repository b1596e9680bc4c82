/*
 * Defines an account's product features per category. Each feature has a type, status, priority
 * and optional group, translated texts and a list of selectable options. Options and groups carry
 * their own per-language translations, keyed by the parent ids plus a language code.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class Feature : AccountEntity<long>
    {
        public long CategoryId { get; set; }

        public short? GroupId { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public FieldType Type { get; set; }

        public FieldStatus Status { get; set; }

        public short Priority { get; set; }

        /// <summary>
        /// Collections start empty, so translations and options can be added to a new feature
        /// directly.
        /// </summary>
        public virtual ICollection<FeatureTranslation> Translations { get; set; } = new List<FeatureTranslation>();

        public virtual ICollection<FeatureOption> Options { get; set; } = new List<FeatureOption>();
    }

    public class FeatureOption : IAccountEntity
    {
        #region Constructors

        public FeatureOption()
        {
        }

        #endregion

        public int AccountId { get; set; }

        public long FeatureId { get; set; }

        public virtual Feature Feature { get; set; }

        /// <summary>
        /// FeatureId plus OptionId identify the option, and a translation repeats both to point at
        /// it.
        /// </summary>
        public short OptionId { get; set; }

        public string Value { get; set; }

        public string Text { get; set; }

        public virtual ICollection<FeatureOptionTranslation> Translations { get; set; } = new List<FeatureOptionTranslation>();
    }

    public class FeatureOptionTranslation : IAccountEntity, ITranslation
    {
        public int AccountId { get; set; }
        public long FeatureId { get; set; }
        public short OptionId { get; set; }
        public string LanguageCode { get; set; }
        public string Text { get; set; }
    }

    public class FeaturesGroup : IAccountEntity
    {
        public int AccountId { get; set; }

        public long CategoryId { get; set; }

        /// <summary>
        /// GroupId is a short number scoped to CategoryId; FeaturesGroupTranslation repeats both,
        /// plus a LanguageCode.
        /// </summary>
        public short GroupId { get; set; }

        public string Title { get; set; }

        public virtual ICollection<FeaturesGroupTranslation> Translations { get; set; } = new List<FeaturesGroupTranslation>();
    }

    public class FeaturesGroupTranslation : IAccountEntity, ITranslation
    {
        public int AccountId { get; set; }

        public long CategoryId { get; set; }

        public short GroupId { get; set; }

        public string LanguageCode { get; set; }

        public string Title { get; set; }
    }

}
