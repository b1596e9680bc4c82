/*
 * Models custom fields: a field has a name, title and type, per-language titles, options with
 * per-language text, and bindings that attach it to an entity type with a status, a priority and
 * an optional site. Options are numbered within a field by a short OptionId, and their
 * translations repeat FieldId and OptionId to point back.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class CustomField : AccountEntity<long>, ICustomFieldTranslation
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public FieldType Type { get; set; }

        public virtual ICollection<CustomFieldTranslation> Translations { get; set; } = new List<CustomFieldTranslation>();
        public virtual ICollection<CustomFieldOption> Options { get; set; } = new List<CustomFieldOption>();
        public virtual ICollection<CustomFieldBinding> Bindings { get; set; } = new List<CustomFieldBinding>();
    }

    public class CustomFieldTranslation : IAccountEntityTranslation, ICustomFieldTranslation
    {
        public int AccountId { get; set; }
        public long FieldId { get; set; }

        /// <summary>
        /// Explicit interface member: code working through IAccountEntityTranslation reads and
        /// writes the parent key as ParentId, which is just FieldId under another name, so setting
        /// ParentId to 7 makes FieldId 7.
        /// </summary>
        long IAccountEntityTranslation.ParentId
        {
            get => FieldId; set => FieldId = value;
        }

        public string LanguageCode { get; set; }
        public string Title { get; set; }
    }

    public class CustomFieldOption : IAccountEntity
    {
        public int AccountId { get; set; }
        public long FieldId { get; set; }
        public short OptionId { get; set; }
        public string Value { get; set; }
        public string Text { get; set; }

        public virtual ICollection<CustomFieldOptionTranslation> Translations { get; set; } = new List<CustomFieldOptionTranslation>();
    }

    public class CustomFieldOptionTranslation : IAccountEntity, ITranslation, ICustomFieldOptionTranslation
    {
        public int AccountId { get; set; }
        public long FieldId { get; set; }
        public short OptionId { get; set; }
        public string LanguageCode { get; set; }
        public string Text { get; set; }
    }

    public class CustomFieldBinding : IAccountEntity
    {
        public int AccountId { get; set; }
        public long FieldId { get; set; }
        public CustomFieldBindingEntityType EntityType { get; set; }
        public FieldStatus Status { get; set; }
        public short Priority { get; set; }
        /// <summary>
        /// SiteId is nullable, so a binding may name no site.
        /// </summary>
        public long? SiteId { get; set; }
    }
}
