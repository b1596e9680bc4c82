
/*
 * Links a product variant to a custom attribute with a text Value, a selected Option and a
 * Priority, scoped by account and product ids.
 */
namespace ixtaTra.Core.Models
{
    public class ProductVariantAttribute : IProductAttribute
    {
        public int AccountId { get; set; }

        public long ProductId { get; set; }

        public virtual ProductVariant Variant { get; set; }

        public long VariantId { get; set; }

        public long AttributeId { get; set; }

        public virtual CustomAttribute Attribute { get; set; }

        public short Priority { get; set; }

        public string Value { get; set; }

        public virtual CustomAttributeOption Option { get; set; }
    }
}
