/*
 * Read-only tree views of site pages with parent, children, depth, display options, meta texts and
 * precomputed full title and path, plus per-language translations. SitePageFullData is a plain id,
 * title and path triple.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class SitePageFullData
    {
        public long Id { get; set; }

        public string Title { get; set; }

        public string Path { get; set; }
    }

    public class FullSitePage : IAccountEntityView, INestedEntity<FullSitePage>, IFullSitePageTranslation
    {
        public int AccountId { get; private set; }

        public long PageId { get; private set; }

        public virtual SitePage Page { get; private set; }

        public long? ParentId { get; private set; }

        public virtual FullSitePage Parent { get; private set; }

        /// <summary>
        /// Children already matches the INestedEntity&lt;FullSitePage&gt; member name, so unlike
        /// the category view it needs no explicit mapping.
        /// </summary>
        public virtual ICollection<FullSitePage> Children { get; private set; }

        public int Level { get; private set; }

        public bool ShowTitle { get; private set; }

        public string CustomStyle { get; private set; }

        public string CustomScript { get; private set; }

        public string Title { get; private set; }

        public string MetaDescription { get; private set; }

        public string MetaImageUrl { get; private set; }

        /// <summary>
        /// FullTitle and FullPath are read as stored; nothing here builds them from Parent.
        /// </summary>
        public string FullTitle { get; private set; }

        public string FullPath { get; private set; }


        public virtual ICollection<FullSitePageTranslation> Translations { get; private set; }
    }

    /// <summary>
    /// Translation rows carry only the texts that vary by language; style, script and meta image
    /// stay on the page row.
    /// </summary>
    public class FullSitePageTranslation : IAccountEntityView, IFullSitePageTranslation
    {
        public int AccountId { get; private set; }

        public long PageId { get; private set; }

        public string LanguageCode { get; private set; }

        public string Title { get; private set; }

        public string MetaDescription { get; private set; }

        public string FullTitle { get; private set; }

        public string FullPath { get; private set; }
    }

}
