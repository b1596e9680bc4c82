/*
 * A preview image of a site under one theme, keyed by account and site, with the image's width and
 * height.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models {
    public class SitePreview : IAccountEntity {
        #region Primary key

        /// <summary>
        /// The application supplies the account id; the database does not generate it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int AccountId { get; set; }

        public long SiteId { get; set; }

        #endregion

        public BootstrapTheme Theme { get; set; }

        public Guid ImageId { get; set; }
        public virtual ImageFile Image { get; set; } = null!;

        public short Width { get; set; }
        public short Height { get; set; }
    }
}
