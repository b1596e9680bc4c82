/*
 * Read-only views of product categories as a tree. Each row holds its parent, its subcategories,
 * its depth and a precomputed full name, path, priority and top three level names. A matching
 * translation view holds per-language copies of those texts.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class FullProductsCategory : IAccountEntityView, INestedEntity<FullProductsCategory>, IFullProductsCategoryTranslation
    {
        /// <summary>
        /// Private setters leave these values to be filled when rows are materialized, not by
        /// application code.
        /// </summary>
        public int AccountId { get; private set; }

        public long CategoryId { get; private set; }

        public virtual ProductsCategory Category { get; private set; }

        public long? ParentId { get; private set; }

        public virtual FullProductsCategory Parent { get; private set; }

        public virtual ICollection<FullProductsCategory> Subcategories { get; private set; }

        /// <summary>
        /// This explicit Children member lets generic tree code walk Subcategories through
        /// INestedEntity.
        /// </summary>
        ICollection<FullProductsCategory> INestedEntity<FullProductsCategory>.Children => Subcategories;

        /// <summary>
        /// Level is stored, not computed from Parent.
        /// </summary>
        public int Level { get; private set; }

        public string Name { get; private set; }

        public Guid? LogoId { get; private set; }

        public virtual ImageFile Logo { get; private set; }

        public string FullName { get; private set; }

        public string FullPath { get; private set; }

        /// <summary>
        /// FullPriority is a string, so orderings on it compare text rather than numbers.
        /// </summary>
        public string FullPriority { get; private set; }

        public string TopLevelName { get; private set; }

        public string SecondLevelName { get; private set; }

        public string ThirdLevelName { get; private set; }

        public virtual ICollection<FullProductsCategoryTranslation> Translations { get; private set; }
    }

    public class FullProductsCategoryTranslation : IAccountEntityView, IFullProductsCategoryTranslation
    {
        public int AccountId { get; private set; }

        public long CategoryId { get; private set; }

        public string LanguageCode { get; private set; }

        public string Name { get; private set; }

        public string TopLevelName { get; private set; }

        public string SecondLevelName { get; private set; }

        public string ThirdLevelName { get; private set; }

        public string FullName { get; private set; }

        public string FullPath { get; private set; }
    }

}
