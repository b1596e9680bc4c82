/*
 * Title and description of one product photo in one language. The photo is identified by product
 * id and file id, not by its own id.
 */
using System;

namespace ixtaTra.Core.Models
{
        public class ProductPhotoTranslation : IAccountEntity, IProductPhotoTranslation, ITranslation
        {
                public int AccountId { get; set; }

                public long ProductId { get; set; }

                public Guid FileId { get; set; }

                public string LanguageCode { get; set; }

                public string Title { get; set; }

                public string Description { get; set; }

        }
}
