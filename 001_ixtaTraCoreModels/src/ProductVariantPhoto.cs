/*
 * Links a product variant to one image file by FileId, with a Priority, scoped by account and
 * product.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class ProductVariantPhoto
    {
        public int AccountId { get; set; }

        public long ProductId { get; set; }

        public long VariantId { get; set; }

        public Guid FileId { get; set; }

        public virtual ImageFile File { get; set; }

        public short Priority { get; set; }
    }
}
