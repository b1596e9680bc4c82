/*
 * Describes a site page with its metadata, custom style and script, content rows and per-language
 * translations of title, path and description.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class SitePage : AccountEntity<long>, IUserUpdatedEntity
    {
        public long SiteId { get; set; }
        
        /// <summary>
        /// Null when the page has no parent page.
        /// </summary>
        public long? ParentId { get; set; }

        public string Title { get; set; }

        public string Path { get; set; }

        public string MetaDescription { get; set; }

        public string MetaImageUrl { get; set; }

        public bool ShowTitle { get; set; }
         
        public DateTime? UpdatedOn { get; set; }

        public long? UpdatedByUserId { get; set; }

        public string CustomStyle { get; set; }

        public string CustomScript { get; set; }

        public virtual ICollection<SitePageRow> Rows { get; set; } = new List<SitePageRow>();

        public virtual ICollection<SitePageTranslation> Translations { get; set; } = new List<SitePageTranslation>();
    }

    public class SitePageTranslation : IAccountEntityTranslation, ISitePageTranslation
    {
        public int AccountId { get; set; }

        public long PageId { get; set; }

        public string LanguageCode { get; set; }

        public string Title { get; set; }

        public string Path { get; set; }

        public string MetaDescription { get; set; }
        
        /// <summary>
        /// Explicit implementation lets shared translation code read and set the owning id without
        /// knowing it is a page; setting it rewrites PageId, so both always agree.
        /// </summary>
        long IAccountEntityTranslation.ParentId
        {
            get => PageId;
            set => PageId = value;
        }
    }
}
