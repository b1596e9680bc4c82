/*
 * Read-only attribute id and its string value for a product.
 */
namespace ixtaTra.Core.Models
{
    public interface IProductAttribute
    {
        long AttributeId { get; }

        string Value { get; }
    }
}
