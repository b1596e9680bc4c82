/*
 * Per-site checkout options: which customer types may check out, how the gender and birth date
 * fields are treated, and the down payment percentage for each payment method.
 */
namespace ixtaTra.Core.Models {
    /// <summary>
    /// Settings that the customer have to whenever checking out using the site.
    /// </summary>
    public class CheckoutSettings {

        public bool AllowIndividual { get; set; } = true;
        public bool AllowBusiness { get; set; } = true;

        public FieldStatus GenderField { get; set; }
        public FieldStatus BirthDateField { get; set; }

        /// <summary>
        /// A percentage between 0 and 100. 
        /// </summary>
        public decimal DownpaymentForPaymentAtTheStore { get; set; }

        /// <summary>
        /// Requires the Logistics feature enabled and that the forwarding address at this site
        /// is different from the store address.
        /// </summary>
        public decimal DownpaymentForPaymentOnDelivery { get; set; }

        public decimal DownpaymentForPaymentUponPickup { get; set; }
        public decimal DownpaymentForPaymentUponBoarding { get; set; }
        public decimal DownpaymentForPaymentAtTheProperty { get; set; }

        /// <summary>
        /// Maps a checkout method to its down payment field. For example, PaymentOnDelivery with
        /// DownpaymentForPaymentOnDelivery set to 30 returns 30. The percentages are returned as
        /// stored, with no range check here.
        /// </summary>
        public decimal GetDownPaymentFor(CheckoutMethod checkoutMethod) {
            switch(checkoutMethod) { 
                case CheckoutMethod.PaymentAtTheStore: return DownpaymentForPaymentAtTheStore;
                case CheckoutMethod.PaymentOnDelivery: return DownpaymentForPaymentOnDelivery;
                case CheckoutMethod.PaymentUponPickup: return DownpaymentForPaymentUponPickup;
                case CheckoutMethod.PaymentUponBoarding: return DownpaymentForPaymentUponBoarding;
                case CheckoutMethod.PaymentAtTheProperty: return DownpaymentForPaymentAtTheProperty;
            }

            // Any value not listed above, including a combination of methods, gets a down payment
            // of 0.
            return default;
        }
    }
}
