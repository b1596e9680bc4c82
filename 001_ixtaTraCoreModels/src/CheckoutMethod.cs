/*
 * Checkout methods as bit flags from 0x01 to 0x40, each Description holding an icon CSS class.
 */
using System;
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum CheckoutMethod : byte
    {
        [Description("fas fa-wallet")]
        PaymentAtTheStore = 1,
        [Description("fas fa-hand-holding-usd")]
        PaymentOnDelivery = 0x02,
        [Description("fas fa-university")]
        BankTransfer = 0x04,
        [Description("far fa-credit-card")]
        OnlinePayment = 0x08,
        /// <summary>
        /// Several in-person methods share the fas fa-wallet icon, so the icon alone does not
        /// identify the method.
        /// </summary>
        [Description("fas fa-wallet")]
        PaymentUponPickup = 0x10,
        [Description("fas fa-wallet")]
        PaymentAtTheProperty = 0x20,
        [Description("fas fa-wallet")]
        PaymentUponBoarding = 0x40
    }
}
