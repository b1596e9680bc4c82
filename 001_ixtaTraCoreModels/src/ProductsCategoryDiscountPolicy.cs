
/*
 * Attaches one discount policy to a product category, with a Priority, within an account.
 */
namespace ixtaTra.Core.Models
{
    public class ProductsCategoryDiscountPolicy : IAccountEntity
    {
        public int AccountId { get; set; }

        public long CategoryId { get; set; }

        public short Priority { get; set; }

        public long PolicyId { get; set; }

        public virtual DiscountPolicy Policy { get; set; }
    }
}
