/*
 * Translated text fields of a product for one language code.
 */
namespace ixtaTra.Core.Models
{
        public class ProductTranslation : IAccountEntityTranslation, IProductTranslation
        {
                /// <summary>
                /// ParentId is implemented explicitly and maps onto ProductId, so code written
                /// against IAccountEntityTranslation reads and writes the same value as ProductId.
                /// </summary>
                long IAccountEntityTranslation.ParentId { get => ProductId; set => ProductId = value; }

                public int AccountId { get; set; }

                public long ProductId { get; set; }

                public string LanguageCode { get; set; }

                public string Title { get; set; }

                public string Summary { get; set; }

                public string Description { get; set; }

                public string Path { get; set; }

                public string MetaDescription { get; set; }
        }
}
