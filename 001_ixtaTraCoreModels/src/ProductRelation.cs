/*
 * Base for directed links from one product to another, keyed by account, product and a short
 * RelationId. Subclasses add no members and only name the kind of link. CreatedOn is set to UTC
 * time at construction.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models
{
    public abstract class ProductRelation : IAccountEntity
    {
        #region Keys

        public int AccountId { get; set; }

        public long ProductId { get; set; }

        public short RelationId { get; set; }

        #endregion

        public long RelatedProductId { get; set; }
        public virtual Product RelatedProduct { get; set; }

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
    }
}
