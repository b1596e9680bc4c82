    /*
     * Distinguishes manufacturer brands from customer brands, numbered 0 and 1.
     */
    namespace ixtaTra.Core.Models
    {
        public enum BrandsType : int
        {
            Manufacturers = 0,
            Customers = 1
        }
    }
