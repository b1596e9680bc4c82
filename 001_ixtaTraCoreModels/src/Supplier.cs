/*
 * A supplier contact with its product and variant purchase prices; both lists start null.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class Supplier : ContactEntity
    {
        public virtual ICollection<ProductPurchasePrice> ProductPrices { get; set; }
                
        public virtual ICollection<ProductVariantPurchasePrice> VariantPrices { get; set; }
    }
}
