
/*
 * Stores one attribute value for a purchase line, identified by purchase id and short ItemId.
 */
namespace ixtaTra.Core.Models
{
    public class PurchaseItemAttribute : IAccountEntity, IProductAttribute
    {
        public int AccountId { get; set; }

        public long PurchaseId { get; set; }

        public short ItemId { get; set; }

        public long AttributeId { get; set; }

        public string Value { get; set; }
    }
}
