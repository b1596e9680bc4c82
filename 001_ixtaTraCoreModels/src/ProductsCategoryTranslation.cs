/*
 * Holds name, description, Path and MetaDescription text beside an account, a category id and a
 * language code. All are plain settable properties, and none is checked or derived from another.
 */
namespace ixtaTra.Core.Models
{
    public class ProductsCategoryTranslation : IAccountEntity, IProductsCategoryTranslation, ITranslation
    {
        public int AccountId { get; set; }

        public long CategoryId { get; set; }

        public string LanguageCode { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Path { get; set; }

        public string MetaDescription { get; set; }
    }
}
