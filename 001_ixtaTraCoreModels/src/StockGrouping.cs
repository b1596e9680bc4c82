using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    /// <summary>
    /// Used for the gray level of rows in grid
    /// </summary>
    public enum StockGrouping : int
    //Used for producing ENUM Dropdowns
    {
        [Display(Order = 1)]
        ByStore = 1,                         //1
        //the Inventory gray level represents the stock per store
        [Display(Order = 2)]
        ByStoreAndInventory = 3,             //1 + 2 => the Inventory gray level represents the stock per store

        //the Product gray level represents the stock of a product for all stores
        [Display(Order = 3)]
        ByStoreAndInventoryAndProduct = 7,   //1 + 2 + 4 => the Product gray level represents the stock of a product for all stores

        //the Variant gray level represents the stock of a product per variant for all stores
        [Display(Order = 4)]
        ByStoreAndInventoryAndProductAndVariant = 15,    //1 + 2 + 4 + 8 => the Variant gray level represents the stock of a product per variant for all stores

        //the Inventory gray level represents the stock for all inventories, the Product gray level represents the stock of a product per store
        [Display(Order = 5)]
        ByStoreAndProduct = 5,               //1 + 4 => the Inventory gray level represents the stock for all inventories, the Product gray level represents the stock of a product per store

        //the Inventory gray level represents the stock for all inventories, the Variant gray level represents the stock of a product per variant per store
        [Display(Order = 6)]
        ByStoreAndProductAndVariant = 13,    //1 + 4 + 8 => the Inventory gray level represents the stock for all inventories, the Variant gray level represents the stock of a product per variant per store

        //the Product gray level represents the stock of a product for all stores
        [Display(Order = 7)]
        ByProduct = 4,                       //4 => the Product gray level represents the stock of a product for all stores

        //the Variant gray level represents the stock of a product per variant for all stores
        [Display(Order = 8)]
        ByProductAndVariant = 12,            //4 + 8 => the Variant gray level represents the stock of a product per variant for all stores
    }
}
