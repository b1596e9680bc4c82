/*
 * Kinds of site page; Custom is the default zero value and Other is 255.
 */
namespace ixtaTra.Core.Models
{
    public enum PageType : byte
    {
        Custom = 0,
        Home = 1,
        Manufacturer = 2,
        Manufacturers = 3,
        ProductsCategory = 4,
        ProductsCategories = 5,
        Product = 6,
        Contact = 7,
        Account = 8,
        Cart = 9,
        Currencies = 10,
        Languages = 11,
        Wishlist = 12,
        Other = 255
    }
}
