
/*
 * Holds the number of variants a product has within an account.
 */
namespace ixtaTra.Core.Models
{
    public class ProductVariantsTotal : IAccountEntity
    {
        public int AccountId { get; set; }

        public long ProductId { get; set; }

        public int TotalVariants { get; set; }
    }
}
