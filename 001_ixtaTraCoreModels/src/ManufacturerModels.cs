using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class LeadChannel : AccountEntity<long>, ILeadChannelTranslation
    {
        /// <summary>
        /// Type of lead source that this channel is available for.
        /// </summary>
        public LeadSource LeadSource { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Translations of texts and messages used in e-mail and short message templates.
        /// </summary>
        public virtual ICollection<LeadChannelTranslation> Translations { get; set; } = new List<LeadChannelTranslation>();
    }

    public class LeadChannelTranslation : IAccountEntityTranslation, ILeadChannelTranslation
    {
        public int AccountId { get; set; }
        public long LeadChannelId { get; set; }
        long IAccountEntityTranslation.ParentId
        {
            get => LeadChannelId;
            set => LeadChannelId = value;
        }

        public string LanguageCode { get; set; }
        public string Name { get; set; }
    }

    public class Manufacturer : AccountEntity<long>, IManufacturerTranslation, ITranslatableEntity<ManufacturerTranslation>, IImportableEntity
    {
        /// <summary>
        /// Full name of the manufacturer.
        /// </summary>
        public string Name { get; set; }
        public string Path { get; set; }

        /// <summary>
        /// Vertically oriented image used in desktop storefront design.
        /// </summary>
        public Guid? LogoId { get; set; }
        public virtual ImageFile Logo { get; set; }
        public string WebsiteUrl { get; set; }
        public string Description { get; set; }

        public string MetaDescription { get; set; }

        /// <summary>
        /// Used for importing entities from an external source e.g. CSV, XML.
        /// </summary>
        public string MigrationKey { get; set; }

        /// <summary>
        /// Priority determines how the manufacturers will be ordered in the storefront manufacturers listing.
        /// </summary>
        public short Priority { get; set; }

        public virtual ICollection<ManufacturerCategory> Categories { get; set; }

        public virtual ICollection<ManufacturerTranslation> Translations { get; set; } = new List<ManufacturerTranslation>();
    }

    public class ManufacturerTranslation : IManufacturerTranslation, IAccountEntityTranslation
    {
        public int AccountId { get; set; }

        /// <summary>
        /// Manufacturer that is being translated.
        /// </summary>
        public long ManufacturerId { get; set; }
        long IAccountEntityTranslation.ParentId
        {
            get => this.ManufacturerId;
            set => this.ManufacturerId = value;
        }

        public string LanguageCode { get; set; }
        public string Description { get; set; }
        public string MetaDescription { get; set; }
    }

    public class ManufacturerCategory : IAccountEntity
    {
        public int AccountId { get; set; }
        public long ManufacturerId { get; set; }
        public virtual Manufacturer Manufacturer { get; set; }

        /// <summary>
        /// FK to category.
        /// </summary>
        public long CategoryId { get; set; }

        public long? ParentId { get; set; }
        public virtual ProductsCategory Category { get; set; }
        public virtual FullProductsCategory FullCategory { get; set; }
        public virtual ICollection<ManufacturerCategory> Subcategories { get; set; }
        public long TotalProducts { get; set; }
    }
}
