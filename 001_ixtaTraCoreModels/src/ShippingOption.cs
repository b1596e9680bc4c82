/*
 * Describes one shipping choice: courier and service with their names, net and gross price, VAT
 * rate and whether VAT is included.
 */
namespace ixtaTra.Core.Models
{
    public class ShippingOption
    {
        /// <summary>
        /// One shared instance with all values at their defaults. Its properties are settable, so
        /// changing it affects every use of Default.
        /// </summary>
        public static readonly ShippingOption Default = new ShippingOption();

        public long CourierId { get; set; }

        public string CourierTitle { get; set; }

        public long ServiceId { get; set; }

        public string ServiceName { get; set; }

        public decimal NetPrice { get; set; }

        public decimal GrossPrice { get; set; }

        public decimal VatRate { get; set; }

        public bool VatIncluded { get; set; }
    }
}
