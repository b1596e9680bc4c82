/*
 * A named tag, public or not, with per-language name translations.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class Tag : AccountEntity<long>
    {
        public string Name { get; set; }

        public bool IsPublic { get; set; }

        public virtual ICollection<TagTranslation> Translations { get; set; } = new List<TagTranslation>();
    }

    public class TagTranslation : IAccountEntityTranslation, ITagTranslation
    {
        public int AccountId { get; set; }

        public long TagId { get; set; }

        public string LanguageCode { get; set; }
        
        public string Name { get; set; }
        
        /// <summary>
        /// Explicit implementation maps the shared translation ParentId onto TagId, so setting
        /// either changes the same value.
        /// </summary>
        long IAccountEntityTranslation.ParentId
        {
            get => TagId;
            set => TagId = value;
        }
    }
}
