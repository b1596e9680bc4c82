/*
 * Joins a product to a tag within an account, with navigation properties to both sides.
 */
using System.ComponentModel.DataAnnotations.Schema;


namespace ixtaTra.Core.Models
{
        public class ProductTag : IAccountEntity
        {
                public int AccountId { get; set; }

                public long ProductId { get; set; }
                public virtual Product Product { get; set; }

                public long TagId { get; set; }
                public virtual Tag Tag { get; set; }
        }
}
