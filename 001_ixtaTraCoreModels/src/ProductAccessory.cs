/*
 * A product relation that marks the related product as an accessory; it adds no members to
 * ProductRelation.
 */
namespace ixtaTra.Core.Models
{
    public class ProductAccessory : ProductRelation
    {
    }
}
