/*
 * A product-specific key type; it adds no members to EntityKey.
 */
namespace ixtaTra.Core.Models;

public class ProductKey : EntityKey
{
}
