/*
 * Links a product to one discount policy and stores a short Priority with the link; code that
 * reads the links decides how Priority is used.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models
{
        public class ProductDiscountPolicy : IAccountEntity
        {
                public int AccountId { get; set; }

                public long ProductId { get; set; }

                public short Priority { get; set; }

                public long PolicyId { get; set; }
                public virtual DiscountPolicy Policy { get; set; }
        }
}
