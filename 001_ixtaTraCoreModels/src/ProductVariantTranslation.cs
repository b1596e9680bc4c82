
/*
 * Stores a variant's Name and VariantCode for one LanguageCode, identified by account, product and
 * variant ids.
 */
namespace ixtaTra.Core.Models
{
    public class ProductVariantTranslation : IAccountEntity, ITranslation, IProductVariantTranslation
    {
        public int AccountId { get; set; }

        public long ProductId { get; set; }

        public long VariantId { get; set; }

        public string LanguageCode { get; set; }

        public string VariantCode { get; set; }

        public string Name { get; set; }
    }
}
