/*
 * Sort choices for product lists. The sign gives the direction and the absolute value gives the
 * property.
 */
namespace ixtaTra.Core.Models
{
    public enum ProductsSortProperty : short
    {
        Default = 0,
        DateCreatedAsc = 1,
        DateCreatedDesc = -1,
        TitleAsc = 2,
        TitleDesc = -2,

        /// <summary>
        /// For example PriceAsc is 3 and PriceDesc is -3, so negating a value flips its direction.
        /// </summary>
        PriceAsc = 3,
        PriceDesc = -3,

        SalesAsc = 4,
        SalesDesc = -4,

        RatingAsc = 5,
        RatingDesc = -5,
    }
}
