/*
 * Entities a custom field can attach to, numbered 1 to 5.
 */
namespace ixtaTra.Core.Models
{
    public enum CustomFieldBindingEntityType : byte
    {
        Customer = 1,
        Supplier,
        SalesOrder,
        Checkout,
        ProductFeature
    }
}
