/*
 * Models a selectable attribute with per-language names and a list of options, each option with
 * its own per-language text. Translations point back by AttributeId, and option translations also
 * repeat the option's Value, since an option has no numeric id of its own.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class CustomAttribute : AccountEntity<long>, ICustomAttributeTranslation
    {
        public string Name { get; set; }
        public CustomAttributeSelectionMethod SelectionMethod { get; set; }

        /// <summary>
        /// Collections have private setters, so callers cannot replace them but can add and remove
        /// entries; they start empty.
        /// </summary>
        public virtual ICollection<CustomAttributeTranslation> Translations { get; private set; } = new List<CustomAttributeTranslation>();
        public virtual ICollection<CustomAttributeOption> Options { get; private set; } = new List<CustomAttributeOption>();
    }

    public class CustomAttributeTranslation : IAccountEntity, ITranslation, ICustomAttributeTranslation
    {
        public int AccountId { get; set; }
        public long AttributeId { get; set; }
        public string LanguageCode { get; set; }
        public string Name { get; set; }
    }

    public class CustomAttributeOption : IAccountEntity, ICustomAttributeOptionTranslation
    {
        public int AccountId { get; set; }
        public long AttributeId { get; set; }
        /// <summary>
        /// Value, together with AttributeId, is what an option translation carries to find this
        /// option, so changing it detaches existing translations.
        /// </summary>
        public string Value { get; set; }
        public string Text { get; set; }
        public short Priority { get; set; }

        public virtual ICollection<CustomAttributeOptionTranslation> Translations { get; private set; } = new List<CustomAttributeOptionTranslation>();
    }

    public class CustomAttributeOptionTranslation : IAccountEntity, ITranslation, ICustomAttributeOptionTranslation
    {
        public int AccountId { get; set; }
        public long AttributeId { get; set; }
        public string Value { get; set; }
        public string LanguageCode { get; set; }
        public string Text { get; set; }
    }
}
