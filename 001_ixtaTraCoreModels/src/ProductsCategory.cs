/*
 * Models a product category in a tree: a category may have a parent and subcategories, its own
 * translations, display settings for its product listing, discount policies and features.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class ProductsCategory : AccountEntity<long>, ITranslatableEntity<ProductsCategoryTranslation>,
        INestedEntity<ProductsCategory>, IProductsCategoryTranslation, IImportableEntity
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string Path { get; set; }

        public string MetaDescription { get; set; }

        public DescriptionPosition DescriptionPosition { get; set; }

        public long? ParentId { get; set; }

        public virtual ProductsCategory Parent { get; set; }

        public Guid? LogoId { get; set; }

        public virtual ImageFile Logo { get; set; }

        public PublishStatus? Status { get; set; }

        public string MigrationKey { get; set; }

        public short Priority { get; set; }

        public virtual ICollection<ProductsCategory> Subcategories { get; set; } = new List<ProductsCategory>();

        /// <summary>
        /// Unlike most collections here, Manufacturers has no initializer and is null on a new
        /// instance.
        /// </summary>
        public virtual ICollection<ManufacturerCategory> Manufacturers { get; set; }

        public virtual ICollection<ProductsCategoryTranslation> Translations { get; set; } = new List<ProductsCategoryTranslation>();

        /// <summary>
        /// Exposes the same Subcategories instance to INestedEntity code, so items added through
        /// Children appear in Subcategories.
        /// </summary>
        ICollection<ProductsCategory> INestedEntity<ProductsCategory>.Children => Subcategories;

        /// <summary>
        /// Private setter and no initializer, so FullData is null on a new instance.
        /// </summary>
        public virtual FullProductsCategory FullData { get; private set; }

        public bool ShowProductSummary { get; set; }

        public bool WithPhoto { get; set; }

        public ImageFit ImageFit { get; set; }

        /// <summary>
        /// Nullable bytes, so each value is either unset or between 0 and 255.
        /// </summary>
        public byte? ProductImageHeight { get; set; }

        public byte? ProductImagePadding { get; set; }

        /// <summary>
        /// Listing defaults are 12 products per page in rows of 3, so a full page fills four rows.
        /// </summary>
        public short ProductsPerPage { get; set; } = 12;

        public byte ProductsPerRow { get; set; } = 3;

        public ProductsSortProperty SortBy { get; set; }

        public virtual ICollection<ProductsCategoryDiscountPolicy> DiscountPolicies { get; set; }
            = new List<ProductsCategoryDiscountPolicy>();

        public virtual ICollection<FeaturesGroup> FeaturesGroups { get; set; } = new List<FeaturesGroup>();

        public virtual ICollection<Feature> Features { get; set; } = new List<Feature>();
    }
}
