/*
 * A product relation that marks the related product as a spare part; it adds no members.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models
{
    public class ProductSparePart : ProductRelation
    {
    }
}
