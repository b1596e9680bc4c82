/*
 * Binds a site to a domain, and optionally to a language, within an account. Each binding records
 * its creation time and may carry its own logo.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models {
    public class SiteBinding : IAccountEntity {
        #region Primary key

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int AccountId { get; set; }

        public long SiteId { get; set; }
        public virtual Site Site { get; set; } = null!;

        public long DomainId { get; set; }
        public virtual Domain Domain { get; set; } = null!;

        /// <summary>
        /// Part of the key but nullable, so a binding can exist with no language.
        /// </summary>
        public string? LanguageCode { get; set; }
        public virtual InputLanguage? Language { get; set; }

        #endregion

        #region Scalar properties

        /// <summary>
        /// Stamped in UTC when the object is constructed.
        /// </summary>
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// A binding can have its own logo, separate from the site's Logo.
        /// </summary>
        public Guid? LogoId { get; set; }
        public virtual ImageFile? Logo { get; set; }

        #endregion
    }
}
