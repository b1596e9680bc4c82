/*
 * One image attached to a product, optionally to a single variant, with a sort priority, title,
 * description and per-language translations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models
{
    public class ProductPhoto : IAccountEntity, ITranslatableEntity<ProductPhotoTranslation>, IProductPhotoTranslation
    {
        public int AccountId { get; set; }

        public long ProductId { get; set; }

        public Guid FileId { get; set; }
        public virtual ImageFile File { get; set; }

        public short Priority { get; set; }

        /// <summary>
        /// Nullable, so a photo can be attached to a product without naming a variant.
        /// </summary>
        public long? VariantId { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Set to the UTC time at construction; any later assignment replaces it.
        /// </summary>
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;

        public virtual ICollection<ProductPhotoTranslation> Translations { get; set; } = new List<ProductPhotoTranslation>();
    }
}
