/*
 * Kinds of deck content: features, products or people, numbered 0 to 2.
 */
namespace ixtaTra.Core.Models
{
    public enum DeckType : int
    {
        Features = 0,
        Products = 1,
        People = 2
    }
}
